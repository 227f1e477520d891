using System.Collections.Generic;
using System.Web;

namespace DONATE_TO_SAVE.Models
{
    /// <summary>
    /// Data access for reviews.
    /// </summary>
    public interface IReviewRepository
    {
        void addReview(Review r);
        List<Review> getReviewList();
        Review getReview(int id);
    }
}
