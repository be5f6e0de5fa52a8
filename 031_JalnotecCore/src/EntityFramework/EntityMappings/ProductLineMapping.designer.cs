namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    using System;
    using System.Data.Entity.ModelConfiguration;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using Jalnotec.Data.Entities;
    
    public sealed class ProductLineMapping : Jalnotec.Data.Providers.EntityFramework.EntityMappings.EntityBaseTypeConfiguration<Jalnotec.Data.Entities.ProductLine>
    {
        public ProductLineMapping()
        {
            this.HasRequired(e => e.Brand);
            this.HasOptional(e => e.ManualImageProduct);
            this.HasMany(e => e.Products).WithOptional(e => e.ProductLine);
            this.Property(e => e.SearchBoost).HasPrecision(18, 5);
        }
    }
}
