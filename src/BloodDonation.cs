/*
 * Holds one blood donor record: an id, name, blood group and phone.
 */
namespace DONATE_TO_SAVE.Models
{
    public partial class BloodDonation
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Blood_Group { get; set; }
        public string Phone { get; set; }
    }
}
