namespace DONATE_TO_SAVE.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class Database1Entities : DbContext
    {
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Service> Services { get; set; }
        public DbSet<Story> Stories { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Milestone> Milestones { get; set; }
        public DbSet<Donation> Donations { get; set; }
        public DbSet<ServiceDonation1> ServiceDonation1 { get; set; }
        public DbSet<Message> Messages { get; set; }
        public DbSet<Reply> Replies { get; set; }
        public DbSet<Family> Families { get; set; }
        public DbSet<Task> Tasks { get; set; }
    }
}
