/*
 * Checks against the test database that the startup task's index refuses a second order with the
 * same non-blank ERP order number. Blank numbers may repeat. The task is taken from the registered
 * startup tasks and run before any inserts, so the index exists when the orders are saved.
 */
namespace Jalnotec.Tests.Core
{
    using System;
    using System.Linq;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Xunit;

    public class IndexForNonBlankERPOrderNumberStartupTaskTests
    {
        [Fact]
        public void Run_RefusesARepeatedNonBlankErpOrderNumber_AndLetsBlankOnesRepeat()
        {
            // Single() fails unless exactly one such task is registered. Run is given null for
            // both of its arguments.
            TestDatabase.Locator.GetAllInstances<IStartupTask>().OfType<IndexForNonBlankERPOrderNumberStartupTask>().Single().Run(null, null);
            // A random prefix keeps the order numbers unique across runs against a shared
            // database.
            var number = "E" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var unitOfWork = TestDatabase.UnitOfWork();
            var orders = unitOfWork.GetRepository<OrderHistory>();
            // Two orders with an empty ERP number must both save, because the index covers
            // non-blank numbers only.
            orders.Insert(new OrderHistory { WebOrderNumber = number + "A", ErpOrderNumber = string.Empty, Status = "Submitted" });
            orders.Insert(new OrderHistory { WebOrderNumber = number + "B", ErpOrderNumber = string.Empty, Status = "Submitted" });
            orders.Insert(new OrderHistory { WebOrderNumber = number + "C", ErpOrderNumber = number, Status = "Submitted" });
            unitOfWork.Save();

            unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<OrderHistory>().Insert(new OrderHistory { WebOrderNumber = number + "D", ErpOrderNumber = number, Status = "Submitted" });
            // Any exception type is accepted, since the refusal comes up from the database.
            Assert.ThrowsAny<Exception>(() => unitOfWork.Save());
            // The unit of work outside a request is one for all: the refused order leaves it.
            unitOfWork.Clear();
        }
    }
}
