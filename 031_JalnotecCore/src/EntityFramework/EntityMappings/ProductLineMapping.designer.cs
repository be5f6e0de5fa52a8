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
            this.HasRequired<Jalnotec.Data.Entities.Brand>((Expression<Func<Jalnotec.Data.Entities.ProductLine, Brand>>)((e) => e.Brand));
            this.HasOptional<Jalnotec.Data.Entities.Product>((Expression<Func<Jalnotec.Data.Entities.ProductLine, Product>>)((e) => e.ManualImageProduct));
            this.HasMany<Jalnotec.Data.Entities.Product>((Expression<Func<Jalnotec.Data.Entities.ProductLine, System.Collections.Generic.ICollection<Product>>>)((e) => e.Products)).WithOptional((Expression<Func<Jalnotec.Data.Entities.Product, Jalnotec.Data.Entities.ProductLine>>)((e) => e.ProductLine));
            this.Property((Expression<Func<Jalnotec.Data.Entities.ProductLine, decimal>>)((e) => e.SearchBoost)).HasPrecision(18, 5);
        }
    }
}
