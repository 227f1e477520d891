/*
 * Saves, fetches, edits and deletes stories through one private context, saving after each change.
 * deleteStory needs an object that getStory on this instance returned.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public class StoryRepository : IStoryRepository
    {
        public void AddStory(Story s)
        {
            ed.Stories.Add(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Added;
            ed.SaveChanges();
        }
        public Story getStory(int id)
        {
            // First throws when no story has this id.
            return ed.Stories.First(m => m.Id == id);
        }
        public void deleteStory(Story s)
        {
            ed.Stories.Remove(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Deleted;
            ed.SaveChanges();

        }
        /// <summary>
        /// Copies only Title and Explanation onto the stored row, so Image and user_ID stay
        /// unchanged.
        /// </summary>
        public void updateStory(Story s)
        {
            Story k = ed.Stories.First(m => m.Id == s.Id);
            k.Title = s.Title;
            k.Explanation = s.Explanation;
            ed.Entry(k).State = System.Data.Entity.EntityState.Modified;
            ed.SaveChanges();
        }
        Database1Entities ed = new Database1Entities();
    }
}
