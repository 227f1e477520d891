/*
 * Contract for reading, adding, editing, deleting and completing milestones; getAll returns
 * services, not milestones.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Collections.Generic;
    using System.Web;

    public interface IMilestoneRepository
    {
        Milestone getMilestone(int id);
        void AddMilestone(Milestone s);
        void UpdateMilestone(Milestone s);
        void changeStatus(int id);
        void deleteMilestone(int id);
        List<Service> getAll();
    }
}
