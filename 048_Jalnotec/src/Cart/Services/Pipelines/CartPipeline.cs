/*
 * Offers one method per cart operation; each pairs its parameter with a newly built result of the
 * matching type and returns whatever ExecutePipeline produces. The class holds no state but the
 * factory, so calls are independent and can come in any order. The unit of work that pipes take is
 * not handled by this class at all.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines
{
    /// <summary>
    /// Runs the pipes registered for each cart parameter type, in their order, on a fresh result.
    /// Registered as a singleton, so it keeps only the factory.
    /// </summary>
    public sealed class CartPipeline : ICartPipeline, ISingletonLifetime
    {
        /// <summary>
        /// This is the only field; it is set once in the constructor and shared by every call.
        /// </summary>
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public CartPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public AddCartLineResult AddCartLine(AddCartLineParameter parameter)
        {
            // Building the result inside each call keeps one call's output from reaching another
            // call through the shared instance.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new AddCartLineResult());
        }

        public RemoveCartLineResult RemoveCartLine(RemoveCartLineParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RemoveCartLineResult());
        }

        public RemoveCartLinesResult RemoveCartLines(RemoveCartLinesParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RemoveCartLinesResult());
        }

        public GetCartDataSetResult GetCartDataSet(GetCartDataSetParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetCartDataSetResult());
        }

        public CreateGetCartLineResultResult CreateGetCartLineResult(CreateGetCartLineResultParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetCartLineResultResult());
        }

        public SetBillToResult SetBillTo(SetBillToParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new SetBillToResult());
        }

        public SetShipToResult SetShipTo(SetShipToParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new SetShipToResult());
        }

        public CalculateHandlingResult CalculateHandling(CalculateHandlingParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CalculateHandlingResult());
        }

        public CreateOrderHistoryResult CreateOrderHistory(CreateOrderHistoryParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateOrderHistoryResult());
        }

        public CreateOrderHistoryLineResult CreateOrderHistoryLine(CreateOrderHistoryLineParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateOrderHistoryLineResult());
        }

        /// <summary>
        /// SubmitOrderToErpParameter and SubmitOrderToErpResult are the types that the
        /// SubmitOrderToErp pipe, with Order 100, implements, so that pipe is among those this call
        /// can run.
        /// </summary>
        public SubmitOrderToErpResult SubmitOrderToErp(SubmitOrderToErpParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new SubmitOrderToErpResult());
        }

        /// <summary>
        /// A new operation follows the same shape: a parameter type, a result type, and a method
        /// here that creates the result and passes both on.
        /// </summary>
        public UpdateCartLineVatRatesResult UpdateCartLineVatRates(UpdateCartLineVatRatesParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new UpdateCartLineVatRatesResult());
        }
    }
}
