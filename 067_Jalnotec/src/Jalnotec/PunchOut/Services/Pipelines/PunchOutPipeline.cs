/*
 * Exposes each PunchOut operation as a typed pipeline call. Every public method hands its
 * parameter, together with a newly constructed empty result of the matching type, to
 * IPipeAssemblyFactory.ExecutePipeline and returns what the factory gives back. The class keeps no
 * state beyond the factory reference, so session and order data live only in the parameters, the
 * results, or whatever the assembled pipes touch. PunchOutService and the two navigation filters
 * reach session handling through this class: RemoveSession after requests, and GetPunchOutSession
 * when deciding on a redirect. No call order is enforced here.
 */
namespace Jalnotec.PunchOut.Services.Pipelines
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    /// <summary>
    /// Marked with ISingletonLifetime; its only field is assigned once in the constructor and never
    /// changed, so an instance carries no per-request data.
    /// </summary>
    public sealed class PunchOutPipeline : IPunchOutPipeline, ISingletonLifetime
    {
        /// <summary>
        /// Builds and runs the pipe chain for a given parameter/result type pair; every method
        /// below goes through it.
        /// </summary>
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        /// <summary>
        /// The factory is stored exactly as given; no check is made here.
        /// </summary>
        public PunchOutPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        /// <summary>
        /// A fresh result is created on each call so output from one invocation cannot carry into
        /// the next; the pipes may fill it in, and the returned object is whatever ExecutePipeline
        /// yields.
        /// </summary>
        public AcceptPriceProvidedResult AcceptPriceProvided(AcceptPriceProvidedParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<AcceptPriceProvidedParameter, AcceptPriceProvidedResult>(parameter, new AcceptPriceProvidedResult());
        }

        public CanModifyOrderResult CanModifyOrder(CanModifyOrderParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<CanModifyOrderParameter, CanModifyOrderResult>(parameter, new CanModifyOrderResult());
        }

        public CreatePunchOutOrderRequestResult CreatePunchOutOrderRequest(CreatePunchOutOrderRequestParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>(parameter, new CreatePunchOutOrderRequestResult());
        }

        public CreatePunchOutOrderRequestItemOutResult CreatePunchOutOrderRequestItemOut(CreatePunchOutOrderRequestItemOutParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<CreatePunchOutOrderRequestItemOutParameter, CreatePunchOutOrderRequestItemOutResult>(parameter, new CreatePunchOutOrderRequestItemOutResult());
        }

        public CreatePunchOutProfileTransactionRequestResult CreatePunchOutProfileTransactionRequest(CreatePunchOutProfileTransactionRequestParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<CreatePunchOutProfileTransactionRequestParameter, CreatePunchOutProfileTransactionRequestResult>(parameter, new CreatePunchOutProfileTransactionRequestResult());
        }

        public CreatePunchOutSessionResult CreatePunchOutSession(CreatePunchOutSessionParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>(parameter, new CreatePunchOutSessionResult());
        }

        public GetOrderRequestCustomerResult GetOrderRequestCustomer(GetOrderRequestCustomerParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<GetOrderRequestCustomerParameter, GetOrderRequestCustomerResult>(parameter, new GetOrderRequestCustomerResult());
        }

        public GetOrderRequestCurrencyResult GetOrderRequestCurrency(GetOrderRequestCurrencyParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<GetOrderRequestCurrencyParameter, GetOrderRequestCurrencyResult>(parameter, new GetOrderRequestCurrencyResult());
        }

        public CreateOrderRequestCustomerOrderResult CreateOrderRequestCustomerOrder(CreateOrderRequestCustomerOrderParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>(parameter, new CreateOrderRequestCustomerOrderResult());
        }

        public GetSetupRequestCustomerResult GetSetupRequestCustomer(GetSetupRequestCustomerParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<GetSetupRequestCustomerParameter, GetSetupRequestCustomerResult>(parameter, new GetSetupRequestCustomerResult());
        }

        public CreateSetupRequestCustomerOrderResult CreateSetupRequestCustomerOrder(CreateSetupRequestCustomerOrderParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<CreateSetupRequestCustomerOrderParameter, CreateSetupRequestCustomerOrderResult>(parameter, new CreateSetupRequestCustomerOrderResult());
        }

        /// <summary>
        /// Named GetItemOutOrderLine, but runs the pipeline keyed on
        /// CreateItemOutOrderLineParameter and CreateItemOutOrderLineResult, so the pipes
        /// registered for that pair are the ones executed.
        /// </summary>
        public CreateItemOutOrderLineResult GetItemOutOrderLine(CreateItemOutOrderLineParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<CreateItemOutOrderLineParameter, CreateItemOutOrderLineResult>(parameter, new CreateItemOutOrderLineResult());
        }

        public GetItemOutPricingResult GetItemOutPricing(GetItemOutPricingParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<GetItemOutPricingParameter, GetItemOutPricingResult>(parameter, new GetItemOutPricingResult());
        }

        public GetItemOutProductResult GetItemOutProduct(GetItemOutProductParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<GetItemOutProductParameter, GetItemOutProductResult>(parameter, new GetItemOutProductResult());
        }

        /// <summary>
        /// Both navigation filters call this with an empty parameter and treat a non-null
        /// PunchOutSession on the result as an active PunchOut session.
        /// </summary>
        public GetPunchOutSessionResult GetPunchOutSession(GetPunchOutSessionParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<GetPunchOutSessionParameter, GetPunchOutSessionResult>(parameter, new GetPunchOutSessionResult());
        }

        /// <summary>
        /// PunchOutService calls this with an empty RemoveSessionParameter, so the session that
        /// gets removed is not identified by any parameter field set by that caller.
        /// </summary>
        public RemoveSessionResult RemoveSession(RemoveSessionParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<RemoveSessionParameter, RemoveSessionResult>(parameter, new RemoveSessionResult());
        }

        public SetPunchOutSessionResult SetPunchOutSession(SetPunchOutSessionParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<SetPunchOutSessionParameter, SetPunchOutSessionResult>(parameter, new SetPunchOutSessionResult());
        }

        /// <summary>
        /// ValidateCredentials and ValidateXml return results like every other method; nothing here
        /// inspects them, so callers decide what a failed validation means.
        /// </summary>
        public ValidateCredentialsResult ValidateCredentials(ValidateCredentialsParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<ValidateCredentialsParameter, ValidateCredentialsResult>(parameter, new ValidateCredentialsResult());
        }

        public ValidateXmlResult ValidateXml(ValidateXmlParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline<ValidateXmlParameter, ValidateXmlResult>(parameter, new ValidateXmlResult());
        }
    }
}
