/*
 * Contract for registering, reading, listing, updating and deleting users.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Collections.Generic;
    using System.Web;
    
    public interface IUserRepository
    {
        void addUser(User u);
        User getUser(int id);
        void updateUser(User u);
        List<User> getAll();
        void deleteUser(User u);
    }
}
