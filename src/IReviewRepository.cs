using System.Collections.Generic;
using System.Web;

namespace DONATE_TO_SAVE.Models
{
    /// <summary>
    /// Data access for reviews; getReviews returns a single review by Id.
    /// </summary>
    public interface IReviewRepository
    {
        void addReview(Review r);
        List<Review> getReviewList();
        Review getReviews(int id);
    }
}
