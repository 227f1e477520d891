/*
 * Contract for creating, reading, updating and deleting users' stories.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Web;

    public interface IStoryRepository
    {
        void AddStory(Story s);
        Story getStory(int id);
        void deleteStory(Story s);
        void updateStory(Story s);
    }
}
