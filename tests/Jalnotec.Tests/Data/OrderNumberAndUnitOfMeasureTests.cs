/*
 * Checks order number generation from the database sequence, and the fallback order the product
 * repository follows for a default unit of measure. Both run over mocked data providers. The first
 * test counts its calls so that successive sequence reads return different values.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories;
    using Moq;
    using Xunit;

    /// <summary>
    /// The order number sequence (the tests' App.config sets SequencePrefix to 3) and the default unit
    /// of measure rules of the product repository, over a mocked data provider.
    /// </summary>
    public class OrderNumberAndUnitOfMeasureTests
    {
        [Fact]
        public void GetNextOrderNumber_PrefixesTheSequenceValueOnce_AndFormatsIt()
        {
            var dataProvider = new Mock<IDataProvider>();
            // The first sequence value, 42, lacks the prefix; the second, 300000043, already
            // carries it.
            var values = new[] { 42m, 300000043m };
            var call = 0;
            // The setup matches only SQL that mentions SeqOrderNumber, with one parameter whose
            // value is "WEB" and a third argument of 90. Any other call would return 0.
            dataProvider.Setup(o => o.SqlExecuteScalar<decimal>(It.Is<string>(s => s.Contains("SeqOrderNumber")), It.Is<Collection<IDbDataParameter>>(p => (string)p.Single().Value == "WEB"), 90))
                        .Returns(() => values[call++]);
            var repository = new CustomerOrderRepository { DataProvider = dataProvider.Object };

            // 42 is prefixed to 300000042 and put after "WEB".
            Assert.Equal("WEB300000042", repository.GetNextOrderNumber("WEB", "000000"));
            // 300000043 already has the prefix and is only formatted, so the prefix is not added
            // twice.
            Assert.Equal("WEB300000043", repository.GetNextOrderNumber("WEB", "000000"));
        }

        [Fact]
        public void GetDefaultUnitOfMeasure_TakesCustomerProductThenStyleParentsThenDefaultThenProducts()
        {
            var customer = new Customer { Id = Guid.NewGuid() };
            var parent = new Product { Id = Guid.NewGuid(), UnitOfMeasure = "EA" };
            var child = new Product { Id = Guid.NewGuid(), StyleParentId = parent.Id, UnitOfMeasure = "EA" };
            var other = new Product { Id = Guid.NewGuid(), UnitOfMeasure = "EA" };
            // These rows belong to other only; BX is marked as the default.
            other.ProductUnitOfMeasures.Add(new ProductUnitOfMeasure { UnitOfMeasure = "CS" });
            other.ProductUnitOfMeasures.Add(new ProductUnitOfMeasure { UnitOfMeasure = "BX", IsDefault = true });
            var customerProducts = new[]
            {
                new CustomerProduct { Customer = customer, Product = parent, UnitOfMeasure = "PK" },
                new CustomerProduct { Customer = new Customer { Id = Guid.NewGuid() }, Product = other, UnitOfMeasure = "DZ" }
            };

            var dataProvider = new Mock<IDataProvider>();
            dataProvider.Setup(o => o.LinqQuery<CustomerProduct>()).Returns(customerProducts.AsQueryable());
            dataProvider.Setup(o => o.GetById<Product>(parent.Id)).Returns(parent);
            var repository = new ProductRepository { DataProvider = dataProvider.Object };

            // The customer has a customer product for parent with unit PK, which wins over
            // parent's own EA.
            Assert.Equal("PK", repository.GetDefaultUnitOfMeasure(parent, customer));
            // Child has no customer product, so its style parent, fetched by ID, supplies PK.
            Assert.Equal("PK", repository.GetDefaultUnitOfMeasure(child, customer));
            // Other's customer product belongs to another customer, so DZ is ignored and the
            // default unit-of-measure row, BX, is used.
            Assert.Equal("BX", repository.GetDefaultUnitOfMeasure(other, customer));
            // With no customer, the default unit-of-measure row, BX, is still used.
            Assert.Equal("BX", repository.GetDefaultUnitOfMeasure(other, null));
            // For an unknown customer, neither child nor its parent has a customer product or a
            // default unit-of-measure row. Child's own unit, EA, is returned.
            Assert.Equal("EA", repository.GetDefaultUnitOfMeasure(child, new Customer { Id = Guid.NewGuid() }));
        }
    }
}
