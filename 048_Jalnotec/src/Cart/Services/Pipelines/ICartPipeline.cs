/*
 * Lists the cart pipeline steps, from line adding and removal through bill-to and ship-to setting,
 * handling calculation, order history creation and ERP submission, each as one parameter object in
 * and one result object out.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Cart.Services.Pipelines
{
    /// <summary>
    /// Contains methods for running pipeline blocks related to creating and managing carts.
    /// </summary>
    public interface ICartPipeline : ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Uses the Pipelines.Parameters and Pipelines.Results types, not the same-named
        /// AddCartLine types of ICartService; the namespace decides which is meant.
        /// </summary>
        AddCartLineResult AddCartLine(AddCartLineParameter parameter);

        RemoveCartLineResult RemoveCartLine(RemoveCartLineParameter parameter);

        RemoveCartLinesResult RemoveCartLines(RemoveCartLinesParameter parameter);

        GetCartDataSetResult GetCartDataSet(GetCartDataSetParameter parameter);

        /// <summary>
        /// The return type is the step name CreateGetCartLineResult plus the usual Result suffix,
        /// hence the doubled Result.
        /// </summary>
        CreateGetCartLineResultResult CreateGetCartLineResult(CreateGetCartLineResultParameter parameter);

        SetBillToResult SetBillTo(SetBillToParameter parameter);

        SetShipToResult SetShipTo(SetShipToParameter parameter);

        CalculateHandlingResult CalculateHandling(CalculateHandlingParameter parameter);

        CreateOrderHistoryResult CreateOrderHistory(CreateOrderHistoryParameter parameter);

        CreateOrderHistoryLineResult CreateOrderHistoryLine(CreateOrderHistoryLineParameter parameter);

        SubmitOrderToErpResult SubmitOrderToErp(SubmitOrderToErpParameter parameter);

        UpdateCartLineVatRatesResult UpdateCartLineVatRates(UpdateCartLineVatRatesParameter parameter);
    }
}
