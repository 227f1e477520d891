/*
 * Creates, edits, fetches and deletes services through one private context. Updates copy onto the
 * stored row, but deletion removes the object it is given.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Linq;

    public class ServiceRepository : IServiceRepository
    {
        public void AddService(Service s)
        {
            ed.Services.Add(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Added;
            ed.SaveChanges();
        }
        /// <summary>
        /// Only Description and Complete_Explanation are copied; the child collections of the
        /// passed object are ignored.
        /// </summary>
        public void UpdateService(Service s)
        {
            Service store = ed.Services.First(x => x.Id == s.Id);
            store.Description = s.Description;
            store.Complete_Explanation = s.Complete_Explanation;
            ed.Entry(store).State = System.Data.Entity.EntityState.Modified;
            ed.SaveChanges();
        }
        /// <summary>
        /// No milestones, donations or families are removed first, and s must be tracked by this
        /// instance's context.
        /// </summary>
        public void DeleteService(Service s)
        {
            ed.Services.Remove(s);
            ed.Entry(s).State = System.Data.Entity.EntityState.Deleted;
            ed.SaveChanges();
        }
        /// <summary>
        /// First throws when no service has this id.
        /// </summary>
        public Service GetService(int id)
        {
            return ed.Services.First(m => m.Id == id);
        }
        Database1Entities ed = new Database1Entities();
    }
}
