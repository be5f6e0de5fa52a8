/*
 * Entity Framework Core mapping for BudgetCalendar that keeps the inherited base configuration
 * unchanged.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class BudgetCalendarMapping : EntityBaseTypeConfiguration<BudgetCalendar>
    {
    }
}
