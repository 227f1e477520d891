/*
 * A to-do entry owned by a user, with text, a status and an optional date.
 */
namespace DONATE_TO_SAVE.Models
{
    using System;
    
    public partial class Task
    {
        public int Id { get; set; }
        public int User_ID { get; set; }
        public string Task1 { get; set; }
        /// <summary>
        /// MessageRepository.changeTaskStatus sets this to "done".
        /// </summary>
        public string Status { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
    
        public virtual User User { get; set; }
    }
}
