/*
 * Sets up a fresh SQLite database before every test and checks each repository's add, read, update
 * and delete against it. The DatabaseTest constructor deletes the previous database file, points
 * DataDirectory at a temporary folder and runs the schema script. Because of this, every test here
 * and in the controller tests starts empty. Tests often read back through a new repository or
 * context, so what they see comes from the database rather than from entities already tracked. All
 * tests use the same database file, so parallel runs are turned off for the assembly.
 */
using System;
using System.IO;
using System.Linq;
using DONATE_TO_SAVE.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DONATE_TO_SAVE.Tests
{
    // Each test starts on a fresh SQLite database made from App_Data/Database1.sql, configured by the site's Web.config.
    public class DatabaseTest
    {
        public DatabaseTest()
        {
            // The folder is fixed, so each run reuses and overwrites the same file.
            string dir = Path.Combine(Path.GetTempPath(), "DONATE_TO_SAVE.Tests");
            Directory.CreateDirectory(dir);
            // Removes the last test's data; File.Delete does nothing when the file is absent, so
            // the first run works too.
            File.Delete(Path.Combine(dir, "Database1.db"));
            // This must be set before any context is built, so that DataDirectory in the
            // connection string resolves to this folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            using (var de = new Database1Entities())
                de.Database.ExecuteSqlCommand(File.ReadAllText("Database1.sql"));
        }

        protected static User AddUser(string name, string password = "pw")
        {
            var u = new User { Name = name, Email = name + "@mail.org", Password = password, Phone = "12345", Address = "Street 1" };
            new UserRepository().addUser(u);
            return u;
        }
    }

    public class RepositoryTests : DatabaseTest
    {
        [Fact]
        public void UserRepositoryAddsGetsListsUpdatesAndDeletesWithMessagesRepliesAndTasks()
        {
            var users = new UserRepository();
            // ann is re-read through getUser from the same repository that later updates her.
            User ann = users.getUser(AddUser("ann").Id), bob = AddUser("bob");
            var messages = new MessageRepository();
            var m = new Message { User_ID = ann.Id, Message1 = "hello" };
            messages.addMessage(m);
            // The reply is bob's but hangs off ann's message, so deleting ann must still remove
            // it.
            new ReplyRepository().addMessage(new Reply { User_ID = bob.Id, Message_ID = m.Id, Reply1 = "hi" });
            messages.addTask(new Task { User_ID = ann.Id, Task1 = "call" });

            Assert.Equal(new[] { "ann", "bob" }, users.getAll().Select(u => u.Name));
            ann.Address = "Street 2";
            users.updateUser(ann);
            Assert.Equal("Street 2", new UserRepository().getUser(ann.Id).Address);

            // Deleting a user removes her messages, the replies to them and her tasks, as the
            // checks below assert.
            users.deleteUser(ann);
            var de = new Database1Entities();
            Assert.Equal(new[] { "bob" }, de.Users.Select(u => u.Name));
            Assert.Empty(de.Messages);
            Assert.Empty(de.Replies);
            Assert.Empty(de.Tasks);
        }

        [Fact]
        public void MessageRepositoryKeepsMessagesAndTasksAndDeletesAMessageWithItsReplies()
        {
            int user = AddUser("ann").Id;
            var messages = new MessageRepository();
            var m = new Message { User_ID = user, Message1 = "hello", Date = DateTime.Today };
            messages.addMessage(m);
            messages.addMessage(new Message { User_ID = user, Message1 = "other" });
            new ReplyRepository().addMessage(new Reply { User_ID = user, Message_ID = m.Id, Reply1 = "hi" });
            var t = new Task { User_ID = user, Task1 = "call", Status = "open" };
            messages.addTask(t);

            // changeTaskStatus is given the task as this repository loaded it, and it turns open
            // into done.
            messages.changeTaskStatus(messages.getTask(t.Id));
            var fresh = new MessageRepository();
            Assert.Equal("done", fresh.getTasks().Single().Status);
            // The nullable date round-trips; the second message was saved with no date.
            Assert.Equal(DateTime.Today, fresh.getMessage(m.Id).Date);

            // Deleting a message also deletes its reply, while the other message stays.
            messages.deleteMessage(messages.getMessage(m.Id));
            Assert.Equal(new[] { "other" }, new MessageRepository().getMessageList().Select(x => x.Message1));
            Assert.Empty(new Database1Entities().Replies);
            messages.deleteTask(t);
            Assert.Empty(new MessageRepository().getTasks());
        }

        [Fact]
        public void ReplyRepositoryAddsGetsAndDeletesReplies()
        {
            int user = AddUser("ann").Id;
            var m = new Message { User_ID = user, Message1 = "hello" };
            new MessageRepository().addMessage(m);
            var replies = new ReplyRepository();
            var r = new Reply { User_ID = user, Message_ID = m.Id, Reply1 = "hi" };
            replies.addMessage(r);

            // The reply's Message navigation property loads through a new repository, showing that
            // the foreign key was stored.
            Assert.Equal("hello", new ReplyRepository().getMessage(r.Id).Message.Message1);
            Assert.Equal("hello", replies.getMessageList().Single().Message1);
            replies.deleteMessage(r);
            // A lookup by a deleted id throws InvalidOperationException rather than returning
            // null.
            Assert.Throws<InvalidOperationException>(() => new ReplyRepository().getMessage(r.Id));
        }

        [Fact]
        public void MilestoneRepositoryAddsUpdatesAchievesAndDeletesMilestones()
        {
            var s = new Service { Description = "school" };
            new ServiceRepository().AddService(s);
            var milestones = new MilestoneRepository();
            var m = new Milestone { Service_ID = s.Id, Title = "roof", Status = "planned" };
            milestones.AddMilestone(m);

            // The update takes a detached object carrying only the id and the new values, not the
            // tracked entity.
            milestones.UpdateMilestone(new Milestone { Id = m.Id, Title = "walls", Explanation = "brick", Status = "planned" });
            // changeStatus works from the id alone and sets the status to achieved.
            milestones.changeStatus(m.Id);
            var k = new MilestoneRepository().getMilestone(m.Id);
            Assert.Equal(new[] { "walls", "brick", "achieved", "school" }, new[] { k.Title, k.Explanation, k.Status, k.Service.Description });
            Assert.Single(milestones.getAll());
            milestones.deleteMilestone(m.Id);
            Assert.Throws<InvalidOperationException>(() => new MilestoneRepository().getMilestone(m.Id));
        }

        [Fact]
        public void ServiceRepositoryAddsUpdatesAndDeletesServices()
        {
            var services = new ServiceRepository();
            var s = new Service { Description = "school", Complete_Explanation = "a school" };
            services.AddService(s);

            // As with milestones, the update is a new object identified only by its Id.
            services.UpdateService(new Service { Id = s.Id, Description = "well", Complete_Explanation = "a well" });
            Assert.Equal("a well", new ServiceRepository().GetService(s.Id).Complete_Explanation);
            services.DeleteService(services.GetService(s.Id));
            Assert.Throws<InvalidOperationException>(() => new ServiceRepository().GetService(s.Id));
        }

        [Fact]
        public void StoryRepositoryAddsUpdatesAndDeletesStories()
        {
            int user = AddUser("ann").Id;
            var stories = new StoryRepository();
            var s = new Story { user_ID = user, Title = "saved", Explanation = "a life" };
            stories.AddStory(s);

            // The detached update leaves user_ID unset, yet the test expects the story to still
            // belong to ann.
            stories.updateStory(new Story { Id = s.Id, Title = "healed", Explanation = "a child" });
            var k = new StoryRepository().getStory(s.Id);
            Assert.Equal(new[] { "healed", "a child", "ann" }, new[] { k.Title, k.Explanation, k.User.Name });
            stories.deleteStory(s);
            Assert.Throws<InvalidOperationException>(() => new StoryRepository().getStory(s.Id));
        }

        [Fact]
        public void ReviewRepositoryKeepsTheTextAndThrowsForAnUnknownId()
        {
            var user = AddUser("ann");
            var reviews = new ReviewRepository();
            // Both User_Id and the User object point at ann.
            var r = new Review { Reviews = "great", User_Id = user.Id, User = user };
            reviews.addReview(r);

            var k = new ReviewRepository().getReview(r.Id);
            Assert.Equal("great", k.Reviews);
            Assert.Equal("ann", k.User.Name);
            Assert.Single(reviews.getReviewList());
            // The next id belongs to no review, so getReview throws.
            Assert.Throws<InvalidOperationException>(() => reviews.getReview(r.Id + 1));
        }
    }
}
