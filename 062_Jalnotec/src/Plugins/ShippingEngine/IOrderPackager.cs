using System.Collections.Generic;
using JalnoTec.Model.Interfaces.Dependency;

namespace Jalnotec.Plugins.ShippingEngine
{
    using JalnoTec.Model;

    public interface IOrderPackager : IDependency
    {
        /// <summary>
        /// Packing depends on the carrier, so pass the same carrier when rating.
        /// </summary>
        IList<Package> MakePackages(CustomerOrder customerOrder, Carrier carrier);
    }
}
