/*
 * A progress step belonging to one service, with text, an image and a status.
 */
namespace DONATE_TO_SAVE.Models
{
    public partial class Milestone
    {
        public int Id { get; set; }
        public string Explanation { get; set; }
        /// <summary>
        /// Required key to Service; the context maps it as non-nullable.
        /// </summary>
        public int Service_ID { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// MilestoneRepository.changeStatus sets this to "achieved".
        /// </summary>
        public string Status { get; set; }
        public string Title { get; set; }
    
        public virtual Service Service { get; set; }
    }
}
