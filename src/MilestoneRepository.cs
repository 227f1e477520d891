/*
 * Manages milestones by id through one private context, looking each row up before changing or
 * deleting it. Because the row is always fetched here, callers need not pass a tracked entity.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public class MilestoneRepository : IMilestoneRepository
    {
        public Milestone getMilestone(int id)
        {
            return ed.Milestones.First(m => m.Id == id);
        }
        /// <summary>
        /// Returns every service; milestones are reached through each service's Milestones
        /// collection.
        /// </summary>
        public List<Service> getAll()
        {
            return ed.Services.ToList();
        }
        public void AddMilestone(Milestone s)
        {
            ed.Milestones.Add(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Added;
            ed.SaveChanges();
        }
        /// <summary>
        /// First throws when the id is unknown; otherwise the status becomes "achieved" whatever it
        /// was before.
        /// </summary>
        public void changeStatus(int id)
        {
            Milestone k = ed.Milestones.First(m => m.Id == id);
            k.Status = "achieved";
            ed.Entry(k).State = System.Data.Entity.EntityState.Modified;
            ed.SaveChanges();
        }
        public void deleteMilestone(int id)
        {
            Milestone s = ed.Milestones.First(m => m.Id == id);
            ed.Milestones.Remove(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Deleted;
            ed.SaveChanges();

        }
        /// <summary>
        /// Only Title, Explanation and Status are copied onto the stored row, so Image and
        /// Service_ID keep their saved values.
        /// </summary>
        public void UpdateMilestone(Milestone s)
        {
            Milestone k = ed.Milestones.First(m => m.Id == s.Id);
            k.Title = s.Title;
            k.Explanation = s.Explanation;
            k.Status = s.Status;
           
            ed.Entry(k).State = System.Data.Entity.EntityState.Modified;
            ed.SaveChanges();
        }
        Database1Entities ed = new Database1Entities();
    }
}
