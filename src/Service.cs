/*
 * A charitable service that owns milestones, donations, service donations and families. The
 * constructor creates empty sets so a new service can have children added before it is saved.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Collections.Generic;
    
    public partial class Service
    {
        /// <summary>
        /// Without these sets, adding to a navigation collection of a newly built service would
        /// throw a NullReferenceException.
        /// </summary>
        public Service()
        {
            this.Milestones = new HashSet<Milestone>();
            this.Donations = new HashSet<Donation>();
            this.ServiceDonation1 = new HashSet<ServiceDonation1>();
            this.Families = new HashSet<Family>();
        }
    
        public int Id { get; set; }
        public string Description { get; set; }
        public string Complete_Explanation { get; set; }
    
        public virtual ICollection<Milestone> Milestones { get; set; }
        public virtual ICollection<Donation> Donations { get; set; }
        /// <summary>
        /// Mapped in the context with no back reference from ServiceDonation1.
        /// </summary>
        public virtual ICollection<ServiceDonation1> ServiceDonation1 { get; set; }
        public virtual ICollection<Family> Families { get; set; }
    }
}
