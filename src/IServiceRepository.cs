/*
 * Contract for creating, reading, updating and deleting the services donors support.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Web;

    public interface IServiceRepository
    {
        void AddService(Service s);
        void UpdateService(Service s);
        Service GetService(int id);
        void DeleteService(Service s);
  
    }
}
