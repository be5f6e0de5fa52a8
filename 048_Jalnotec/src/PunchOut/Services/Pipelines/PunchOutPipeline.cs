/*
 * Gives each PunchOut step a typed entry point: every method creates an empty result of the
 * matching type and passes it, with the caller's parameter, to
 * IPipeAssemblyFactory.ExecutePipeline, returning whatever that call hands back. The methods
 * differ only in the generic parameter/result pair they pass, and that pair is what ties a call to
 * its pipes; ValidateXml, for example, matches IPipe<ValidateXmlParameter, ValidateXmlResult>
 * pipes such as CreateXmlDocument and ValidateRequiredNodes. The class holds no data besides the
 * factory reference, so calls share nothing here.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines
{
    public sealed class PunchOutPipeline : IPunchOutPipeline, ISingletonLifetime
    {
        /// <summary>
        /// Set once in the constructor and used by every method below.
        /// </summary>
        private readonly IPipeAssemblyFactory _pipeAssemblyFactory;

        public PunchOutPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            _pipeAssemblyFactory = pipeAssemblyFactory;
        }

        /// <summary>
        /// AcceptPriceProvidedResult starts with its flag false, so the answer stays false unless a
        /// pipe sets it.
        /// </summary>
        public AcceptPriceProvidedResult AcceptPriceProvided(AcceptPriceProvidedParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<AcceptPriceProvidedParameter, AcceptPriceProvidedResult>(parameter, new AcceptPriceProvidedResult());
        }

        /// <summary>
        /// CanModifyOrderResult starts with CanModifyOrder true, so the order counts as modifiable
        /// unless a pipe sets the flag to false.
        /// </summary>
        public CanModifyOrderResult CanModifyOrder(CanModifyOrderParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<CanModifyOrderParameter, CanModifyOrderResult>(parameter, new CanModifyOrderResult());
        }

        public CreatePunchOutOrderRequestResult CreatePunchOutOrderRequest(CreatePunchOutOrderRequestParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>(parameter, new CreatePunchOutOrderRequestResult());
        }

        public CreatePunchOutOrderRequestItemOutResult CreatePunchOutOrderRequestItemOut(CreatePunchOutOrderRequestItemOutParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<CreatePunchOutOrderRequestItemOutParameter, CreatePunchOutOrderRequestItemOutResult>(parameter, new CreatePunchOutOrderRequestItemOutResult());
        }

        /// <summary>
        /// The result pairs an XmlDocument with the PunchOutProfileTransactionRequest model; both
        /// start null in the new result.
        /// </summary>
        public CreatePunchOutProfileTransactionRequestResult CreatePunchOutProfileTransactionRequest(CreatePunchOutProfileTransactionRequestParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<CreatePunchOutProfileTransactionRequestParameter, CreatePunchOutProfileTransactionRequestResult>(parameter, new CreatePunchOutProfileTransactionRequestResult());
        }

        /// <summary>
        /// The result pairs an XmlDocument with the PunchOutSession entity, both null until pipes
        /// set them.
        /// </summary>
        public CreatePunchOutSessionResult CreatePunchOutSession(CreatePunchOutSessionParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>(parameter, new CreatePunchOutSessionResult());
        }

        public GetOrderRequestCustomerResult GetOrderRequestCustomer(GetOrderRequestCustomerParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<GetOrderRequestCustomerParameter, GetOrderRequestCustomerResult>(parameter, new GetOrderRequestCustomerResult());
        }

        public GetOrderRequestCurrencyResult GetOrderRequestCurrency(GetOrderRequestCurrencyParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<GetOrderRequestCurrencyParameter, GetOrderRequestCurrencyResult>(parameter, new GetOrderRequestCurrencyResult());
        }

        public CreateOrderRequestCustomerOrderResult CreateOrderRequestCustomerOrder(CreateOrderRequestCustomerOrderParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<CreateOrderRequestCustomerOrderParameter, CreateOrderRequestCustomerOrderResult>(parameter, new CreateOrderRequestCustomerOrderResult());
        }

        public GetSetupRequestCustomerResult GetSetupRequestCustomer(GetSetupRequestCustomerParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<GetSetupRequestCustomerParameter, GetSetupRequestCustomerResult>(parameter, new GetSetupRequestCustomerResult());
        }

        public CreateSetupRequestCustomerOrderResult CreateSetupRequestCustomerOrder(CreateSetupRequestCustomerOrderParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<CreateSetupRequestCustomerOrderParameter, CreateSetupRequestCustomerOrderResult>(parameter, new CreateSetupRequestCustomerOrderResult());
        }

        /// <summary>
        /// The method name starts with Get, but it runs the CreateItemOutOrderLine parameter/result
        /// pair and returns an OrderLine inside the result.
        /// </summary>
        public CreateItemOutOrderLineResult GetItemOutOrderLine(CreateItemOutOrderLineParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<CreateItemOutOrderLineParameter, CreateItemOutOrderLineResult>(parameter, new CreateItemOutOrderLineResult());
        }

        public GetItemOutPricingResult GetItemOutPricing(GetItemOutPricingParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<GetItemOutPricingParameter, GetItemOutPricingResult>(parameter, new GetItemOutPricingResult());
        }

        public GetItemOutProductResult GetItemOutProduct(GetItemOutProductParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<GetItemOutProductParameter, GetItemOutProductResult>(parameter, new GetItemOutProductResult());
        }

        /// <summary>
        /// The result carries both a nullable PunchOutSessionId and the PunchOutSession entity;
        /// both start null in the new result.
        /// </summary>
        public GetPunchOutSessionResult GetPunchOutSession(GetPunchOutSessionParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<GetPunchOutSessionParameter, GetPunchOutSessionResult>(parameter, new GetPunchOutSessionResult());
        }

        /// <summary>
        /// PunchOutService calls this after SetupRequest, ProfileTransactionRequest and
        /// OrderRequest, and after a failed SessionRequest; RemoveSessionResult has no members of
        /// its own, and those callers discard it.
        /// </summary>
        public RemoveSessionResult RemoveSession(RemoveSessionParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<RemoveSessionParameter, RemoveSessionResult>(parameter, new RemoveSessionResult());
        }

        public SetPunchOutSessionResult SetPunchOutSession(SetPunchOutSessionParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<SetPunchOutSessionParameter, SetPunchOutSessionResult>(parameter, new SetPunchOutSessionResult());
        }

        public ValidateCredentialsResult ValidateCredentials(ValidateCredentialsParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<ValidateCredentialsParameter, ValidateCredentialsResult>(parameter, new ValidateCredentialsResult());
        }

        /// <summary>
        /// Its pipes parse the text into result.XmlDocument (CreateXmlDocument, Order 100) and then
        /// look up each required XPath in it (ValidateRequiredNodes, Order 200); a miss yields an
        /// error result naming the first missing node.
        /// </summary>
        public ValidateXmlResult ValidateXml(ValidateXmlParameter parameter)
        {
            return _pipeAssemblyFactory.ExecutePipeline<ValidateXmlParameter, ValidateXmlResult>(parameter, new ValidateXmlResult());
        }
    }
}
