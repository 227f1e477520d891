/*
 * Ties a user to a service through their ids, exposing both related entities as navigation
 * properties.
 */
namespace DONATE_TO_SAVE.Models
{
    public partial class Family
    {
        public int Id { get; set; }
        public int User_ID { get; set; }
        public int Service_ID { get; set; }
    
        public virtual User User { get; set; }
        public virtual Service Service { get; set; }
    }
}
