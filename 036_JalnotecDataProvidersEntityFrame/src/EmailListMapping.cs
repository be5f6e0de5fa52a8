/*
 * Configures EmailList after the shared base setup with two many-to-many relationships: one to
 * email subscribers through EmailSubscriberEmailList rows and one to user profiles through
 * UserProfileEmailList rows.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class EmailListMapping : EntityBaseTypeConfiguration<EmailList>
    {
        public override void Configure(EntityTypeBuilder<EmailList> builder)
        {
            base.Configure(builder);
            
            // Each join row carries EmailSubscriberId and EmailListId, and the bare WithMany()
            // calls keep the join entity out of both ends' navigation collections.
            builder.HasMany(e => e.EmailSubscribers)
                .WithMany(e => e.EmailLists)
                .UsingEntity<EmailSubscriberEmailList>(
                    right => right.HasOne(o => o.EmailSubscriber)
                        .WithMany()
                        .HasForeignKey(o => o.EmailSubscriberId),
                    left => left.HasOne(o => o.EmailList)
                        .WithMany()
                        .HasForeignKey(o => o.EmailListId));
                        
            // This uses a separate join entity from the subscriber relationship, so a list's user
            // profiles and its subscribers are held in different join rows, each keyed by
            // UserProfileId and EmailListId.
            builder.HasMany(e => e.UserProfiles)
                .WithMany(e => e.EmailLists)
                .UsingEntity<UserProfileEmailList>(
                    right => right.HasOne(o => o.UserProfile)
                        .WithMany()
                        .HasForeignKey(o => o.UserProfileId),
                    left => left.HasOne(o => o.EmailList)
                        .WithMany()
                        .HasForeignKey(o => o.EmailListId));
        }
    }
}
