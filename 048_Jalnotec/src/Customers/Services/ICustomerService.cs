/*
 * Declares list, get, add and update calls for bill-tos and ship-tos, eight in all, each with its
 * own parameter and result types, plus settings access typed to GetCustomerSettingsResult.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services
{
    [DependencyInterceptable]
    public interface ICustomerService : IDependency, ISettingsService<GetCustomerSettingsResult>
    {
        GetBillToCollectionResult GetBillToCollection(GetBillToCollectionParameter parameter);

        GetBillToResult GetBillTo(GetBillToParameter parameter);

        /// <summary>
        /// No remove member is declared for either bill-tos or ship-tos.
        /// </summary>
        AddBillToResult AddBillTo(AddBillToParameter parameter);

        UpdateBillToResult UpdateBillTo(UpdateBillToParameter parameter);

        GetShipToCollectionResult GetShipToCollection(GetShipToCollectionParameter parameter);

        GetShipToResult GetShipTo(GetShipToParameter parameter);

        AddShipToResult AddShipTo(AddShipToParameter parameter);

        UpdateShipToResult UpdateShipTo(UpdateShipToParameter parameter);
    }
}
