/*
 * Adds, fetches and deletes replies through one private context, saving after each change.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public class ReplyRepository : IReplyRepository
    {
        public void addMessage(Reply s)
        {
            ed.Replies.Add(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Added;
            ed.SaveChanges();
        }
        public List<Message> getMessageList()
        {
            return ed.Messages.ToList();
        }
        
        /// <summary>
        /// Returns a Reply despite the name; First throws when no reply has this id.
        /// </summary>
        public Reply getMessage(int id)
        {

            return ed.Replies.First(m => m.Id == id);
        }
        /// <summary>
        /// The reply must come from getMessage on this same instance, because Remove throws for
        /// entities this context does not track.
        /// </summary>
        public void deleteMessage(Reply s)
        {
            ed.Replies.Remove(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Deleted;
            ed.SaveChanges();

        }
        Database1Entities ed = new Database1Entities();
    }
}
