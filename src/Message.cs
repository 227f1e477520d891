/*
 * Holds a user's message text with an optional date and the replies made to it.
 */
namespace DONATE_TO_SAVE.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Message
    {
        public Message()
        {
            // Starts with an empty set so Replies can be added to before the entity is ever
            // loaded.
            this.Replies = new HashSet<Reply>();
        }
    
        public int Id { get; set; }
        public int User_ID { get; set; }
        public string Message1 { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
    
        public virtual User User { get; set; }
        public virtual ICollection<Reply> Replies { get; set; }
    }
}
