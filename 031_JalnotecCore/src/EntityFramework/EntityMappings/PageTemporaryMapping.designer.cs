namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    using System.Data.Entity.ModelConfiguration;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using Jalnotec.Data.Entities;
    
    public sealed class PageTemporaryMapping : Jalnotec.Data.Providers.EntityFramework.EntityMappings.EntityBaseTypeConfiguration<Jalnotec.Data.Entities.PageTemporary>
    {
        public PageTemporaryMapping()
        {
        }
    }
}
