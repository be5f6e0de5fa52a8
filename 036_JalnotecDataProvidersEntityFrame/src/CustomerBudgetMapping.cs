/*
 * Maps CustomerBudget on top of the base configuration and sets the precision of 26 decimal
 * columns. These columns hold a budget and an actual figure for each of thirteen periods. Every
 * one of them uses precision 18 with scale 0, so the budget and actual values for a period are
 * stored on the same whole-number scale.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class CustomerBudgetMapping : EntityBaseTypeConfiguration<CustomerBudget>
    {
        public override void Configure(EntityTypeBuilder<CustomerBudget> builder)
        {
            // Runs first so that the precision settings below are applied after the base setup.
            base.Configure(builder);
            // Scale 0 means no digits after the point: a value such as 1250.75 cannot keep its
            // .75, and up to 18 whole digits fit.
            builder.Property(e => e.Period1Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period2Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period3Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period4Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period5Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period6Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period7Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period8Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period9Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period10Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period11Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period12Budget)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period13Budget)
                .HasPrecision(18, 0);
            // The actual figures for periods 1 to 13 use the same 18,0 precision as the budgets
            // above, so a budget and its actual can be compared digit for digit.
            builder.Property(e => e.Period1Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period2Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period3Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period4Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period5Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period6Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period7Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period8Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period9Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period10Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period11Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period12Actual)
                .HasPrecision(18, 0);
            builder.Property(e => e.Period13Actual)
                .HasPrecision(18, 0);
        }
    }
}
