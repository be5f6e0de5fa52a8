/*
 * Declares the PunchOut pipeline steps, each taking one parameter object and returning its own
 * result type. By name prefix the members fall into order-request, setup-request, ItemOut, session
 * and validation groups. The interface carries the ISingletonLifetime marker and, unlike
 * IPunchOutService, no DependencyInterceptable attribute. It fixes no order in which the steps are
 * called.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines
{
    /// <summary>
    /// A pipeline for executing Punch Out-specific logic.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    public interface IPunchOutPipeline : ISingletonLifetime, IDependency
    {
        AcceptPriceProvidedResult AcceptPriceProvided(AcceptPriceProvidedParameter parameter);
        
        CanModifyOrderResult CanModifyOrder(CanModifyOrderParameter parameter);

        CreatePunchOutOrderRequestResult CreatePunchOutOrderRequest(CreatePunchOutOrderRequestParameter parameter);

        CreatePunchOutOrderRequestItemOutResult CreatePunchOutOrderRequestItemOut(CreatePunchOutOrderRequestItemOutParameter parameter);

        CreatePunchOutProfileTransactionRequestResult CreatePunchOutProfileTransactionRequest(CreatePunchOutProfileTransactionRequestParameter parameter);
        
        CreatePunchOutSessionResult CreatePunchOutSession(CreatePunchOutSessionParameter parameter);

        /// <summary>
        /// This member and the next two share the OrderRequest naming and each takes its own
        /// parameter object, so one step's result reaches the next only through the caller.
        /// </summary>
        GetOrderRequestCustomerResult GetOrderRequestCustomer(GetOrderRequestCustomerParameter parameter);

        GetOrderRequestCurrencyResult GetOrderRequestCurrency(GetOrderRequestCurrencyParameter parameter);

        CreateOrderRequestCustomerOrderResult CreateOrderRequestCustomerOrder(CreateOrderRequestCustomerOrderParameter parameter);

        GetSetupRequestCustomerResult GetSetupRequestCustomer(GetSetupRequestCustomerParameter parameter);

        CreateSetupRequestCustomerOrderResult CreateSetupRequestCustomerOrder(CreateSetupRequestCustomerOrderParameter parameter);

        /// <summary>
        /// Named with Get, yet its parameter and result types are the CreateItemOutOrderLine ones,
        /// so search by those type names when tracing calls.
        /// </summary>
        CreateItemOutOrderLineResult GetItemOutOrderLine(CreateItemOutOrderLineParameter parameter);

        GetItemOutProductResult GetItemOutProduct(GetItemOutProductParameter parameter);

        GetItemOutPricingResult GetItemOutPricing(GetItemOutPricingParameter parameter);
        
        GetPunchOutSessionResult GetPunchOutSession(GetPunchOutSessionParameter parameter);

        RemoveSessionResult RemoveSession(RemoveSessionParameter parameter);

        SetPunchOutSessionResult SetPunchOutSession(SetPunchOutSessionParameter parameter);

        /// <summary>
        /// Credential validation and XML validation are separate members, so a caller can run
        /// either one without the other.
        /// </summary>
        ValidateCredentialsResult ValidateCredentials(ValidateCredentialsParameter parameter);

        ValidateXmlResult ValidateXml(ValidateXmlParameter parameter);
    }
}
