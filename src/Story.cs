/*
 * A story posted by a user, with a title, text and image.
 */
namespace DONATE_TO_SAVE.Models
{
    public partial class Story
    {
        public int Id { get; set; }
        public string Explanation { get; set; }
        /// <summary>
        /// Lower-case key name, mapped to User in the context.
        /// </summary>
        public int user_ID { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
    
        public virtual User User { get; set; }
    }
}
