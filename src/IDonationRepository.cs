/*
 * Contract for saving a user's donation to a service.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Web;

    public interface IDonationRepository
    {
        void addDonation(ServiceDonation1 s);
    }
}
