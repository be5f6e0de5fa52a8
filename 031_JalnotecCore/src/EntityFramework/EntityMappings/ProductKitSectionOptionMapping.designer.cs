namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    using System;
    using System.Data.Entity.ModelConfiguration;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using Jalnotec.Data.Entities;
    
    public sealed class ProductKitSectionOptionMapping : Jalnotec.Data.Providers.EntityFramework.EntityMappings.EntityBaseTypeConfiguration<Jalnotec.Data.Entities.ProductKitSectionOption>
    {
        public ProductKitSectionOptionMapping()
        {
            this.Property(e => e.Quantity).HasPrecision(18, 5);
        }
    }
}
