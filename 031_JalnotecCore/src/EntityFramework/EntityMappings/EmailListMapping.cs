/*
 * Maps EmailList and its two many-to-many links, to email subscribers and to user profiles. Each
 * link goes through its own join table, with EmailListId as the left key.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class EmailListMapping : EntityBaseTypeConfiguration<EmailList>
    {
        public EmailListMapping()
        {
            HasMany(e => e.EmailSubscribers).WithMany(e => e.EmailLists).Map(m =>
            {
                m.ToTable("EmailSubscriberEmailListView");
                m.MapLeftKey("EmailListId");
                m.MapRightKey("EmailSubscriberId");
            });
            // In UserProfileEmailListView, the right key UserProfileId points at the profile side.
            HasMany(e => e.UserProfiles).WithMany(e => e.EmailLists).Map(m =>
            {
                m.ToTable("UserProfileEmailListView");
                m.MapLeftKey("EmailListId");
                m.MapRightKey("UserProfileId");
            });
        }
    }
}
