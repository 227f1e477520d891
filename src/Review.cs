/*
 * Holds one review's text, the optional id of its author and the linked User entity.
 */
namespace DONATE_TO_SAVE.Models
{
    using System;
    
    public class Review
    {
        public int Id { get; set; }
        public string Reviews { get; set; }
        public Nullable<int> User_Id { get; set; }
    
        public virtual User User { get; set; }
    }
}
