/*
 * Builds a CommerceContext on SQL Server for the EF Core design-time tools, such as migrations,
 * which look for an IDesignTimeDbContextFactory implementation.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Jalnotec.Data.Providers.EntityFramework
{
    public class CommerceContextDesignTimeDbContextFactory : IDesignTimeDbContextFactory<CommerceContext>
    {
        public CommerceContext CreateDbContext(string[] args)
        {
            var optionsBuilder = new DbContextOptionsBuilder<CommerceContext>();
            // The connection string is fixed here and is read only when the tools call this
            // factory. The args parameter is ignored.
            optionsBuilder.UseSqlServer("Data Source=localhost;Initial Catalog=Jalnotec.Commerce;User ID=sa;Password=YOUR_PASSWORD;MultipleActiveResultSets=true;");
            return new CommerceContext(optionsBuilder.Options);
        }
    }
}
