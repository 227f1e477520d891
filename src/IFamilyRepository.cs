/*
 * Contract for creating, reading, updating and deleting family records.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Web;

    public interface IFamilyRepository
    {
        void addFamily(Family s);
        Family getFamily(int id);
        void updateFamily(Family s);
        void deleteFamily(Family s);
    }
}
