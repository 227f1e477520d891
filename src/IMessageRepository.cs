/*
 * Contract for storing, listing and removing messages, and for the task list whose entries can be
 * added, deleted or marked finished.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Collections.Generic;
    using System.Web;

    public interface IMessageRepository
    {
        void addMessage(Message s);
        void addTask(Task s);
        List<Message> getMessageList();
        List<Task> getTasks();
        Message getMessage(int id);
        Task getTask(int id);
        void deleteMessage(Message s);
        void deleteTask(Task s);
        /// <summary>
        /// Implementations decide what the new status is; MessageRepository sets "done".
        /// </summary>
        void changeTaskStatus(Task s);
    }
}
