/*
 * Configures a website's categories and experiments, its optional parent website, and many-to-many
 * links to cross-sell products and restriction groups.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class WebsiteMapping : EntityBaseTypeConfiguration<Website>
	{
		public WebsiteMapping()
		{
			// Categories need a website but are not cascade-deleted; experiments below follow the
			// same rule.
			HasMany(e => e.Categories).WithRequired(e => e.Website).WillCascadeOnDelete(false);
			// A null ParentWebsiteId leaves a website without a parent, and parents keep no child
			// list.
			HasOptional(e => e.ParentWebsite).WithMany().HasForeignKey(e => e.ParentWebsiteId);
			// Each join row holds WebsiteId for this website and ProductId for the cross-sell
			// product.
			HasMany(e => e.CrossSells).WithMany(e => e.Websites).Map(m =>
		  {
			  m.ToTable("WebsiteProductCrossSellView");
			  m.MapLeftKey("WebsiteId");
			  m.MapRightKey("ProductId");
		  });

			// The left key is the configured website side and the right key the restriction group.
			HasMany(e => e.RestrictionGroups).WithMany(e => e.Websites).Map(m =>
		  {
			  m.ToTable("RestrictionGroupWebsiteView");
			  m.MapLeftKey("WebSiteId");
			  m.MapRightKey("RestrictionGroupId");
		  });
			HasMany(e => e.Experiments).WithRequired(e => e.Website).WillCascadeOnDelete(false);
		}
	}
}
