/*
 * Stores and reads reviews through one Entity Framework context kept for the repository's
 * lifetime, and each added review is saved at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DONATE_TO_SAVE.Models
{
    public class ReviewRepository : IReviewRepository
    {
        private Database1Entities ed = new Database1Entities();

        public void addReview(Review r)
        {
            // Clearing the user reference keeps Add from also adding a linked user.
            r.User = null;
            ed.Reviews.Add(r);
            ed.Entry(r).State = System.Data.Entity.EntityState.Added;
            ed.SaveChanges();
        }
        public List<Review> getReviewList()
        {
            return ed.Reviews.ToList();
        }

        public Review getReview(int id)
        {
            // First throws when no review has this id.
            return ed.Reviews.First(m => m.Id == id);
        }
    }
}
