/*
 * Maps State's tax and handling figures and its required Country. It also maps many-to-many links
 * to tax exemptions and websites through named join tables keyed by StateId.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class StateMapping : EntityBaseTypeConfiguration<State>
	{
		public StateMapping()
		{
			// Tax rates get four decimal places, one fewer than the five that HandlingAmount
			// keeps.
			Property(e => e.TaxRate).HasPrecision(18, 4);
			Property(e => e.TaxRate2).HasPrecision(18, 4);
			Property(e => e.HandlingAmount).HasPrecision(18, 5);
			HasMany(e => e.TaxExemptions)
				.WithMany(e => e.States)
				.Map(m => m.ToTable("StateTaxExemptionView")
					.MapLeftKey("StateId")
					.MapRightKey("TaxExemptionId"));

			HasMany(e => e.Websites)
				.WithMany(e => e.States)
				.Map(m => m.ToTable("WebSiteStateView")
					.MapLeftKey("StateId")
					.MapRightKey("WebSiteId"));

			// Every state must belong to a country through CountryId, and the country lists it in
			// its States collection.
			HasRequired(x => x.Country).WithMany(x => x.States).HasForeignKey(x => x.CountryId);
		}
	}
}
