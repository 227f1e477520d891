/*
 * Registers, reads, updates and removes users through one private context. Deletion clears the
 * user's messages, their replies and the user's tasks before removing the account.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public class UserRepository : IUserRepository
    {
        public void addUser(User u)
        {
            ed.Users.Add(u);
            ed.Entry(u).State = System.Data.Entity.EntityState.Added;
            ed.SaveChanges();
        }
        public User getUser(int id)
        {
            return ed.Users.First(m => m.Id == id);
        }
        public List<User> getAll()
        {
            return ed.Users.ToList();
        }
        /// <summary>
        /// Marking the whole entity Modified writes every column, Password included; it throws if
        /// another object with the same key is already tracked here.
        /// </summary>
        public void updateUser(User u)
        {
            ed.Entry(u).State = System.Data.Entity.EntityState.Modified;
            ed.SaveChanges();
        }
        /// <summary>
        /// The order matters: replies point at messages and messages and tasks point at the user,
        /// so children go first. Only replies on the user's own messages are found here, and each
        /// row is saved separately.
        /// </summary>
        public void deleteUser(User u)
        {

            // Filters through the Message navigation, so it matches replies by the message owner,
            // not by the reply's author.
            List<Reply> k = ed.Replies.Where(s => s.Message.User_ID == u.Id).ToList();
            foreach (Reply i in k)
            {
                ed.Replies.Remove(i);
                ed.Entry(i).State = System.Data.Entity.EntityState.Deleted;
                ed.SaveChanges();
            }
            List<Message> mr = ed.Messages.Where(s => s.User_ID == u.Id).ToList();
            foreach (Message i in mr)
            {
                ed.Messages.Remove(i);
                ed.Entry(i).State = System.Data.Entity.EntityState.Deleted;
                ed.SaveChanges();
            }
            List<Task> ts = ed.Tasks.Where(s => s.User_ID == u.Id).ToList();
            foreach (Task i in ts)
            {
                ed.Tasks.Remove(i);
                ed.Entry(i).State = System.Data.Entity.EntityState.Deleted;
                ed.SaveChanges();
            }
            // u must be tracked by this instance's context, for example as returned by getUser.
            ed.Users.Remove(u);
            ed.Entry(u).State = System.Data.Entity.EntityState.Deleted;
            ed.SaveChanges();

        }
        Database1Entities ed = new Database1Entities();
    }
}
