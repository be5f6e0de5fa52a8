/*
 * Maps AdminUserProfile with the inherited base configuration and also tells Entity Framework Core
 * that its table has a database trigger.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class AdminUserProfileMapping : EntityBaseTypeConfiguration<AdminUserProfile>
    {
        public override void Configure(EntityTypeBuilder<AdminUserProfile> builder)
        {
            base.Configure(builder);

            // With the trigger declared, EF Core saves without a bare OUTPUT clause, which SQL
            // Server refuses on tables that have triggers.
            builder.ToTable(tb => tb.HasTrigger("AdminUserProfile_Trigger"));
        }
    }
}
