/*
 * Tests the Entity Framework data provider on a DbContext that never connects, so every input is
 * built in memory: a DataTable's reader for copying rows, plain entity arrays for the natural-key
 * lookup, and a query double whose Include calls land in a shared list for the include-path test.
 * Each test makes its own provider in a using block and checks only what that provider hands back,
 * so the tests share no state.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Linq;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Data.Entities;
    using Xunit;

    /// <summary>
    /// The EF6 data provider's own rules that need no database: reading rows into objects and
    /// finding an entity in a list by its natural keys.
    /// </summary>
    public class EntityFrameworkDataProviderTests
    {
        [Fact]
        public void CopyFromDbDataReader_MatchesColumnsByNameAndConvertsTheirTypes()
        {
            // Only case separates "unitofmeasure" from UnitOfMeasure, so the copy is expected to
            // match names without case; "NoSuchProperty" has no property at all and is expected to
            // be skipped without an error.
            var table = new DataTable();
            table.Columns.Add("unitofmeasure", typeof(string));
            // A long column for MultipleSaleQty and the product id as text for a Guid property
            // test that values are converted to the property's type rather than copied as they
            // come.
            table.Columns.Add("MultipleSaleQty", typeof(long));
            table.Columns.Add("ProductId", typeof(string));
            table.Columns.Add("QtyPerBaseUnitOfMeasure", typeof(decimal));
            table.Columns.Add("NoSuchProperty", typeof(string));
            var productId = Guid.NewGuid();
            // The DBNull for QtyPerBaseUnitOfMeasure is expected to come out as 0m, the decimal
            // default, rather than throw.
            table.Rows.Add("CS", 12L, productId.ToString(), DBNull.Value, "x");

            using (var provider = new ProviderWithoutDatabase())
            {
                // Single also asserts that the one table row gives exactly one object.
                var row = provider.CopyFromDbDataReader<ProductUnitOfMeasure>(table.CreateDataReader()).Single();

                Assert.Equal("CS", row.UnitOfMeasure);
                Assert.Equal(12, row.MultipleSaleQty);
                // The text column is parsed back into the same Guid.
                Assert.Equal(productId, row.ProductId);
                Assert.Equal(0m, row.QtyPerBaseUnitOfMeasure);
            }
        }

        [Fact]
        public void GetFromListByNaturalKey_ComparesKeysInOrder_StringsWithoutCaseOrTrailingSpace()
        {
            var product = new Product { Id = Guid.NewGuid() };
            var each = new ProductUnitOfMeasure { ProductId = product.Id, UnitOfMeasure = "EA " };
            var box = new ProductUnitOfMeasure { ProductId = product.Id, UnitOfMeasure = "BX" };
            // The other product's row holds "ea" and comes first in the list, so a lookup that
            // compared the second key alone would return it: the first key must match too.
            var otherProducts = new ProductUnitOfMeasure { ProductId = Guid.NewGuid(), UnitOfMeasure = "ea" };
            var list = new[] { otherProducts, box, each };

            using (var provider = new ProviderWithoutDatabase())
            {
                // "ea" finds the row stored as "EA ", so case and trailing space are ignored.
                Assert.Same(each, provider.GetFromListByNaturalKey(new object[] { product.Id, "ea" }, list));
                // The first key may be the Product itself instead of its id and still finds the
                // box row.
                Assert.Same(box, provider.GetFromListByNaturalKey(new object[] { product, "bx" }, list));
                Assert.Null(provider.GetFromListByNaturalKey(new object[] { product.Id, "CS" }, list));
                // An empty key array finds nothing rather than matching every row.
                Assert.Null(provider.GetFromListByNaturalKey(new object[0], list));
                // More keys than ProductUnitOfMeasure is compared on makes the provider index past
                // its key list and throw.
                Assert.Throws<IndexOutOfRangeException>(() => provider.GetFromListByNaturalKey(new object[] { product.Id, "ea", "extra" }, list));
            }
        }

        [Fact]
        public void GetFromListByNaturalKey_TellsACustomersBudgetsApartByFiscalYear()
        {
            var customerId = Guid.NewGuid();
            var lastYear = new CustomerBudget { CustomerId = customerId, FiscalYear = 2024 };
            // Both budgets belong to one customer and differ only in FiscalYear, so the lookup has
            // to reach the fourth key.
            var thisYear = new CustomerBudget { CustomerId = customerId, FiscalYear = 2025 };

            using (var provider = new ProviderWithoutDatabase())
            {
                // Keys go in natural-key order; the middle two are null and are expected to let
                // both budgets through, leaving 2025 to decide.
                Assert.Same(thisYear, provider.GetFromListByNaturalKey(new object[] { customerId, null, null, 2025 }, new[] { lastYear, thisYear }));
            }
        }

        [Fact]
        public void IncludeAndThenInclude_BuildTheDottedPathThatTheQueryIncludes()
        {
            // One list is shared by every RecordingQuery, so it collects the paths of both include
            // chains in call order.
            var paths = new List<string>();
            using (var provider = new ProviderWithoutDatabase())
            {
                // Entity Framework's Include hands the property's name to the query's own
                // Include(string) method, which is what RecordingQuery supplies.
                var unitsOfMeasure = provider.Include(new RecordingQuery<Product>(paths), o => o.ProductUnitOfMeasures);
                // ThenInclude records the whole dotted path, "ProductUnitOfMeasures.Product", not
                // only the last property.
                provider.ThenInclude(unitsOfMeasure, o => o.Product);
                var styleParent = provider.Include(new RecordingQuery<Product>(paths), o => o.StyleParent);
                // Each ThenInclude extends the path its argument built: "StyleParent" becomes
                // "StyleParent.StyleParent", then "StyleParent.StyleParent.ProductUnitOfMeasures".
                provider.ThenInclude(provider.ThenInclude(styleParent, o => o.StyleParent), o => o.ProductUnitOfMeasures);
            }

            // Five paths, one for each Include and each ThenInclude, in the order they were
            // called.
            Assert.Equal(new[] { "ProductUnitOfMeasures", "ProductUnitOfMeasures.Product", "StyleParent", "StyleParent.StyleParent", "StyleParent.StyleParent.ProductUnitOfMeasures" }, paths);
        }

        /// <summary>
        /// A query that records the include paths that Entity Framework hands to it.
        /// </summary>
        private sealed class RecordingQuery<T> : EnumerableQuery<T>
        {
            private readonly List<string> paths;

            /// <summary>
            /// Built over an empty array: the query has no rows, and only its Include calls matter.
            /// </summary>
            public RecordingQuery(List<string> paths)
                : base(new T[0])
            {
                this.paths = paths;
            }

            /// <summary>
            /// Returning the same instance keeps later includes on this recorder.
            /// </summary>
            public RecordingQuery<T> Include(string path)
            {
                this.paths.Add(path);
                return this;
            }
        }

        /// <summary>
        /// The provider over a context that is never opened.
        /// </summary>
        private sealed class ProviderWithoutDatabase : EntityFrameworkDataProvider
        {
            /// <summary>
            /// The connection string names no server; EF6 builds the context without connecting.
            /// </summary>
            public ProviderWithoutDatabase()
                : base(new DbContext("Data Source=(none)"))
            {
            }
        }
    }
}
