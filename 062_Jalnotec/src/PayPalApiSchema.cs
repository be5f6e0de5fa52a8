// The PayPal API's schema types that PayPal Express (PaymentGateway/PaypalExpress) and
// the message contracts of PayPalApiMessages.cs use, beside them in the generated proxy's namespace,
// written from their callers with the members those set and read. The types that the other
// operations' messages only name are empty. Their elements carry no Order: Mono's XmlSerializer stops
// reading an ordered type at the first element it does not hold (an answer's Ack, Timestamp, ...).
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class CustomSecurityHeaderType
{
    public UserIdPasswordType Credentials { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class UserIdPasswordType
{
    public string Username { get; set; }

    public string Password { get; set; }

    public string Signature { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public abstract class AbstractRequestType
{
    public string Version { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public abstract class AbstractResponseType
{
    [XmlElement("Errors")]
    public ErrorType[] Errors { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class ErrorType
{
    public string ShortMessage { get; set; }

    public string LongMessage { get; set; }

    public string ErrorCode { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class BasicAmountType
{
    [XmlAttribute]
    public CurrencyCodeType currencyID { get; set; }

    [XmlText]
    public string Value { get; set; }
}

/// <summary>The currencies PayPal takes; another order currency is "Unsupported currency code".</summary>
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public enum CurrencyCodeType
{
    AUD, BRL, CAD, CHF, CZK, DKK, EUR, GBP, HKD, HUF, ILS, JPY, MXN, MYR, NOK, NZD, PHP, PLN, SEK, SGD, THB, TWD, USD,
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public enum PaymentActionCodeType
{
    Authorization,

    Sale,
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class PaymentDetailsType
{
    public BasicAmountType OrderTotal { get; set; }

    public BasicAmountType ItemTotal { get; set; }

    public BasicAmountType ShippingTotal { get; set; }

    public BasicAmountType HandlingTotal { get; set; }

    public BasicAmountType TaxTotal { get; set; }

    public string OrderDescription { get; set; }

    public BasicAmountType ShippingDiscount { get; set; }

    public PaymentActionCodeType PaymentAction { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class SetExpressCheckoutRequestType : AbstractRequestType
{
    [XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public SetExpressCheckoutRequestDetailsType SetExpressCheckoutRequestDetails { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class SetExpressCheckoutRequestDetailsType
{
    public string ReturnURL { get; set; }

    public string CancelURL { get; set; }

    public string NoShipping { get; set; }

    public PaymentActionCodeType PaymentAction { get; set; }

    [XmlElement("PaymentDetails")]
    public PaymentDetailsType[] PaymentDetails { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class SetExpressCheckoutResponseType : AbstractResponseType
{
    [XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public string Token { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(AnonymousType = true, Namespace = "urn:ebay:api:PayPalAPI")]
public class DoExpressCheckoutPaymentReq
{
    public DoExpressCheckoutPaymentRequestType DoExpressCheckoutPaymentRequest { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class DoExpressCheckoutPaymentRequestType : AbstractRequestType
{
    [XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public DoExpressCheckoutPaymentRequestDetailsType DoExpressCheckoutPaymentRequestDetails { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class DoExpressCheckoutPaymentRequestDetailsType
{
    public string Token { get; set; }

    public string PayerID { get; set; }

    [XmlElement("PaymentDetails")]
    public PaymentDetailsType[] PaymentDetails { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
public class DoExpressCheckoutPaymentResponseType : AbstractResponseType
{
    [XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public DoExpressCheckoutPaymentResponseDetailsType DoExpressCheckoutPaymentResponseDetails { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class DoExpressCheckoutPaymentResponseDetailsType
{
    [XmlElement("PaymentInfo")]
    public PaymentInfoType[] PaymentInfo { get; set; }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
public class PaymentInfoType
{
    public string TransactionID { get; set; }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class DoExpressCheckoutPaymentRequest
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI")]
    public DoExpressCheckoutPaymentReq DoExpressCheckoutPaymentReq;

    public DoExpressCheckoutPaymentRequest()
    {
    }

    public DoExpressCheckoutPaymentRequest(CustomSecurityHeaderType RequesterCredentials, DoExpressCheckoutPaymentReq DoExpressCheckoutPaymentReq)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.DoExpressCheckoutPaymentReq = DoExpressCheckoutPaymentReq;
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class DoExpressCheckoutPaymentResponse
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Name = "DoExpressCheckoutPaymentResponse", Namespace = "urn:ebay:api:PayPalAPI")]
    public DoExpressCheckoutPaymentResponseType DoExpressCheckoutPaymentResponse1;
}

public class SetAuthFlowParamReq { }
public class SetAuthFlowParamResponseType : AbstractResponseType { }
public class GetAuthDetailsRequestType : AbstractRequestType { }
public class GetAuthDetailsResponseType : AbstractResponseType { }
public class SetAccessPermissionsRequestType : AbstractRequestType { }
public class SetAccessPermissionsResponseType : AbstractResponseType { }
public class UpdateAccessPermissionsRequestType : AbstractRequestType { }
public class UpdateAccessPermissionsResponseType : AbstractResponseType { }
public class GetAccessPermissionDetailsRequestType : AbstractRequestType { }
public class GetAccessPermissionDetailsResponseType : AbstractResponseType { }
public class GetIncentiveEvaluationRequestType : AbstractRequestType { }
public class GetIncentiveEvaluationResponseType : AbstractResponseType { }
public class ExecuteCheckoutOperationsRequestType : AbstractRequestType { }
public class ExecuteCheckoutOperationsResponseType : AbstractResponseType { }
public class GetExpressCheckoutDetailsRequestType : AbstractRequestType { }
public class GetExpressCheckoutDetailsResponseType : AbstractResponseType { }
public class DoDirectPaymentRequestType : AbstractRequestType { }
public class DoDirectPaymentResponseType : AbstractResponseType { }
public class ManagePendingTransactionStatusRequestType : AbstractRequestType { }
