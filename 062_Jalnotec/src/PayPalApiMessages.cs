using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class SetAuthFlowParamRequest
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public SetAuthFlowParamReq SetAuthFlowParamReq;

    public SetAuthFlowParamRequest()
    {
    }

    public SetAuthFlowParamRequest(CustomSecurityHeaderType RequesterCredentials, SetAuthFlowParamReq SetAuthFlowParamReq)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.SetAuthFlowParamReq = SetAuthFlowParamReq;
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class SetAuthFlowParamResponse
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Name = "SetAuthFlowParamResponse", Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public SetAuthFlowParamResponseType SetAuthFlowParamResponse1;

    public SetAuthFlowParamResponse()
    {
    }

    public SetAuthFlowParamResponse(CustomSecurityHeaderType RequesterCredentials, SetAuthFlowParamResponseType SetAuthFlowParamResponse1)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.SetAuthFlowParamResponse1 = SetAuthFlowParamResponse1;
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "urn:ebay:api:PayPalAPI")]
public class GetAuthDetailsReq
{
    private GetAuthDetailsRequestType getAuthDetailsRequestField;

    [XmlElement(Order = 0)]
    public GetAuthDetailsRequestType GetAuthDetailsRequest
    {
        get { return this.getAuthDetailsRequestField; }
        set { this.getAuthDetailsRequestField = value; }
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class GetAuthDetailsRequest
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public GetAuthDetailsReq GetAuthDetailsReq;

    public GetAuthDetailsRequest()
    {
    }

    public GetAuthDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetAuthDetailsReq GetAuthDetailsReq)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.GetAuthDetailsReq = GetAuthDetailsReq;
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class GetAuthDetailsResponse
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Name = "GetAuthDetailsResponse", Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public GetAuthDetailsResponseType GetAuthDetailsResponse1;

    public GetAuthDetailsResponse()
    {
    }

    public GetAuthDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetAuthDetailsResponseType GetAuthDetailsResponse1)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.GetAuthDetailsResponse1 = GetAuthDetailsResponse1;
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "urn:ebay:api:PayPalAPI")]
public class SetAccessPermissionsReq
{
    private SetAccessPermissionsRequestType setAccessPermissionsRequestField;

    [XmlElement(Order = 0)]
    public SetAccessPermissionsRequestType SetAccessPermissionsRequest
    {
        get { return this.setAccessPermissionsRequestField; }
        set { this.setAccessPermissionsRequestField = value; }
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class SetAccessPermissionsRequest
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public SetAccessPermissionsReq SetAccessPermissionsReq;

    public SetAccessPermissionsRequest()
    {
    }

    public SetAccessPermissionsRequest(CustomSecurityHeaderType RequesterCredentials, SetAccessPermissionsReq SetAccessPermissionsReq)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.SetAccessPermissionsReq = SetAccessPermissionsReq;
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class SetAccessPermissionsResponse
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Name = "SetAccessPermissionsResponse", Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public SetAccessPermissionsResponseType SetAccessPermissionsResponse1;

    public SetAccessPermissionsResponse()
    {
    }

    public SetAccessPermissionsResponse(CustomSecurityHeaderType RequesterCredentials, SetAccessPermissionsResponseType SetAccessPermissionsResponse1)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.SetAccessPermissionsResponse1 = SetAccessPermissionsResponse1;
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "urn:ebay:api:PayPalAPI")]
public class UpdateAccessPermissionsReq
{
    private UpdateAccessPermissionsRequestType updateAccessPermissionsRequestField;

    [XmlElement(Order = 0)]
    public UpdateAccessPermissionsRequestType UpdateAccessPermissionsRequest
    {
        get { return this.updateAccessPermissionsRequestField; }
        set { this.updateAccessPermissionsRequestField = value; }
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class UpdateAccessPermissionsRequest
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public UpdateAccessPermissionsReq UpdateAccessPermissionsReq;

    public UpdateAccessPermissionsRequest()
    {
    }

    public UpdateAccessPermissionsRequest(CustomSecurityHeaderType RequesterCredentials, UpdateAccessPermissionsReq UpdateAccessPermissionsReq)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.UpdateAccessPermissionsReq = UpdateAccessPermissionsReq;
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class UpdateAccessPermissionsResponse
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Name = "UpdateAccessPermissionsResponse", Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public UpdateAccessPermissionsResponseType UpdateAccessPermissionsResponse1;

    public UpdateAccessPermissionsResponse()
    {
    }

    public UpdateAccessPermissionsResponse(CustomSecurityHeaderType RequesterCredentials, UpdateAccessPermissionsResponseType UpdateAccessPermissionsResponse1)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.UpdateAccessPermissionsResponse1 = UpdateAccessPermissionsResponse1;
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "urn:ebay:api:PayPalAPI")]
public class GetAccessPermissionDetailsReq
{
    private GetAccessPermissionDetailsRequestType getAccessPermissionDetailsRequestField;

    [XmlElement(Order = 0)]
    public GetAccessPermissionDetailsRequestType GetAccessPermissionDetailsRequest
    {
        get { return this.getAccessPermissionDetailsRequestField; }
        set { this.getAccessPermissionDetailsRequestField = value; }
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class GetAccessPermissionDetailsRequest
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public GetAccessPermissionDetailsReq GetAccessPermissionDetailsReq;

    public GetAccessPermissionDetailsRequest()
    {
    }

    public GetAccessPermissionDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetAccessPermissionDetailsReq GetAccessPermissionDetailsReq)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.GetAccessPermissionDetailsReq = GetAccessPermissionDetailsReq;
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class GetAccessPermissionDetailsResponse
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Name = "GetAccessPermissionDetailsResponse", Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public GetAccessPermissionDetailsResponseType GetAccessPermissionDetailsResponse1;

    public GetAccessPermissionDetailsResponse()
    {
    }

    public GetAccessPermissionDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetAccessPermissionDetailsResponseType GetAccessPermissionDetailsResponse1)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.GetAccessPermissionDetailsResponse1 = GetAccessPermissionDetailsResponse1;
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "urn:ebay:api:PayPalAPI")]
public class GetIncentiveEvaluationReq
{
    private GetIncentiveEvaluationRequestType getIncentiveEvaluationRequestField;

    [XmlElement(Order = 0)]
    public GetIncentiveEvaluationRequestType GetIncentiveEvaluationRequest
    {
        get { return this.getIncentiveEvaluationRequestField; }
        set { this.getIncentiveEvaluationRequestField = value; }
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class GetIncentiveEvaluationRequest
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public GetIncentiveEvaluationReq GetIncentiveEvaluationReq;

    public GetIncentiveEvaluationRequest()
    {
    }

    public GetIncentiveEvaluationRequest(CustomSecurityHeaderType RequesterCredentials, GetIncentiveEvaluationReq GetIncentiveEvaluationReq)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.GetIncentiveEvaluationReq = GetIncentiveEvaluationReq;
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class GetIncentiveEvaluationResponse
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Name = "GetIncentiveEvaluationResponse", Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public GetIncentiveEvaluationResponseType GetIncentiveEvaluationResponse1;

    public GetIncentiveEvaluationResponse()
    {
    }

    public GetIncentiveEvaluationResponse(CustomSecurityHeaderType RequesterCredentials, GetIncentiveEvaluationResponseType GetIncentiveEvaluationResponse1)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.GetIncentiveEvaluationResponse1 = GetIncentiveEvaluationResponse1;
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "urn:ebay:api:PayPalAPI")]
public class SetExpressCheckoutReq
{
    private SetExpressCheckoutRequestType setExpressCheckoutRequestField;

    [XmlElement(Order = 0)]
    public SetExpressCheckoutRequestType SetExpressCheckoutRequest
    {
        get { return this.setExpressCheckoutRequestField; }
        set { this.setExpressCheckoutRequestField = value; }
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class SetExpressCheckoutRequest
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public SetExpressCheckoutReq SetExpressCheckoutReq;

    public SetExpressCheckoutRequest()
    {
    }

    public SetExpressCheckoutRequest(CustomSecurityHeaderType RequesterCredentials, SetExpressCheckoutReq SetExpressCheckoutReq)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.SetExpressCheckoutReq = SetExpressCheckoutReq;
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class SetExpressCheckoutResponse
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Name = "SetExpressCheckoutResponse", Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public SetExpressCheckoutResponseType SetExpressCheckoutResponse1;

    public SetExpressCheckoutResponse()
    {
    }

    public SetExpressCheckoutResponse(CustomSecurityHeaderType RequesterCredentials, SetExpressCheckoutResponseType SetExpressCheckoutResponse1)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.SetExpressCheckoutResponse1 = SetExpressCheckoutResponse1;
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "urn:ebay:api:PayPalAPI")]
public class ExecuteCheckoutOperationsReq
{
    private ExecuteCheckoutOperationsRequestType executeCheckoutOperationsRequestField;

    [XmlElement(Order = 0)]
    public ExecuteCheckoutOperationsRequestType ExecuteCheckoutOperationsRequest
    {
        get { return this.executeCheckoutOperationsRequestField; }
        set { this.executeCheckoutOperationsRequestField = value; }
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class ExecuteCheckoutOperationsRequest
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public ExecuteCheckoutOperationsReq ExecuteCheckoutOperationsReq;

    public ExecuteCheckoutOperationsRequest()
    {
    }

    public ExecuteCheckoutOperationsRequest(CustomSecurityHeaderType RequesterCredentials, ExecuteCheckoutOperationsReq ExecuteCheckoutOperationsReq)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.ExecuteCheckoutOperationsReq = ExecuteCheckoutOperationsReq;
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class ExecuteCheckoutOperationsResponse
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Name = "ExecuteCheckoutOperationsResponse", Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public ExecuteCheckoutOperationsResponseType ExecuteCheckoutOperationsResponse1;

    public ExecuteCheckoutOperationsResponse()
    {
    }

    public ExecuteCheckoutOperationsResponse(CustomSecurityHeaderType RequesterCredentials, ExecuteCheckoutOperationsResponseType ExecuteCheckoutOperationsResponse1)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.ExecuteCheckoutOperationsResponse1 = ExecuteCheckoutOperationsResponse1;
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "urn:ebay:api:PayPalAPI")]
public class GetExpressCheckoutDetailsReq
{
    private GetExpressCheckoutDetailsRequestType getExpressCheckoutDetailsRequestField;

    [XmlElement(Order = 0)]
    public GetExpressCheckoutDetailsRequestType GetExpressCheckoutDetailsRequest
    {
        get { return this.getExpressCheckoutDetailsRequestField; }
        set { this.getExpressCheckoutDetailsRequestField = value; }
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class GetExpressCheckoutDetailsRequest
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public GetExpressCheckoutDetailsReq GetExpressCheckoutDetailsReq;

    public GetExpressCheckoutDetailsRequest()
    {
    }

    public GetExpressCheckoutDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetExpressCheckoutDetailsReq GetExpressCheckoutDetailsReq)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.GetExpressCheckoutDetailsReq = GetExpressCheckoutDetailsReq;
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class GetExpressCheckoutDetailsResponse
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Name = "GetExpressCheckoutDetailsResponse", Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public GetExpressCheckoutDetailsResponseType GetExpressCheckoutDetailsResponse1;

    public GetExpressCheckoutDetailsResponse()
    {
    }

    public GetExpressCheckoutDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetExpressCheckoutDetailsResponseType GetExpressCheckoutDetailsResponse1)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.GetExpressCheckoutDetailsResponse1 = GetExpressCheckoutDetailsResponse1;
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "urn:ebay:api:PayPalAPI")]
public class DoDirectPaymentReq
{
    private DoDirectPaymentRequestType doDirectPaymentRequestField;

    [XmlElement(Order = 0)]
    public DoDirectPaymentRequestType DoDirectPaymentRequest
    {
        get { return this.doDirectPaymentRequestField; }
        set { this.doDirectPaymentRequestField = value; }
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class DoDirectPaymentRequest
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public DoDirectPaymentReq DoDirectPaymentReq;

    public DoDirectPaymentRequest()
    {
    }

    public DoDirectPaymentRequest(CustomSecurityHeaderType RequesterCredentials, DoDirectPaymentReq DoDirectPaymentReq)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.DoDirectPaymentReq = DoDirectPaymentReq;
    }
}

[DebuggerStepThrough]
[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[EditorBrowsable(EditorBrowsableState.Advanced)]
[MessageContract(IsWrapped = false)]
public class DoDirectPaymentResponse
{
    [MessageHeader(Namespace = "urn:ebay:api:PayPalAPI")]
    public CustomSecurityHeaderType RequesterCredentials;

    [MessageBodyMember(Name = "DoDirectPaymentResponse", Namespace = "urn:ebay:api:PayPalAPI", Order = 0)]
    public DoDirectPaymentResponseType DoDirectPaymentResponse1;

    public DoDirectPaymentResponse()
    {
    }

    public DoDirectPaymentResponse(CustomSecurityHeaderType RequesterCredentials, DoDirectPaymentResponseType DoDirectPaymentResponse1)
    {
        this.RequesterCredentials = RequesterCredentials;
        this.DoDirectPaymentResponse1 = DoDirectPaymentResponse1;
    }
}

[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[DebuggerStepThrough]
[XmlType(AnonymousType = true, Namespace = "urn:ebay:api:PayPalAPI")]
public class ManagePendingTransactionStatusReq
{
    private ManagePendingTransactionStatusRequestType managePendingTransactionStatusRequestField;

    [XmlElement(Order = 0)]
    public ManagePendingTransactionStatusRequestType ManagePendingTransactionStatusRequest
    {
        get { return this.managePendingTransactionStatusRequestField; }
        set { this.managePendingTransactionStatusRequestField = value; }
    }
}
