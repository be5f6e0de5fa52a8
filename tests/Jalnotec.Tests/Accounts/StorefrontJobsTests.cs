namespace Jalnotec.Tests.Accounts
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.WebApi.V1;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Plugins.Catalog;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Dealers.Services;
    using Jalnotec.Dealers.Services.Handlers.Interfaces;
    using Jalnotec.Dealers.Services.Parameters;
    using Jalnotec.Requisition.WebApi.V1;
    using Jalnotec.Tests.Data;
    using Jalnotec.Websites.Services.Results;
    using Xunit;

    /// <summary>
    /// Storefront API jobs through the program's own container, on the test database.
    /// </summary>
    public class StorefrontJobsTests
    {
        private static void Sql(string sql)
        {
            using (var connection = DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>A dealer id that no dealer has (GET api/v1/dealers/{id}) is NotFound.</summary>
        [Fact]
        public void ADealerThatIsNotThere_IsNotFound()
        {
            var result = TestDatabase.Locator.GetInstance<IDealerService>().GetDealer(new GetDealerParameter { DealerId = Guid.NewGuid() });

            Assert.Equal(SubCode.NotFound, result.SubCode);
        }

        /// <summary>
        /// The dealer list runs the program's own radius SQL, with its SQL Server parameters made
        /// anew by the store's provider: the website's dealers within the radius, nearest first.
        /// </summary>
        [Fact]
        public void TheDealerSearch_FindsTheWebsitesDealersWithinTheRadius_NearestFirst()
        {
            var provider = TestDatabase.Locator.GetInstance<IDealerProvider>();
            var theme = Guid.NewGuid();
            var website = Guid.NewGuid();
            var key = website.ToString("N").Substring(0, 10);
            Sql($@"INSERT INTO theme (id, name, description, issystemtheme, requirescompilation, lasteditedversionnumber) VALUES ('{theme}', 'Dealers{key}', '', false, false, 0);
INSERT INTO website (id, description, domainname, isactive, micrositeidentifiers, name, key, isrestricted, websitefavicon, logoimagepath, passwordreseturl, accountactivationurl, mapproductstocategories, themeid, maintenancemode, cmstype)
VALUES ('{website}', '', 'dealers{key}', true, '', 'Dealers{key}', 'D{key}', false, '', '', '', '', false, '{theme}', false, 'Classic');
WITH d AS (INSERT INTO dealer (latitude, longitude, name, address1, address2, city, state, postalcode, phone, fax, manager, websiteurl)
VALUES (45.2, -93.2, 'Farther', '', '', '', '', '', '', '', '', ''), (44.98, -93.27, 'Nearest', '', '', '', '', '', '', '', '', ''), (40.71, -74.0, 'Far away', '', '', '', '', '', '', '', '', '') RETURNING id)
INSERT INTO websitedealer (websiteid, dealerid) SELECT '{website}', id FROM d;");

            var result = provider.FindDealers(website, 44.9, -93.2, 100, null, 1, 10);

            Assert.Equal(new[] { "Nearest", "Farther" }, result.Dealers.Select(o => o.Name));
            Assert.Equal(2, result.Count);
            Assert.True(result.Dealers[0].Distance < result.Dealers[1].Distance);
        }

        /// <summary>
        /// Products, categories and requisitions start with their controllers, which the container
        /// makes only when their services and mappers have classes; the settings list asks the
        /// website's settings of the handler chain that answers GetSettingsParameter with them; the
        /// catalog's and autocomplete's steps take the catalog cache key provider.
        /// </summary>
        [Fact]
        public void TheContainer_MakesTheProductCategoryAndRequisitionControllers_AndTheWebsiteSettingsChain()
        {
            Assert.NotNull(TestDatabase.Locator.GetInstance<IHandlerFactory>().GetHandler<IHandler<GetSettingsParameter, GetWebsiteSettingsResult>>());
            Assert.NotNull(TestDatabase.Locator.GetInstance<ProductsV1Controller>());
            Assert.NotNull(TestDatabase.Locator.GetInstance<CategoriesV1Controller>());
            Assert.NotNull(TestDatabase.Locator.GetInstance<RequisitionsV1Controller>());
            Assert.NotNull(TestDatabase.Locator.GetInstance<ICatalogCacheKeyProvider>());
        }
    }
}
