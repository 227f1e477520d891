/*
 * A user's reply to a message, with its text and an optional date.
 */
namespace DONATE_TO_SAVE.Models
{
    using System;
    
    public partial class Reply
    {
        public int Id { get; set; }
        public int User_ID { get; set; }
        public int Message_ID { get; set; }
        public string Reply1 { get; set; }
        /// <summary>
        /// Nullable, so a reply may be saved without a date.
        /// </summary>
        public Nullable<System.DateTime> Date { get; set; }
    
        public virtual Message Message { get; set; }
        public virtual User User { get; set; }
    }
}
