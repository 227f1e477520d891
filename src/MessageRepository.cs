/*
 * Persists messages and tasks through one private context, saving after every change. Entities
 * returned by the get methods stay tracked by that context, so the update and delete methods
 * should be given objects read from the same repository instance.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public class MessageRepository : IMessageRepository
    {
        /// <summary>
        /// Add already marks the entity as Added; the save writes it at once and fills in its
        /// generated Id.
        /// </summary>
        public void addMessage(Message s)
        {
            ed.Messages.Add(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Added;
            ed.SaveChanges();
        }
        public void addTask(Task s)
        {
            ed.Tasks.Add(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Added;
            ed.SaveChanges();
        }
        public List<Message> getMessageList()
        {
            return ed.Messages.ToList();
        }
        public List<Task> getTasks()
        {
            return ed.Tasks.ToList();
        }
        public Message getMessage(int id)
        {

            // First throws InvalidOperationException when no message has this id, so callers get
            // an exception rather than null.
            return ed.Messages.First(m => m.Id == id);
        }
        public Task getTask(int id)
        {

            return ed.Tasks.First(m => m.Id == id);
        }
        /// <summary>
        /// Setting the state to Modified attaches an untracked task and writes every column, not
        /// only Status.
        /// </summary>
        public void changeTaskStatus(Task s)
        {
            s.Status = "done";

            ed.Entry(s).State = System.Data.Entity.EntityState.Modified;
            ed.SaveChanges();
        }
        /// <summary>
        /// Remove throws when the task is not tracked by this repository's context.
        /// </summary>
        public void deleteTask(Task s)
        {
            ed.Tasks.Remove(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Deleted;
            ed.SaveChanges();

        }
        /// <summary>
        /// Replies hold a required key to their message, so they are removed before the message;
        /// each reply is saved on its own, so a failure part way leaves the earlier replies already
        /// deleted.
        /// </summary>
        public void deleteMessage(Message s)
        {
            List<Reply> k = ed.Replies.Where(ss => ss.Message_ID == s.Id).ToList();
            foreach (Reply i in k)
            {
                ed.Replies.Remove(i);
                ed.Entry(i).State = System.Data.Entity.EntityState.Deleted;
                ed.SaveChanges();
            }
            ed.Messages.Remove(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Deleted;
            ed.SaveChanges();

        }
        /// <summary>
        /// Created with the repository and shared by all its methods.
        /// </summary>
        Database1Entities ed = new Database1Entities();
    }
}
