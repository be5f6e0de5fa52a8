/*
 * Inserts a product into the shared test database with a unique key, an ERP description and no
 * short description, then asks the diagnostics controller to autocomplete the key. Results come
 * back as anonymous objects, so their label is read by reflection; text that matches no product
 * gives null Data rather than an empty list.
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Collections;
    using System.Linq;
    using Jalnotec.Catalog.Controllers;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Xunit;

    /// <summary>
    /// The diagnostics page's product autocomplete (GET Diagnostics/AutoCompleteProducts), against the test database.
    /// </summary>
    public class DiagnosticsControllerTests
    {
        [Fact]
        public void AutoCompleteProducts_LabelsAProductByItsErpDescription_WhenItHasNoShortDescription()
        {
            // Ten hex characters of a new GUID make the product's numbers unique, so the search
            // matches only this product in a shared database.
            var key = Guid.NewGuid().ToString("N").Substring(0, 10);
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.DataProvider.Insert(new Product { ErpNumber = "D" + key, ErpDescription = "Drill " + key, Name = "Drill", UrlSegment = "d" + key, UnitOfMeasure = "EA" });
            unitOfWork.Save();
            var controller = new DiagnosticsController(TestDatabase.Locator.GetInstance<IUnitOfWorkFactory>(), TestDatabase.Locator.GetInstance<IDependencyLocator>());

            var data = (IEnumerable)controller.AutoCompleteProducts(key).Data;

            // The label is expected to be the ERP description, since the product has no short
            // description.
            Assert.Equal(new[] { "Drill " + key }, data.Cast<object>().Select(o => o.GetType().GetProperty("label").GetValue(o)));
            Assert.Null(controller.AutoCompleteProducts("no such " + key).Data);
        }
    }
}
