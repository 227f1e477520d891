/*
 * Contract for adding, fetching and deleting replies; getMessageList returns the messages being
 * replied to.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Collections.Generic;
    using System.Web;

    public interface IReplyRepository
    {
        void addMessage(Reply s);
        List<Message> getMessageList();
        Reply getMessage(int id);
        void deleteMessage(Reply s);
    }
}
