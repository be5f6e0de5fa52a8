namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    using System;
    using System.Data.Entity.ModelConfiguration;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using Jalnotec.Data.Entities;

    public sealed class PriceMatrixMapping : Jalnotec.Data.Providers.EntityFramework.EntityMappings.EntityBaseTypeConfiguration<PriceMatrix>
    {
        public PriceMatrixMapping()
        {
            this.Property(e => e.BreakQty01).HasPrecision(18, 5);
            this.Property(e => e.BreakQty02).HasPrecision(18, 5);
            this.Property(e => e.BreakQty03).HasPrecision(18, 5);
            this.Property(e => e.BreakQty04).HasPrecision(18, 5);
            this.Property(e => e.BreakQty05).HasPrecision(18, 5);
            this.Property(e => e.BreakQty06).HasPrecision(18, 5);
            this.Property(e => e.BreakQty07).HasPrecision(18, 5);
            this.Property(e => e.BreakQty08).HasPrecision(18, 5);
            this.Property(e => e.BreakQty09).HasPrecision(18, 5);
            this.Property(e => e.BreakQty10).HasPrecision(18, 5);
            this.Property(e => e.BreakQty11).HasPrecision(18, 5);
            this.Property(e => e.Amount01).HasPrecision(18, 5);
            this.Property(e => e.Amount02).HasPrecision(18, 5);
            this.Property(e => e.Amount03).HasPrecision(18, 5);
            this.Property(e => e.Amount04).HasPrecision(18, 5);
            this.Property(e => e.Amount05).HasPrecision(18, 5);
            this.Property(e => e.Amount06).HasPrecision(18, 5);
            this.Property(e => e.Amount07).HasPrecision(18, 5);
            this.Property(e => e.Amount08).HasPrecision(18, 5);
            this.Property(e => e.Amount09).HasPrecision(18, 5);
            this.Property(e => e.Amount10).HasPrecision(18, 5);
            this.Property(e => e.Amount11).HasPrecision(18, 5);

            this.Property(e => e.AltAmount01).HasPrecision(18, 5);
            this.Property(e => e.AltAmount02).HasPrecision(18, 5);
            this.Property(e => e.AltAmount03).HasPrecision(18, 5);
            this.Property(e => e.AltAmount04).HasPrecision(18, 5);
            this.Property(e => e.AltAmount05).HasPrecision(18, 5);
            this.Property(e => e.AltAmount06).HasPrecision(18, 5);
            this.Property(e => e.AltAmount07).HasPrecision(18, 5);
            this.Property(e => e.AltAmount08).HasPrecision(18, 5);
            this.Property(e => e.AltAmount09).HasPrecision(18, 5);
            this.Property(e => e.AltAmount10).HasPrecision(18, 5);
            this.Property(e => e.AltAmount11).HasPrecision(18, 5);
        }
    }
}
