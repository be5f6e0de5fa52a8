/*
 * Turns the bill-to, the fetched ship-to list and the customer settings into the ordered entries a
 * caller picks from. The order is an optional Show All entry, the bill-to labelled as its own
 * address, placeholders for a new and a one-time address, and then each remaining ship-to. The Add
 * helpers report failure by writing an error into the result rather than returning one. Execute
 * therefore checks ResultCode after each helper that can fail and stops without calling the next
 * handler. It reads ShipToCollection from ExecuteQuery, BillTo from GetBillTo and
 * GetCustomerSettingsResult from GetSettings.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Pipelines;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using System;
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers.GetShipToCollectionHandler
{
    [DependencyName("CreateGetShipToResults")]
    public sealed class CreateGetShipToResults : HandlerBase<GetShipToCollectionParameter, GetShipToCollectionResult>
    {
        /// <summary>
        /// These texts are handed to TranslateLabel. Because they are public const, their values
        /// are copied into any referencing assembly, so a change reaches those callers only after
        /// they are rebuilt.
        /// </summary>
        public const string ShowAllLabel = "Show All";
        public const string UseBillingAddressLabel = "Use Billing Address";
        public const string CreateNewLabel = "Create New Address";
        public const string ShipToOneTimeAddressLabel = "Ship to One-Time Address";
        /// <summary>
        /// Each dependency is resolved on first use of Value. The cart provider factory, for
        /// example, is created only when AddOneTime gets past its early checks.
        /// </summary>
        private Lazy<ICustomerPipeline> customerPipeline;
        private Lazy<ITranslationLocalizer> translationLocalizer;
        private Lazy<ICartOrderProviderFactory> cartOrderProviderFactory;
        private Lazy<OrderManagementGeneralSettings> orderManagementGeneralSettings;

        public CreateGetShipToResults(
          Lazy<ICustomerPipeline> customerPipeline,
          Lazy<ITranslationLocalizer> translationLocalizer,
          Lazy<ICartOrderProviderFactory> cartOrderProviderFactory,
          Lazy<OrderManagementGeneralSettings> orderManagementGeneralSettings)
        {
            this.customerPipeline = customerPipeline;
            this.translationLocalizer = translationLocalizer;
            this.cartOrderProviderFactory = cartOrderProviderFactory;
            this.orderManagementGeneralSettings = orderManagementGeneralSettings;
        }

        public override int Order => 1300;

        public override GetShipToCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetShipToCollectionParameter parameter,
          GetShipToCollectionResult result)
        {
            // Show All cannot fail, so no result check follows it.
            AddShowAll(parameter, result);
            AddBillTo(parameter, result);
            if (result.ResultCode != ResultCode.Success)
                return result;
            AddCreateNew(parameter, result);
            if (result.ResultCode != ResultCode.Success)
                return result;
            AddOneTime(parameter, result);
            if (result.ResultCode != ResultCode.Success)
                return result;
            // The bill-to is skipped here because AddBillTo already handled it. With ExcludeBillTo
            // set, the bill-to therefore appears in no entry at all.
            foreach (Customer shipTo in result.ShipToCollection.Where(o => o.Id != result.BillTo.Id))
            {
                CreateGetShipToResultResult getShipToResult = customerPipeline.Value.CreateGetShipToResult(new CreateGetShipToResultParameter(result.BillTo, shipTo));
                // The first failure ends the handler, and entries added so far stay in
                // GetShipToResults.
                if (getShipToResult.ResultCode != ResultCode.Success)
                    return CreateErrorServiceResult(result, getShipToResult.SubCode, getShipToResult.Message);
                result.GetShipToResults.Add(getShipToResult.GetShipToResult);
            }
            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        internal void AddShowAll(GetShipToCollectionParameter parameter, GetShipToCollectionResult result)
        {
            if (parameter.ExcludeShowAll)
                return;
            // The Show All ShipTo is an unsaved Customer carrying only the bill-to number and the
            // sequence "-1".
            result.GetShipToResults.Add(new GetShipToResult()
            {
                Label = translationLocalizer.Value.TranslateLabel(ShowAllLabel),
                BillTo = result.BillTo,
                ShipTo = new Customer()
                {
                    CustomerNumber = result.BillTo.CustomerNumber,
                    CustomerSequence = "-1"
                }
            });
        }

        internal void AddBillTo(GetShipToCollectionParameter parameter, GetShipToCollectionResult result)
        {
            // A bill-to is offered only when it is itself in the fetched list. All returns true on
            // an empty list, so with no ship-tos no bill-to entry is added.
            if (parameter.ExcludeBillTo || result.ShipToCollection.All(o => o.Id != result.BillTo.Id))
                return;
            // The bill-to is passed as both bill-to and ship-to, so the entry describes the
            // billing address itself.
            CreateGetShipToResultResult getShipToResult = customerPipeline.Value.CreateGetShipToResult(new CreateGetShipToResultParameter(result.BillTo, result.BillTo));
            // On failure the error is stored in result and nothing is added. Execute then sees the
            // changed ResultCode.
            if (getShipToResult.ResultCode != ResultCode.Success)
                CreateErrorServiceResult(result, getShipToResult.SubCode, getShipToResult.Message);
            else
            {
                getShipToResult.GetShipToResult.Label = translationLocalizer.Value.TranslateLabel(UseBillingAddressLabel);
                result.GetShipToResults.Add(getShipToResult.GetShipToResult);
            }
        }

        internal void AddCreateNew(
          GetShipToCollectionParameter parameter,
          GetShipToCollectionResult result)
        {
            if (parameter.ExcludeCreateNew || !CanCreateNew(result))
                return;
            // The placeholder is not saved here. It starts with the bill-to number and country,
            // and the pipeline fills in the rest with AssignCustomerSequence turned off.
            Customer shipTo = new Customer()
            {
                CustomerNumber = result.BillTo.CustomerNumber,
                Country = result.BillTo.Country
            };
            SetShipToInitialValuesResult initialValuesResult = customerPipeline.Value.SetShipToInitialValues(new SetShipToInitialValuesParameter(result.BillTo, shipTo)
            {
                AssignCustomerSequence = false
            });
            if (initialValuesResult.ResultCode != ResultCode.Success)
                CreateErrorServiceResult(result, initialValuesResult.SubCode, initialValuesResult.Message);
            else
            {
                result.GetShipToResults.Add(new GetShipToResult()
                {
                    IsNew = true,
                    Label = translationLocalizer.Value.TranslateLabel(CreateNewLabel),
                    BillTo = result.BillTo,
                    ShipTo = shipTo
                });
            }
        }

        /// <summary>
        /// Any one of three conditions allows the placeholder: the customer setting, VMI enabled
        /// with the user in the VMI_Admin role, or a guest whose list holds no ship-to other than
        /// the bill-to. An empty list also satisfies the guest case.
        /// </summary>
        private bool CanCreateNew(GetShipToCollectionResult result)
        {
            if (result.GetCustomerSettingsResult.AllowCreateNewShipToAddress)
                return true;
            if (orderManagementGeneralSettings.Value.EnableVmi && SiteContext.Current.IsUserInRole("VMI_Admin"))
                return true;
            return SiteContext.Current.UserProfileDto.IsGuest && !result.ShipToCollection.Any(o => o.Id != result.BillTo.Id);
        }

        internal void AddOneTime(
          GetShipToCollectionParameter parameter,
          GetShipToCollectionResult result)
        {
            // ExcludeCreateNew suppresses this entry too. GetShipTo sets that flag, so it never
            // receives a one-time entry.
            if (parameter.ExcludeCreateNew || parameter.ExcludeOneTime || !result.GetCustomerSettingsResult.AllowOneTimeAddresses)
                return;
            CustomerOrder cartOrder = cartOrderProviderFactory.Value.GetCartOrderProvider().GetCartOrder();
            Customer shipTo;
            // A drop-ship address already on the cart is reused, so a one-time address entered
            // earlier is offered again. A null cartOrder takes the else branch.
            if (cartOrder?.ShipTo != null && cartOrder.ShipTo.IsDropShip)
            {
                shipTo = cartOrder.ShipTo;
            }
            else
            {
                shipTo = new Customer()
                {
                    CustomerNumber = result.BillTo.CustomerNumber,
                    Country = result.BillTo.Country,
                    IsDropShip = true
                };
                SetShipToInitialValuesResult initialValuesResult = customerPipeline.Value.SetShipToInitialValues(new SetShipToInitialValuesParameter(result.BillTo, shipTo)
                {
                    AssignCustomerSequence = false
                });
                // Unlike AddCreateNew, this returns early on failure so that no entry is added.
                if (initialValuesResult.ResultCode != ResultCode.Success)
                {
                    CreateErrorServiceResult(result, initialValuesResult.SubCode, initialValuesResult.Message);
                    return;
                }
            }
            result.GetShipToResults.Add(new GetShipToResult()
            {
                IsNew = true,
                Label = translationLocalizer.Value.TranslateLabel(ShipToOneTimeAddressLabel),
                BillTo = result.BillTo,
                ShipTo = shipTo
            });
        }
    }
}
