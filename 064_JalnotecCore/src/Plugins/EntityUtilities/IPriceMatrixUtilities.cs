/*
 * Declares how price matrix key parts are built as string lists: one from products, and one from
 * bill-to and ship-to customers plus product ids.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IPriceMatrixUtilities : IDependency
    {
        List<string> GetProductKeyParts(IList<Product> products);

        List<string> GetCustomerKeyParts(Customer billTo, Customer shipTo, List<string> productIds);
    }
}
