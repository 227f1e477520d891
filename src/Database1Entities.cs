/*
 * Entity Framework context that maps each entity class to a table through a connection string read
 * from configuration. OnModelCreating declares the foreign keys between users, services and their
 * child records. MessageRepository, MilestoneRepository, ReplyRepository, ServiceRepository,
 * StoryRepository and UserRepository each hold their own instance, so entities loaded by one of
 * them are tracked only by that instance.
 */
namespace DONATE_TO_SAVE.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class Database1Entities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework take the connection string from the
        /// application's configuration file and fail if no entry with that name exists.
        /// </summary>
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }
    
        /// <summary>
        /// Each HasRequired/WithRequired mapping makes the key a non-nullable link, so a child row
        /// cannot be saved without an existing parent.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Milestone>().HasRequired(x => x.Service).WithMany(x => x.Milestones).HasForeignKey(x => x.Service_ID);
            modelBuilder.Entity<Story>().HasRequired(x => x.User).WithMany(x => x.Stories).HasForeignKey(x => x.user_ID);
            modelBuilder.Entity<ServiceDonation1>().HasRequired(x => x.User).WithMany(x => x.ServiceDonation1).HasForeignKey(x => x.User_ID);
            // WithRequired() has no argument because ServiceDonation1 has no navigation property
            // back to Service; only the Service_ID key links them.
            modelBuilder.Entity<Service>().HasMany(x => x.ServiceDonation1).WithRequired().HasForeignKey(x => x.Service_ID);
            modelBuilder.Entity<Reply>().HasRequired(x => x.User).WithMany(x => x.Replies).HasForeignKey(x => x.User_ID);
            modelBuilder.Entity<Reply>().HasRequired(x => x.Message).WithMany(x => x.Replies).HasForeignKey(x => x.Message_ID);
            modelBuilder.Entity<Task>().HasRequired(x => x.User).WithMany(x => x.Tasks).HasForeignKey(x => x.User_ID);
            modelBuilder.Entity<Message>().HasRequired(x => x.User).WithMany(x => x.Messages).HasForeignKey(x => x.User_ID);
            modelBuilder.Entity<Donation>().HasRequired(x => x.User).WithMany(x => x.Donations).HasForeignKey(x => x.User_ID);
            modelBuilder.Entity<Donation>().HasRequired(x => x.Service).WithMany(x => x.Donations).HasForeignKey(x => x.Service_ID);
            modelBuilder.Entity<Family>().HasRequired(x => x.User).WithMany(x => x.Families).HasForeignKey(x => x.User_ID);
            modelBuilder.Entity<Family>().HasRequired(x => x.Service).WithMany(x => x.Families).HasForeignKey(x => x.Service_ID);
            // The only optional link: a review may have no user, and User has no collection of
            // reviews, hence the empty WithMany().
            modelBuilder.Entity<Review>().HasOptional(x => x.User).WithMany().HasForeignKey(x => x.User_Id);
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
        public DbSet<Review> Reviews { get; set; }
        public DbSet<BloodDonation> BloodDonations { get; set; }
    }
}
