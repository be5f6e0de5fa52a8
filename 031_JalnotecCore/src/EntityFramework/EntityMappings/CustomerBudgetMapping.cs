/*
 * Maps CustomerBudget, which holds a budget figure and an actual figure for each of thirteen
 * periods, all stored as whole numbers. It also links the budget to an optional ship-to customer.
 * The twenty-six precision calls do not depend on each other, so their order does not matter, but
 * any new period column needs its own call to get the same shape.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CustomerBudgetMapping : EntityBaseTypeConfiguration<CustomerBudget>
    {
        public CustomerBudgetMapping()
        {
            // A scale of 0 keeps no fractional part and allows up to 18 whole digits, so a budget
            // of 1500.75 cannot be stored with its .75.
            this.Property(e => e.Period1Budget).HasPrecision(18, 0);
            this.Property(e => e.Period2Budget).HasPrecision(18, 0);
            this.Property(e => e.Period3Budget).HasPrecision(18, 0);
            this.Property(e => e.Period4Budget).HasPrecision(18, 0);
            this.Property(e => e.Period5Budget).HasPrecision(18, 0);
            this.Property(e => e.Period6Budget).HasPrecision(18, 0);
            this.Property(e => e.Period7Budget).HasPrecision(18, 0);
            this.Property(e => e.Period8Budget).HasPrecision(18, 0);
            this.Property(e => e.Period9Budget).HasPrecision(18, 0);
            this.Property(e => e.Period10Budget).HasPrecision(18, 0);
            this.Property(e => e.Period11Budget).HasPrecision(18, 0);
            this.Property(e => e.Period12Budget).HasPrecision(18, 0);
            this.Property(e => e.Period13Budget).HasPrecision(18, 0);

            // The actual figures use the same decimal(18,0) shape as the budgets, so a period's
            // budget and actual can be compared digit for digit.
            this.Property(e => e.Period1Actual).HasPrecision(18, 0);
            this.Property(e => e.Period2Actual).HasPrecision(18, 0);
            this.Property(e => e.Period3Actual).HasPrecision(18, 0);
            this.Property(e => e.Period4Actual).HasPrecision(18, 0);
            this.Property(e => e.Period5Actual).HasPrecision(18, 0);
            this.Property(e => e.Period6Actual).HasPrecision(18, 0);
            this.Property(e => e.Period7Actual).HasPrecision(18, 0);
            this.Property(e => e.Period8Actual).HasPrecision(18, 0);
            this.Property(e => e.Period9Actual).HasPrecision(18, 0);
            this.Property(e => e.Period10Actual).HasPrecision(18, 0);
            this.Property(e => e.Period11Actual).HasPrecision(18, 0);
            this.Property(e => e.Period12Actual).HasPrecision(18, 0);
            this.Property(e => e.Period13Actual).HasPrecision(18, 0);

            // ShipToCustomerId is the nullable key, and WithMany() gives Customer no collection
            // pointing back to these budgets.
            this.HasOptional(e => e.ShipToCustomer)
                .WithMany()
                .HasForeignKey(e => e.ShipToCustomerId);
        }
    }
}
