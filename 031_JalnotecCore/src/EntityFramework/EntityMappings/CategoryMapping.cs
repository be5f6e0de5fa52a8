/*
 * Sets up how Category maps to the database through the Entity Framework 6 fluent API. The
 * constructor sets up a self-referencing tree, cascading specifications, three named many-to-many
 * link tables and a link to documents.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CategoryMapping : EntityBaseTypeConfiguration<Category>
    {
        public CategoryMapping()
        {
            // This is a self-reference: a category whose ParentId is null has no parent and sits
            // at the top of the tree.
            this.HasMany(e => e.SubCategories)
                .WithOptional(e => e.Parent)
                .HasForeignKey(e => e.ParentId);

            // No foreign key is named, so the key column follows convention, and deleting a
            // category also deletes its specifications.
            this.HasMany(e => e.Specifications)
                .WithOptional(e => e.Category)
                .WillCascadeOnDelete();

            // In each many-to-many link table named here, the left key column holds the Category
            // key and the right column holds the other side's key.
            this.HasMany(e => e.TaxExemptions)
                .WithMany(e => e.Categories)
                .Map(m => m.ToTable("CategoryTaxExemptionView").MapLeftKey("CategoryId").MapRightKey("TaxExemptionId"));

            this.HasMany(e => e.Dealers)
                .WithMany(e => e.Categories)
                .Map(m => m.ToTable("DealerCategoryView").MapLeftKey("CategoryId").MapRightKey("DealerId"));

            this.HasMany(e => e.Personas)
                .WithMany(e => e.Categories)
                .Map(m => m.ToTable("CategoryPersonaView").MapLeftKey("CategoryId").MapRightKey("PersonaId"));

            this.HasOptional(e => e.ContentManager);
            // Documents have no navigation back to the category, and the ParentId used here is the
            // document's own column.
            this.HasMany(e => e.Documents)
                .WithOptional()
                .HasForeignKey(e => e.ParentId);
        }
    }
}
