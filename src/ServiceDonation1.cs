/*
 * A user's donation to a service, holding an optional amount in rupees.
 */
namespace DONATE_TO_SAVE.Models
{
    using System;
    
    public partial class ServiceDonation1
    {
        public int Id { get; set; }
        public int User_ID { get; set; }
        /// <summary>
        /// Plain key only: the class has no Service navigation property.
        /// </summary>
        public int Service_ID { get; set; }
        public Nullable<int> Rupees { get; set; }
    
        public virtual User User { get; set; }
    }
}
