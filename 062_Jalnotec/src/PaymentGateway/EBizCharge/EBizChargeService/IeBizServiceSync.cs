// The eBizCharge service's operations in their synchronous form, the channel of 052's
// IeBizServiceClient (written from IeBizService): Mono's WCF names a task operation after its method,
// "...Async", and so sends and reads other elements than the service's. The extensions give the
// client the task forms it calls.
namespace Jalnotec.PaymentGateway.EBizCharge.EBizChargeService
{
    using System.Threading.Tasks;

    /// <summary>
    /// The contract name and namespace are set explicitly, so this interface presents as
    /// IeBizService whatever its C# name. No operation below sets a Name, so each method name is
    /// its operation name. The request's parameters are wrapped in an element of that name, each
    /// parameter under its own name, and the reply is read from that name plus Response. Renaming a
    /// method or a parameter therefore changes the XML sent. Each Action is the operation's fixed
    /// action URI, and SupportFaults has XmlSerializer read declared faults.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://eBizCharge.ServiceModel.SOAP", Name = "IeBizService")]
    public interface IeBizServiceSync
    {
        /// <summary>
        /// Parameters are written in declaration order, so customerInternalId goes before
        /// customerId here, the reverse of UpdateCustomer; the reply body is read into a Customer
        /// array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchCustomers", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchCustomersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Customer[] SearchCustomers(SecurityToken securityToken, string customerInternalId, string customerId, int start, int limit, string sort);

        /// <summary>
        /// The three bools are value types, so each is always written as true or false. start and
        /// limit are ints here, while SearchTransactions takes them as strings.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchCustomerList", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchCustomerListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CustomerListSearchResult SearchCustomerList(SecurityToken securityToken, SearchFilter[] filters, int start, int limit, string sort, bool includeCustomerToken, bool includePaymentMethodProfiles, bool countOnly);

        /// <summary>
        /// Only the token and one Customer are sent; the Customer is serialized whole into the
        /// body, and the reply is read into a CustomerResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddCustomer", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddCustomerResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CustomerResponse AddCustomer(SecurityToken securityToken, Customer customer);

        /// <summary>
        /// After the Customer come customerId and then customerInternalId, each as a separate body
        /// element named after its parameter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateCustomer", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateCustomerResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CustomerResponse UpdateCustomer(SecurityToken securityToken, Customer customer, string customerId, string customerInternalId);

        /// <summary>
        /// Returns a single Customer read from the GetCustomerResponse wrapper. Both identifiers
        /// are always passed, customerId first.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetCustomer", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetCustomerResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Customer GetCustomer(SecurityToken securityToken, string customerId, string customerInternalId);

        /// <summary>
        /// GW is part of the operation name and so of the wrapper element; import is a bool and is
        /// always written.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetGWCustomer", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetGWCustomerResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Customer GetGWCustomer(SecurityToken securityToken, string customerId, string customerToken, bool import);

        /// <summary>
        /// The parameter is spelled subcustomer in lower case, and that spelling becomes the
        /// element name, unlike subCustomer in UpdateSubCustomer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddSubCustomer", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddSubCustomerResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SubCustomerResponse AddSubCustomer(SecurityToken securityToken, SubCustomer subcustomer);

        /// <summary>
        /// Sends the SubCustomer, then three identifiers in the order customerId, subCustomerId,
        /// subCustomerInternalId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateSubCustomer", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateSubCustomerResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SubCustomerResponse UpdateSubCustomer(SecurityToken securityToken, SubCustomer subCustomer, string customerId, string subCustomerId, string subCustomerInternalId);

        /// <summary>
        /// Takes the same three identifiers as UpdateSubCustomer, in the same order, without a
        /// SubCustomer body; the reply is one SubCustomer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetSubCustomer", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetSubCustomerResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SubCustomer GetSubCustomer(SecurityToken securityToken, string customerId, string subCustomerId, string subCustomerInternalId);

        /// <summary>
        /// Sends the token and one Invoice; the result is an InvoiceResponse, not the Invoice
        /// itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddInvoice", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddInvoiceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InvoiceResponse AddInvoice(SecurityToken securityToken, Invoice invoice);

        /// <summary>
        /// Four identifiers follow the Invoice, each its own element: customerId, subCustomerId,
        /// invoiceNumber and invoiceInternalId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateInvoice", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateInvoiceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InvoiceResponse UpdateInvoice(SecurityToken securityToken, Invoice invoice, string customerId, string subCustomerId, string invoiceNumber, string invoiceInternalId);

        /// <summary>
        /// The token parameter is named securityTokenCustomer, so its body element carries that
        /// name rather than securityToken as in most operations here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetInvoice", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetInvoiceResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Invoice GetInvoice(SecurityToken securityTokenCustomer, string customerId, string subCustomerId, string invoiceNumber, string invoiceInternalId);

        /// <summary>
        /// Also sends the token as securityTokenCustomer. includeItems, start and limit are value
        /// types and always written; filters goes as SearchFilter elements.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchInvoices", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchInvoicesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Invoice[] SearchInvoices(SecurityToken securityTokenCustomer, string customerId, string subCustomerId, string invoiceNumber, string invoiceInternalId, SearchFilter[] filters, int start, int limit, string sort, bool includeItems);

        /// <summary>
        /// XmlSerializer writes each DateTime as xs:dateTime, and its Kind decides whether an
        /// offset, a trailing Z, or neither appears, so callers should set Kind on purpose.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetPayments", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetPaymentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Payment[] GetPayments(SecurityToken securityToken, string customerId, string customerInternalId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort);

        /// <summary>
        /// Takes the same customer ids and date range as GetPayments but no paging or sort, and
        /// returns a bare int read from the response wrapper.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetPaymentsCount", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetPaymentsCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetPaymentsCount(SecurityToken securityToken, string customerId, string customerInternalId, System.DateTime fromDateTime, System.DateTime toDateTime);

        /// <summary>
        /// Takes the customer pair, the invoice pair, the date range, then paging and sort: ten
        /// parameters, all written in this order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetInvoicePayments", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetInvoicePaymentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Payment[] GetInvoicePayments(SecurityToken securityToken, string customerId, string customerInternalId, string invoiceNumber, string invoiceInternalId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort);

        /// <summary>
        /// Returns a plain string read from the reply; the EPaymentForm is serialized whole into
        /// the request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetPaymentFormURL", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetPaymentFormURLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetPaymentFormURL(SecurityToken securityToken, EPaymentForm ePaymentForm);

        /// <summary>
        /// The parameter is named ePaymentForm although its type is EbizWebForm, so the element
        /// sent is named ePaymentForm.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetEbizWebFormURL", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetEbizWebFormURLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetEbizWebFormURL(SecurityToken securityToken, EbizWebForm ePaymentForm);

        /// <summary>
        /// Sends the token and one PaymentRequest; the reply is a PaymentResponse, the type several
        /// Mark and Delete operations below also return.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddPayment", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddPaymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PaymentResponse AddPayment(SecurityToken securityToken, PaymentRequest payment);

        /// <summary>
        /// Uses its own request and response types, InvoicePaymentRequest and
        /// InvoicePaymentResponse, not those of AddPayment.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddInvoicePayment", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddInvoicePaymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InvoicePaymentResponse AddInvoicePayment(SecurityToken securityToken, InvoicePaymentRequest payment);

        /// <summary>
        /// Sends invoiceNumber before paymentInternalId. Both are strings, so swapping them still
        /// compiles and is caught only by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkPaymentAsApplied", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkPaymentAsAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PaymentResponse MarkPaymentAsApplied(SecurityToken securityToken, string invoiceNumber, string paymentInternalId);

        /// <summary>
        /// Looks up by one refNum string; the reply can still hold several Payment entries, so it
        /// is an array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetPaymentsByGatewayRefNum", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetPaymentsByGatewayRefNumResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Payment[] GetPaymentsByGatewayRefNum(SecurityToken securityToken, string refNum);

        /// <summary>
        /// Sends itemInternalId before itemId, the same order as UpdateItem, then filters, paging
        /// and sort.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchItems", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchItemsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ItemDetails[] SearchItems(SecurityToken securityToken, string itemInternalId, string itemId, SearchFilter[] filters, int start, int limit, string sort);

        /// <summary>
        /// Sends the token and one ItemDetails; the reply type is ItemDetailsResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddItem", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddItemResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ItemDetailsResponse AddItem(SecurityToken securityToken, ItemDetails itemDetails);

        /// <summary>
        /// Here too itemInternalId precedes itemId, after the ItemDetails body.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateItem", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateItemResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ItemDetailsResponse UpdateItem(SecurityToken securityToken, ItemDetails itemDetails, string itemInternalId, string itemId);

        /// <summary>
        /// Takes only the invoice's internal id and returns the same InvoiceResponse type as
        /// AddInvoice and UpdateInvoice.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkInvoiceAsSynchronized", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkInvoiceAsSynchronizedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InvoiceResponse MarkInvoiceAsSynchronized(SecurityToken securityToken, string invoiceInternalId);

        /// <summary>
        /// Both selectors are strings, templateInternalId then templateName; the reply is an
        /// EmailTemplate array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetEmailTemplates", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetEmailTemplatesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        EmailTemplate[] GetEmailTemplates(SecurityToken securityToken, string templateInternalId, string templateName);

        /// <summary>
        /// Needs nothing but the token and returns one MerchantTransactionData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetMerchantTransactionData", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetMerchantTransactionDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MerchantTransactionData GetMerchantTransactionData(SecurityToken securityToken);

        /// <summary>
        /// Takes no SecurityToken: the sourcekey string is the only body element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetMerchantTransactionDataBySK", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetMerchantTransactionDataBySKResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MerchantTransactionData GetMerchantTransactionDataBySK(string sourcekey);

        /// <summary>
        /// Also takes no SecurityToken; sourcekey is the single body element, and the reply is read
        /// as a plain string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AuthenticateSK", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AuthenticateSKResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string AuthenticateSK(string sourcekey);

        /// <summary>
        /// Takes the customer's internal id and a paymentMethodProfileId along with a
        /// RecurringBilling, and returns a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/ScheduleRecurringPayment", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/ScheduleRecurringPaymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ScheduleRecurringPayment(SecurityToken securityToken, string customerInternalId, string paymentMethodProfileId, RecurringBilling recurringBilling);

        /// <summary>
        /// Unlike the rest, it takes one request object and returns
        /// ModifyScheduledRecurringPaymentStatusResponse1, so what is sent is whatever that request
        /// type holds, not a token plus separate values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/ModifyScheduledRecurringPaymentStatus", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/ModifyScheduledRecurringPaymentStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ModifyScheduledRecurringPaymentStatusResponse1 ModifyScheduledRecurringPaymentStatus(ModifyScheduledRecurringPaymentStatusRequest request);

        /// <summary>
        /// Sends scheduledPaymentInternalId and then paymentMethodProfileId; both are strings, so
        /// their order is not checked by the compiler.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/ModifyScheduledRecurringPayment_PaymentMethodProfile", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/ModifyScheduledRecurringPayment_PaymentMethodProfileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ModifyScheduledRecurringPaymentResponse ModifyScheduledRecurringPayment_PaymentMethodProfile(SecurityToken securityToken, string scheduledPaymentInternalId, string paymentMethodProfileId);

        /// <summary>
        /// Sends the same internal id as the operation above, with a RecurringBilling in place of
        /// the profile id; both share the ModifyScheduledRecurringPaymentResponse reply type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/ModifyScheduledRecurringPayment_RecurringBilling", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/ModifyScheduledRecurringPayment_RecurringBillingResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ModifyScheduledRecurringPaymentResponse ModifyScheduledRecurringPayment_RecurringBilling(SecurityToken securityToken, string scheduledPaymentInternalId, RecurringBilling recurringBilling);

        /// <summary>
        /// The order is customerInternalId then customerId, as in SearchCustomers; the reply is a
        /// RecurringBillingDetails array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchScheduledRecurringPayments", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchScheduledRecurringPaymentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RecurringBillingDetails[] SearchScheduledRecurringPayments(SecurityToken securityToken, string customerInternalId, string customerId, int start, int limit, string sort);

        /// <summary>
        /// The order here is scheduledPaymentInternalId, customerId, customerInternalId, which puts
        /// customerId before the internal id, unlike SearchScheduledRecurringPayments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchRecurringPayments", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchRecurringPaymentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Payment[] SearchRecurringPayments(SecurityToken securityToken, string scheduledPaymentInternalId, string customerId, string customerInternalId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort);

        /// <summary>
        /// Same parameters and reply type as MarkPaymentAsApplied but a separate action, so picking
        /// one method over the other changes which operation the service runs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkRecurringPaymentAsApplied", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkRecurringPaymentAsAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PaymentResponse MarkRecurringPaymentAsApplied(SecurityToken securityToken, string invoiceNumber, string paymentInternalId);

        /// <summary>
        /// Filters by customerId and a date range only; no customer internal id is sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchPaymentFormPendingPayments", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchPaymentFormPendingPaymentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Payment[] SearchPaymentFormPendingPayments(SecurityToken securityToken, string customerId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort);

        /// <summary>
        /// Same signature as SearchPaymentFormPendingPayments; only the action and wrapper name
        /// differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchPaymentFormReceivedPayments", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchPaymentFormReceivedPaymentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Payment[] SearchPaymentFormReceivedPayments(SecurityToken securityToken, string customerId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort);

        /// <summary>
        /// The date parameters are named fromPaymentRequestDateTime and toPaymentRequestDateTime,
        /// which become the element names; unlike the payment-form searches, it also takes filters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchEbizWebFormPendingPayments", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchEbizWebFormPendingPaymentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Payment[] SearchEbizWebFormPendingPayments(SecurityToken securityToken, string customerId, System.DateTime fromPaymentRequestDateTime, System.DateTime toPaymentRequestDateTime, SearchFilter[] filters, int start, int limit, string sort);

        /// <summary>
        /// Shares the signature of the pending variant above; only the action and wrapper element
        /// differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchEbizWebFormReceivedPayments", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchEbizWebFormReceivedPaymentsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Payment[] SearchEbizWebFormReceivedPayments(SecurityToken securityToken, string customerId, System.DateTime fromPaymentRequestDateTime, System.DateTime toPaymentRequestDateTime, SearchFilter[] filters, int start, int limit, string sort);

        /// <summary>
        /// Takes one paymentInternalId and returns a string read from the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/ResendPaymentFormEmail", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/ResendPaymentFormEmailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ResendPaymentFormEmail(SecurityToken securityToken, string paymentInternalId);

        /// <summary>
        /// Same shape as ResendPaymentFormEmail, under a different action.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/ResendEbizWebFormEmail", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/ResendEbizWebFormEmailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ResendEbizWebFormEmail(SecurityToken securityToken, string paymentInternalId);

        /// <summary>
        /// Sends only a paymentInternalId and returns a PaymentResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/DeleteEbizWebFormPayment", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/DeleteEbizWebFormPaymentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PaymentResponse DeleteEbizWebFormPayment(SecurityToken securityToken, string paymentInternalId);

        /// <summary>
        /// Same shape as DeleteEbizWebFormPayment, under its own action.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkEbizWebFormPaymentAsApplied", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkEbizWebFormPaymentAsAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PaymentResponse MarkEbizWebFormPaymentAsApplied(SecurityToken securityToken, string paymentInternalId);

        /// <summary>
        /// Takes no SecurityToken: the user id, password and application id go as three body
        /// elements, and the reply becomes a LoginResult.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/Login", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/LoginResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LoginResult Login(string userId, string userPassword, string applicationId);

        /// <summary>
        /// Sends the token and a UserData; the reply type is UserDataResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddUserData", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddUserDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UserDataResponse AddUserData(SecurityToken securityToken, UserData userData);

        /// <summary>
        /// Identifies the user by userInternalId alone.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetUserData", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetUserDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UserData GetUserData(SecurityToken securityToken, string userInternalId);

        /// <summary>
        /// The identifier comes before the data object here, userInternalId then UserData, the
        /// reverse of the Update operations that put the object first.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateUserData", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateUserDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UserDataResponse UpdateUserData(SecurityToken securityToken, string userInternalId, UserData userData);

        /// <summary>
        /// The identifier comes first here as well: merchantInternalId precedes MerchantData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateMerchantData", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateMerchantDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MerchantDataResponse UpdateMerchantData(SecurityToken securityToken, string merchantInternalId, MerchantData merchantData);

        /// <summary>
        /// Reads one MerchantData by merchantInternalId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetMerchantData", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetMerchantDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MerchantData GetMerchantData(SecurityToken securityToken, string merchantInternalId);

        /// <summary>
        /// Sends parentDocumentInternalId, then the Attachment, then parentDocumentType, so the
        /// type string comes last.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UploadAttachment", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UploadAttachmentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadAttachmentResponse UploadAttachment(SecurityToken securityToken, string parentDocumentInternalId, Attachment attachment, string parentDocumentType);

        /// <summary>
        /// The parameter spelled CustomerId with a capital C yields an element with that spelling,
        /// unlike customerId elsewhere; XML names are case-sensitive.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetCustomerToken", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetCustomerTokenResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetCustomerToken(SecurityToken securityToken, string CustomerId, string customerInternalId);

        /// <summary>
        /// Takes the customer's internal id and returns a string, while the other profile
        /// operations name the customer by customerToken.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddCustomerPaymentMethodProfile", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddCustomerPaymentMethodProfileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string AddCustomerPaymentMethodProfile(SecurityToken securityToken, string customerInternalId, PaymentMethodProfile paymentMethodProfile);

        /// <summary>
        /// Names the customer by customerToken and returns a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateCustomerPaymentMethodProfile", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateCustomerPaymentMethodProfileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool UpdateCustomerPaymentMethodProfile(SecurityToken securityToken, string customerToken, PaymentMethodProfile paymentMethodProfile);

        /// <summary>
        /// Sends customerToken then paymentMethodId and returns a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/DeleteCustomerPaymentMethodProfile", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/DeleteCustomerPaymentMethodProfileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool DeleteCustomerPaymentMethodProfile(SecurityToken securityToken, string customerToken, string paymentMethodId);

        /// <summary>
        /// Returns every profile for the customerToken as an array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetCustomerPaymentMethodProfiles", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetCustomerPaymentMethodProfilesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PaymentMethodProfile[] GetCustomerPaymentMethodProfiles(SecurityToken securityToken, string customerToken);

        /// <summary>
        /// Singular form of the operation above, narrowed by paymentMethodId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetCustomerPaymentMethodProfile", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetCustomerPaymentMethodProfileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PaymentMethodProfile GetCustomerPaymentMethodProfile(SecurityToken securityToken, string customerToken, string paymentMethodId);

        /// <summary>
        /// Same parameters as DeleteCustomerPaymentMethodProfile; only the action and operation
        /// name tell them apart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SetDefaultCustomerPaymentMethodProfile", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SetDefaultCustomerPaymentMethodProfileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool SetDefaultCustomerPaymentMethodProfile(SecurityToken securityToken, string customerToken, string paymentMethodId);

        /// <summary>
        /// The lower-case method name is the operation name and so the request wrapper element; the
        /// TransactionRequestObject is sent under the parameter name tran.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/runTransaction", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/runTransactionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TransactionResponse runTransaction(SecurityToken securityToken, TransactionRequestObject tran);

        /// <summary>
        /// Sends custNum and paymentMethodID, with ID in capitals as the element name, then a
        /// CustomerTransactionRequest as tran.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/runCustomerTransaction", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/runCustomerTransactionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TransactionResponse runCustomerTransaction(SecurityToken securityToken, string custNum, string paymentMethodID, CustomerTransactionRequest tran);

        /// <summary>
        /// Fetches one TransactionObject by transactionRefNum.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetTransactionDetails", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetTransactionDetailsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TransactionObject GetTransactionDetails(SecurityToken securityToken, string transactionRefNum);

        /// <summary>
        /// Selects receipts by a receiptType string and returns a Receipt array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetReceiptsList", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetReceiptsListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Receipt[] GetReceiptsList(SecurityToken securityToken, string receiptType);

        /// <summary>
        /// Sends four strings after the token, in this order: transactionRefNum, receiptRefNum,
        /// receiptName, emailAddress.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/EmailReceipt", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/EmailReceiptResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        EmailReceiptResponse EmailReceipt(SecurityToken securityToken, string transactionRefNum, string receiptRefNum, string receiptName, string emailAddress);

        /// <summary>
        /// Uses the same first three strings as EmailReceipt with contentType last, and returns a
        /// string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/RenderReceipt", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/RenderReceiptResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string RenderReceipt(SecurityToken securityToken, string transactionRefNum, string receiptRefNum, string receiptName, string contentType);

        /// <summary>
        /// matchAll and countOnly are bools. start and limit are strings here, so they go out as
        /// the caller's text and are not checked as numbers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchTransactions", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchTransactionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TransactionSearchResult SearchTransactions(SecurityToken securityToken, SearchFilter[] filters, bool matchAll, bool countOnly, string start, string limit, string sort);

        /// <summary>
        /// Same parameter list as SearchTransactions, replying with a BatchSearchResult.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchBatches", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchBatchesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BatchSearchResult SearchBatches(SecurityToken securityToken, SearchFilter[] filters, bool matchAll, bool countOnly, string start, string limit, string sort);

        /// <summary>
        /// Takes one batchId and returns a BatchStatus.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetBatchStatus", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetBatchStatusResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BatchStatus GetBatchStatus(SecurityToken securityToken, string batchId);

        /// <summary>
        /// Takes the same inputs as GetBatchStatus; the reply is a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/CloseBatch", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/CloseBatchResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool CloseBatch(SecurityToken securityToken, string batchId);

        /// <summary>
        /// Returns the batch's entries as a TransactionObject array.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetBatchTransactions", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetBatchTransactionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TransactionObject[] GetBatchTransactions(SecurityToken securityToken, string batchId);

        /// <summary>
        /// The payload goes as base64String, a plain string, along with applicationId and
        /// lookupKey.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddApplicationData", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddApplicationDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApplicationDataResponse AddApplicationData(SecurityToken securityToken, string applicationId, string lookupKey, string base64String);

        /// <summary>
        /// Takes no SecurityToken: applicationId, lookupKey and applicationDataInternalId are the
        /// whole request.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetApplicationData", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetApplicationDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApplicationData GetApplicationData(string applicationId, string lookupKey, string applicationDataInternalId);

        /// <summary>
        /// Also takes no SecurityToken; the ApplicationData object comes last, after the three
        /// identifiers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateApplicationData", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateApplicationDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApplicationDataResponse UpdateApplicationData(string applicationId, string lookupKey, string applicationDataInternalId, ApplicationData applicationData);

        /// <summary>
        /// Sends the token and one SalesOrder; the reply is a SalesOrderResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddSalesOrder", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddSalesOrderResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SalesOrderResponse AddSalesOrder(SecurityToken securityToken, SalesOrder salesOrder);

        /// <summary>
        /// Follows UpdateInvoice: the SalesOrder, then customerId, subCustomerId, salesOrderNumber
        /// and salesOrderInternalId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateSalesOrder", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateSalesOrderResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SalesOrderResponse UpdateSalesOrder(SecurityToken securityToken, SalesOrder salesOrder, string customerId, string subCustomerId, string salesOrderNumber, string salesOrderInternalId);

        /// <summary>
        /// Uses the same four identifiers as UpdateSalesOrder, in the same order, and returns one
        /// SalesOrder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetSalesOrder", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetSalesOrderResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SalesOrder GetSalesOrder(SecurityToken securityToken, string customerId, string subCustomerId, string salesOrderNumber, string salesOrderInternalId);

        /// <summary>
        /// Follows SearchInvoices but passes the token as securityToken; includeItems is always
        /// written.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchSalesOrders", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchSalesOrdersResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SalesOrder[] SearchSalesOrders(SecurityToken securityToken, string customerId, string subCustomerId, string salesOrderNumber, string salesOrderInternalId, SearchFilter[] filters, int start, int limit, string sort, bool includeItems);

        /// <summary>
        /// Takes only salesOrderInternalId and returns the same SalesOrderResponse type as
        /// AddSalesOrder.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkSalesOrderAsSynchronized", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkSalesOrderAsSynchronizedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SalesOrderResponse MarkSalesOrderAsSynchronized(SecurityToken securityToken, string salesOrderInternalId);

        /// <summary>
        /// Sends the token and one SalesRep; the reply is a SalesRepResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddSalesRep", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddSalesRepResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SalesRepResponse AddSalesRep(SecurityToken securityToken, SalesRep salesRep);

        /// <summary>
        /// Sends salesRepId before salesRepInternalId, while SearchSalesReps takes them the other
        /// way round.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateSalesRep", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateSalesRepResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SalesRepResponse UpdateSalesRep(SecurityToken securityToken, SalesRep salesRep, string salesRepId, string salesRepInternalId);

        /// <summary>
        /// Uses the same order as UpdateSalesRep: salesRepId, then salesRepInternalId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetSalesRep", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetSalesRepResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SalesRep GetSalesRep(SecurityToken securityToken, string salesRepId, string salesRepInternalId);

        /// <summary>
        /// The order is salesRepInternalId then salesRepId, reversed from UpdateSalesRep and
        /// GetSalesRep.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchSalesReps", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchSalesRepsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SalesRep[] SearchSalesReps(SecurityToken securityToken, string salesRepInternalId, string salesRepId, SearchFilter[] filters, int start, int limit, string sort);

        /// <summary>
        /// Sends the token and one Terms object; the reply is a TermsResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddTerms", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddTermsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TermsResponse AddTerms(SecurityToken securityToken, Terms terms);

        /// <summary>
        /// termsId comes before termsInternalId here, after the Terms body.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateTerms", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/UpdateTermsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        TermsResponse UpdateTerms(SecurityToken securityToken, Terms terms, string termsId, string termsInternalId);

        /// <summary>
        /// Uses the same id order as UpdateTerms: termsId, then termsInternalId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetTerms", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetTermsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Terms GetTerms(SecurityToken securityToken, string termsId, string termsInternalId);

        /// <summary>
        /// Reverses the id order, termsInternalId first, and takes no filters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchTerms", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchTermsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Terms[] SearchTerms(SecurityToken securityToken, string termsInternalId, string termsId, int start, int limit, string sort);

        /// <summary>
        /// Sends the token and an ApplicationTransactionRequest; the reply is an
        /// ApplicationTransactionResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddApplicationTransaction", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/AddApplicationTransactionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApplicationTransactionResponse AddApplicationTransaction(SecurityToken securityToken, ApplicationTransactionRequest applicationTransactionRequest);

        /// <summary>
        /// countOnly precedes start and limit, which are ints here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchApplicationTransactions", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/SearchApplicationTransactionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApplicationTransactionSearchResult SearchApplicationTransactions(SecurityToken securityToken, SearchFilter[] filters, bool countOnly, int start, int limit, string sort);

        /// <summary>
        /// Takes one applicationTransactionInternalId and returns the same response type as
        /// AddApplicationTransaction.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkApplicationTransactionAsApplied", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/MarkApplicationTransactionAsAppliedResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApplicationTransactionResponse MarkApplicationTransactionAsApplied(SecurityToken securityToken, string applicationTransactionInternalId);

        /// <summary>
        /// Sends cardBIN, customerInternalId and paymentMethodId in that order, and reads a
        /// GlobalBINData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetCardInfo", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetCardInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GlobalBINData GetCardInfo(SecurityToken securityToken, string cardBIN, string customerInternalId, string paymentMethodId);

        /// <summary>
        /// Sends one zipCode string and reads a ZipCodeData.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetZipCodeInfo", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetZipCodeInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ZipCodeData GetZipCodeInfo(SecurityToken securityToken, string zipCode);

        /// <summary>
        /// Sends filters and three strings, reportId, reportName and reportFormat, and returns a
        /// GetReportDataResponse.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetReportData", ReplyAction="http://eBizCharge.ServiceModel.SOAP/IeBizService/GetReportDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetReportDataResponse GetReportData(SecurityToken securityToken, SearchFilter[] filters, string reportId, string reportName, string reportFormat);
    }

    /// <summary>
    /// Each method runs one blocking channel call on a thread-pool thread through Task.Run and
    /// returns that task. Faults, communication errors, and a NullReferenceException when channel
    /// is null are not thrown at the call site but are stored in the task and rethrown on await.
    /// The lambda captures the arguments, and the objects they refer to are serialized only when
    /// the pool thread runs, so they must not change until the task completes. None takes a
    /// CancellationToken.
    /// </summary>
    public static class IeBizServiceSyncExtensions
    {
        /// <summary>
        /// Forwards its arguments unchanged and in the same order, so customerInternalId still
        /// comes before customerId.
        /// </summary>
        public static Task<Customer[]> SearchCustomersAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerInternalId, string customerId, int start, int limit, string sort) => Task.Run(() => channel.SearchCustomers(securityToken, customerInternalId, customerId, start, limit, sort));

        /// <summary>
        /// The bool flags are copied into the closure at this call; the filters array is read only
        /// when the call serializes.
        /// </summary>
        public static Task<CustomerListSearchResult> SearchCustomerListAsync(this IeBizServiceSync channel, SecurityToken securityToken, SearchFilter[] filters, int start, int limit, string sort, bool includeCustomerToken, bool includePaymentMethodProfiles, bool countOnly) => Task.Run(() => channel.SearchCustomerList(securityToken, filters, start, limit, sort, includeCustomerToken, includePaymentMethodProfiles, countOnly));

        /// <summary>
        /// The Customer is serialized on the pool thread, so changes made to it after this call may
        /// be what gets sent.
        /// </summary>
        public static Task<CustomerResponse> AddCustomerAsync(this IeBizServiceSync channel, SecurityToken securityToken, Customer customer) => Task.Run(() => channel.AddCustomer(securityToken, customer));

        /// <summary>
        /// Passes customerId then customerInternalId, the reverse of SearchCustomersAsync; swapping
        /// the two strings compiles but sends the wrong ids.
        /// </summary>
        public static Task<CustomerResponse> UpdateCustomerAsync(this IeBizServiceSync channel, SecurityToken securityToken, Customer customer, string customerId, string customerInternalId) => Task.Run(() => channel.UpdateCustomer(securityToken, customer, customerId, customerInternalId));

        /// <summary>
        /// Awaiting yields the Customer read from the reply; a fault from the service is rethrown
        /// at the await.
        /// </summary>
        public static Task<Customer> GetCustomerAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, string customerInternalId) => Task.Run(() => channel.GetCustomer(securityToken, customerId, customerInternalId));

        /// <summary>
        /// import is copied at call time; the task holds a pool thread until the reply arrives.
        /// </summary>
        public static Task<Customer> GetGWCustomerAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, string customerToken, bool import) => Task.Run(() => channel.GetGWCustomer(securityToken, customerId, customerToken, import));

        /// <summary>
        /// Forwards subcustomer to AddSubCustomer, where that lower-case name becomes the element
        /// name.
        /// </summary>
        public static Task<SubCustomerResponse> AddSubCustomerAsync(this IeBizServiceSync channel, SecurityToken securityToken, SubCustomer subcustomer) => Task.Run(() => channel.AddSubCustomer(securityToken, subcustomer));

        /// <summary>
        /// Passes the three sub-customer identifiers in the order the operation lists them.
        /// </summary>
        public static Task<SubCustomerResponse> UpdateSubCustomerAsync(this IeBizServiceSync channel, SecurityToken securityToken, SubCustomer subCustomer, string customerId, string subCustomerId, string subCustomerInternalId) => Task.Run(() => channel.UpdateSubCustomer(securityToken, subCustomer, customerId, subCustomerId, subCustomerInternalId));

        /// <summary>
        /// The task completes with the SubCustomer once the channel call returns.
        /// </summary>
        public static Task<SubCustomer> GetSubCustomerAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, string subCustomerId, string subCustomerInternalId) => Task.Run(() => channel.GetSubCustomer(securityToken, customerId, subCustomerId, subCustomerInternalId));

        /// <summary>
        /// Blocks one pool thread for the whole AddInvoice call; many concurrent calls take as many
        /// threads.
        /// </summary>
        public static Task<InvoiceResponse> AddInvoiceAsync(this IeBizServiceSync channel, SecurityToken securityToken, Invoice invoice) => Task.Run(() => channel.AddInvoice(securityToken, invoice));

        /// <summary>
        /// Forwards the Invoice and its four identifiers in the same order as UpdateInvoice.
        /// </summary>
        public static Task<InvoiceResponse> UpdateInvoiceAsync(this IeBizServiceSync channel, SecurityToken securityToken, Invoice invoice, string customerId, string subCustomerId, string invoiceNumber, string invoiceInternalId) => Task.Run(() => channel.UpdateInvoice(securityToken, invoice, customerId, subCustomerId, invoiceNumber, invoiceInternalId));

        /// <summary>
        /// Keeps the operation's securityTokenCustomer name, though the value is an ordinary
        /// SecurityToken.
        /// </summary>
        public static Task<Invoice> GetInvoiceAsync(this IeBizServiceSync channel, SecurityToken securityTokenCustomer, string customerId, string subCustomerId, string invoiceNumber, string invoiceInternalId) => Task.Run(() => channel.GetInvoice(securityTokenCustomer, customerId, subCustomerId, invoiceNumber, invoiceInternalId));

        /// <summary>
        /// All ten arguments go into one closure; the filters array must stay unchanged until the
        /// task finishes.
        /// </summary>
        public static Task<Invoice[]> SearchInvoicesAsync(this IeBizServiceSync channel, SecurityToken securityTokenCustomer, string customerId, string subCustomerId, string invoiceNumber, string invoiceInternalId, SearchFilter[] filters, int start, int limit, string sort, bool includeItems) => Task.Run(() => channel.SearchInvoices(securityTokenCustomer, customerId, subCustomerId, invoiceNumber, invoiceInternalId, filters, start, limit, sort, includeItems));

        /// <summary>
        /// The DateTime values are copied at call time, so the Kind they have then decides what the
        /// operation writes.
        /// </summary>
        public static Task<Payment[]> GetPaymentsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, string customerInternalId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort) => Task.Run(() => channel.GetPayments(securityToken, customerId, customerInternalId, fromDateTime, toDateTime, start, limit, sort));

        /// <summary>
        /// Wraps the int result in a Task&lt;int&gt;; a failed call gives a faulted task, not a
        /// zero.
        /// </summary>
        public static Task<int> GetPaymentsCountAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, string customerInternalId, System.DateTime fromDateTime, System.DateTime toDateTime) => Task.Run(() => channel.GetPaymentsCount(securityToken, customerId, customerInternalId, fromDateTime, toDateTime));

        /// <summary>
        /// Forwards the customer and invoice identifiers, the date range and the paging in order.
        /// </summary>
        public static Task<Payment[]> GetInvoicePaymentsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, string customerInternalId, string invoiceNumber, string invoiceInternalId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort) => Task.Run(() => channel.GetInvoicePayments(securityToken, customerId, customerInternalId, invoiceNumber, invoiceInternalId, fromDateTime, toDateTime, start, limit, sort));

        /// <summary>
        /// Resolves to the string the operation reads from its reply.
        /// </summary>
        public static Task<string> GetPaymentFormURLAsync(this IeBizServiceSync channel, SecurityToken securityToken, EPaymentForm ePaymentForm) => Task.Run(() => channel.GetPaymentFormURL(securityToken, ePaymentForm));

        /// <summary>
        /// Passes the EbizWebForm under the name ePaymentForm, matching the operation's parameter.
        /// </summary>
        public static Task<string> GetEbizWebFormURLAsync(this IeBizServiceSync channel, SecurityToken securityToken, EbizWebForm ePaymentForm) => Task.Run(() => channel.GetEbizWebFormURL(securityToken, ePaymentForm));

        /// <summary>
        /// The PaymentRequest is read when the call serializes on the pool thread, not at this
        /// call.
        /// </summary>
        public static Task<PaymentResponse> AddPaymentAsync(this IeBizServiceSync channel, SecurityToken securityToken, PaymentRequest payment) => Task.Run(() => channel.AddPayment(securityToken, payment));

        /// <summary>
        /// The task carries the InvoicePaymentResponse that AddInvoicePayment reads.
        /// </summary>
        public static Task<InvoicePaymentResponse> AddInvoicePaymentAsync(this IeBizServiceSync channel, SecurityToken securityToken, InvoicePaymentRequest payment) => Task.Run(() => channel.AddInvoicePayment(securityToken, payment));

        /// <summary>
        /// invoiceNumber, then paymentInternalId; both are strings, so the compiler does not check
        /// their order.
        /// </summary>
        public static Task<PaymentResponse> MarkPaymentAsAppliedAsync(this IeBizServiceSync channel, SecurityToken securityToken, string invoiceNumber, string paymentInternalId) => Task.Run(() => channel.MarkPaymentAsApplied(securityToken, invoiceNumber, paymentInternalId));

        /// <summary>
        /// Looks up by a single refNum; the task's array comes straight from the reply.
        /// </summary>
        public static Task<Payment[]> GetPaymentsByGatewayRefNumAsync(this IeBizServiceSync channel, SecurityToken securityToken, string refNum) => Task.Run(() => channel.GetPaymentsByGatewayRefNum(securityToken, refNum));

        /// <summary>
        /// itemInternalId is forwarded before itemId, as SearchItems expects.
        /// </summary>
        public static Task<ItemDetails[]> SearchItemsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string itemInternalId, string itemId, SearchFilter[] filters, int start, int limit, string sort) => Task.Run(() => channel.SearchItems(securityToken, itemInternalId, itemId, filters, start, limit, sort));

        /// <summary>
        /// The ItemDetails object is in use by the pool thread until the task completes.
        /// </summary>
        public static Task<ItemDetailsResponse> AddItemAsync(this IeBizServiceSync channel, SecurityToken securityToken, ItemDetails itemDetails) => Task.Run(() => channel.AddItem(securityToken, itemDetails));

        /// <summary>
        /// Uses the same identifier order as SearchItemsAsync: itemInternalId, then itemId.
        /// </summary>
        public static Task<ItemDetailsResponse> UpdateItemAsync(this IeBizServiceSync channel, SecurityToken securityToken, ItemDetails itemDetails, string itemInternalId, string itemId) => Task.Run(() => channel.UpdateItem(securityToken, itemDetails, itemInternalId, itemId));

        /// <summary>
        /// The internal id is the only identifier sent.
        /// </summary>
        public static Task<InvoiceResponse> MarkInvoiceAsSynchronizedAsync(this IeBizServiceSync channel, SecurityToken securityToken, string invoiceInternalId) => Task.Run(() => channel.MarkInvoiceAsSynchronized(securityToken, invoiceInternalId));

        /// <summary>
        /// Forwards both string selectors unchanged; the task yields the template array.
        /// </summary>
        public static Task<EmailTemplate[]> GetEmailTemplatesAsync(this IeBizServiceSync channel, SecurityToken securityToken, string templateInternalId, string templateName) => Task.Run(() => channel.GetEmailTemplates(securityToken, templateInternalId, templateName));

        /// <summary>
        /// Captures only the token.
        /// </summary>
        public static Task<MerchantTransactionData> GetMerchantTransactionDataAsync(this IeBizServiceSync channel, SecurityToken securityToken) => Task.Run(() => channel.GetMerchantTransactionData(securityToken));

        /// <summary>
        /// Needs no token; the sourcekey string is all that is captured.
        /// </summary>
        public static Task<MerchantTransactionData> GetMerchantTransactionDataBySKAsync(this IeBizServiceSync channel, string sourcekey) => Task.Run(() => channel.GetMerchantTransactionDataBySK(sourcekey));

        /// <summary>
        /// Also takes no token; the task resolves to the string the service returns.
        /// </summary>
        public static Task<string> AuthenticateSKAsync(this IeBizServiceSync channel, string sourcekey) => Task.Run(() => channel.AuthenticateSK(sourcekey));

        /// <summary>
        /// Forwards the RecurringBilling object, which is serialized only when the pool thread
        /// runs.
        /// </summary>
        public static Task<string> ScheduleRecurringPaymentAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerInternalId, string paymentMethodProfileId, RecurringBilling recurringBilling) => Task.Run(() => channel.ScheduleRecurringPayment(securityToken, customerInternalId, paymentMethodProfileId, recurringBilling));

        /// <summary>
        /// Passes the single request object straight through; the result keeps the Response1 type
        /// name.
        /// </summary>
        public static Task<ModifyScheduledRecurringPaymentStatusResponse1> ModifyScheduledRecurringPaymentStatusAsync(this IeBizServiceSync channel, ModifyScheduledRecurringPaymentStatusRequest request) => Task.Run(() => channel.ModifyScheduledRecurringPaymentStatus(request));

        /// <summary>
        /// Forwards two string ids in order: scheduledPaymentInternalId, then
        /// paymentMethodProfileId.
        /// </summary>
        public static Task<ModifyScheduledRecurringPaymentResponse> ModifyScheduledRecurringPayment_PaymentMethodProfileAsync(this IeBizServiceSync channel, SecurityToken securityToken, string scheduledPaymentInternalId, string paymentMethodProfileId) => Task.Run(() => channel.ModifyScheduledRecurringPayment_PaymentMethodProfile(securityToken, scheduledPaymentInternalId, paymentMethodProfileId));

        /// <summary>
        /// Shares the reply type with the method above but sends a RecurringBilling instead of a
        /// profile id.
        /// </summary>
        public static Task<ModifyScheduledRecurringPaymentResponse> ModifyScheduledRecurringPayment_RecurringBillingAsync(this IeBizServiceSync channel, SecurityToken securityToken, string scheduledPaymentInternalId, RecurringBilling recurringBilling) => Task.Run(() => channel.ModifyScheduledRecurringPayment_RecurringBilling(securityToken, scheduledPaymentInternalId, recurringBilling));

        /// <summary>
        /// customerInternalId precedes customerId, as in SearchCustomersAsync.
        /// </summary>
        public static Task<RecurringBillingDetails[]> SearchScheduledRecurringPaymentsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerInternalId, string customerId, int start, int limit, string sort) => Task.Run(() => channel.SearchScheduledRecurringPayments(securityToken, customerInternalId, customerId, start, limit, sort));

        /// <summary>
        /// Here customerId precedes customerInternalId, both after the scheduled payment's internal
        /// id.
        /// </summary>
        public static Task<Payment[]> SearchRecurringPaymentsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string scheduledPaymentInternalId, string customerId, string customerInternalId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort) => Task.Run(() => channel.SearchRecurringPayments(securityToken, scheduledPaymentInternalId, customerId, customerInternalId, fromDateTime, toDateTime, start, limit, sort));

        /// <summary>
        /// Takes the same arguments as MarkPaymentAsAppliedAsync, but calling this one sends the
        /// recurring action.
        /// </summary>
        public static Task<PaymentResponse> MarkRecurringPaymentAsAppliedAsync(this IeBizServiceSync channel, SecurityToken securityToken, string invoiceNumber, string paymentInternalId) => Task.Run(() => channel.MarkRecurringPaymentAsApplied(securityToken, invoiceNumber, paymentInternalId));

        /// <summary>
        /// Captures seven arguments at once; each DateTime keeps the Kind it had at this call.
        /// </summary>
        public static Task<Payment[]> SearchPaymentFormPendingPaymentsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort) => Task.Run(() => channel.SearchPaymentFormPendingPayments(securityToken, customerId, fromDateTime, toDateTime, start, limit, sort));

        /// <summary>
        /// Takes the same inputs as the pending variant; only the operation invoked differs.
        /// </summary>
        public static Task<Payment[]> SearchPaymentFormReceivedPaymentsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort) => Task.Run(() => channel.SearchPaymentFormReceivedPayments(securityToken, customerId, fromDateTime, toDateTime, start, limit, sort));

        /// <summary>
        /// The date arguments keep the operation's fromPaymentRequestDateTime and
        /// toPaymentRequestDateTime names.
        /// </summary>
        public static Task<Payment[]> SearchEbizWebFormPendingPaymentsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, System.DateTime fromPaymentRequestDateTime, System.DateTime toPaymentRequestDateTime, SearchFilter[] filters, int start, int limit, string sort) => Task.Run(() => channel.SearchEbizWebFormPendingPayments(securityToken, customerId, fromPaymentRequestDateTime, toPaymentRequestDateTime, filters, start, limit, sort));

        /// <summary>
        /// Follows SearchEbizWebFormPendingPaymentsAsync but calls the received-payments operation.
        /// </summary>
        public static Task<Payment[]> SearchEbizWebFormReceivedPaymentsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, System.DateTime fromPaymentRequestDateTime, System.DateTime toPaymentRequestDateTime, SearchFilter[] filters, int start, int limit, string sort) => Task.Run(() => channel.SearchEbizWebFormReceivedPayments(securityToken, customerId, fromPaymentRequestDateTime, toPaymentRequestDateTime, filters, start, limit, sort));

        /// <summary>
        /// One id in, one string out.
        /// </summary>
        public static Task<string> ResendPaymentFormEmailAsync(this IeBizServiceSync channel, SecurityToken securityToken, string paymentInternalId) => Task.Run(() => channel.ResendPaymentFormEmail(securityToken, paymentInternalId));

        /// <summary>
        /// Same shape as ResendPaymentFormEmailAsync, calling the web form operation instead.
        /// </summary>
        public static Task<string> ResendEbizWebFormEmailAsync(this IeBizServiceSync channel, SecurityToken securityToken, string paymentInternalId) => Task.Run(() => channel.ResendEbizWebFormEmail(securityToken, paymentInternalId));

        /// <summary>
        /// The PaymentResponse comes back through the task, and faults are rethrown on await.
        /// </summary>
        public static Task<PaymentResponse> DeleteEbizWebFormPaymentAsync(this IeBizServiceSync channel, SecurityToken securityToken, string paymentInternalId) => Task.Run(() => channel.DeleteEbizWebFormPayment(securityToken, paymentInternalId));

        /// <summary>
        /// Forwards one paymentInternalId to MarkEbizWebFormPaymentAsApplied.
        /// </summary>
        public static Task<PaymentResponse> MarkEbizWebFormPaymentAsAppliedAsync(this IeBizServiceSync channel, SecurityToken securityToken, string paymentInternalId) => Task.Run(() => channel.MarkEbizWebFormPaymentAsApplied(securityToken, paymentInternalId));

        /// <summary>
        /// Captures the user id, password and application id; no token is involved.
        /// </summary>
        public static Task<LoginResult> LoginAsync(this IeBizServiceSync channel, string userId, string userPassword, string applicationId) => Task.Run(() => channel.Login(userId, userPassword, applicationId));

        /// <summary>
        /// The UserData is serialized later, on the pool thread.
        /// </summary>
        public static Task<UserDataResponse> AddUserDataAsync(this IeBizServiceSync channel, SecurityToken securityToken, UserData userData) => Task.Run(() => channel.AddUserData(securityToken, userData));

        /// <summary>
        /// Looks up by userInternalId only.
        /// </summary>
        public static Task<UserData> GetUserDataAsync(this IeBizServiceSync channel, SecurityToken securityToken, string userInternalId) => Task.Run(() => channel.GetUserData(securityToken, userInternalId));

        /// <summary>
        /// Forwards userInternalId before the UserData, matching the operation.
        /// </summary>
        public static Task<UserDataResponse> UpdateUserDataAsync(this IeBizServiceSync channel, SecurityToken securityToken, string userInternalId, UserData userData) => Task.Run(() => channel.UpdateUserData(securityToken, userInternalId, userData));

        /// <summary>
        /// merchantInternalId precedes the MerchantData in the forwarded call.
        /// </summary>
        public static Task<MerchantDataResponse> UpdateMerchantDataAsync(this IeBizServiceSync channel, SecurityToken securityToken, string merchantInternalId, MerchantData merchantData) => Task.Run(() => channel.UpdateMerchantData(securityToken, merchantInternalId, merchantData));

        /// <summary>
        /// Resolves to the MerchantData read for merchantInternalId.
        /// </summary>
        public static Task<MerchantData> GetMerchantDataAsync(this IeBizServiceSync channel, SecurityToken securityToken, string merchantInternalId) => Task.Run(() => channel.GetMerchantData(securityToken, merchantInternalId));

        /// <summary>
        /// parentDocumentType is the last argument forwarded, after the Attachment.
        /// </summary>
        public static Task<UploadAttachmentResponse> UploadAttachmentAsync(this IeBizServiceSync channel, SecurityToken securityToken, string parentDocumentInternalId, Attachment attachment, string parentDocumentType) => Task.Run(() => channel.UploadAttachment(securityToken, parentDocumentInternalId, attachment, parentDocumentType));

        /// <summary>
        /// Keeps the capitalized CustomerId parameter, which the operation sends under that exact
        /// name.
        /// </summary>
        public static Task<string> GetCustomerTokenAsync(this IeBizServiceSync channel, SecurityToken securityToken, string CustomerId, string customerInternalId) => Task.Run(() => channel.GetCustomerToken(securityToken, CustomerId, customerInternalId));

        /// <summary>
        /// Returns the string that AddCustomerPaymentMethodProfile reads from its reply.
        /// </summary>
        public static Task<string> AddCustomerPaymentMethodProfileAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerInternalId, PaymentMethodProfile paymentMethodProfile) => Task.Run(() => channel.AddCustomerPaymentMethodProfile(securityToken, customerInternalId, paymentMethodProfile));

        /// <summary>
        /// The bool result is wrapped in a Task&lt;bool&gt;; a failure faults the task and does not
        /// return false.
        /// </summary>
        public static Task<bool> UpdateCustomerPaymentMethodProfileAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerToken, PaymentMethodProfile paymentMethodProfile) => Task.Run(() => channel.UpdateCustomerPaymentMethodProfile(securityToken, customerToken, paymentMethodProfile));

        /// <summary>
        /// Forwards customerToken, then paymentMethodId.
        /// </summary>
        public static Task<bool> DeleteCustomerPaymentMethodProfileAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerToken, string paymentMethodId) => Task.Run(() => channel.DeleteCustomerPaymentMethodProfile(securityToken, customerToken, paymentMethodId));

        /// <summary>
        /// The task carries every profile the reply lists.
        /// </summary>
        public static Task<PaymentMethodProfile[]> GetCustomerPaymentMethodProfilesAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerToken) => Task.Run(() => channel.GetCustomerPaymentMethodProfiles(securityToken, customerToken));

        /// <summary>
        /// Narrowed by paymentMethodId, the task yields one profile.
        /// </summary>
        public static Task<PaymentMethodProfile> GetCustomerPaymentMethodProfileAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerToken, string paymentMethodId) => Task.Run(() => channel.GetCustomerPaymentMethodProfile(securityToken, customerToken, paymentMethodId));

        /// <summary>
        /// Takes the same arguments as the delete variant; only the method name picks the
        /// operation.
        /// </summary>
        public static Task<bool> SetDefaultCustomerPaymentMethodProfileAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerToken, string paymentMethodId) => Task.Run(() => channel.SetDefaultCustomerPaymentMethodProfile(securityToken, customerToken, paymentMethodId));

        /// <summary>
        /// Forwards tran to runTransaction, keeping the lower-case name.
        /// </summary>
        public static Task<TransactionResponse> runTransactionAsync(this IeBizServiceSync channel, SecurityToken securityToken, TransactionRequestObject tran) => Task.Run(() => channel.runTransaction(securityToken, tran));

        /// <summary>
        /// Forwards custNum, paymentMethodID and tran in that order.
        /// </summary>
        public static Task<TransactionResponse> runCustomerTransactionAsync(this IeBizServiceSync channel, SecurityToken securityToken, string custNum, string paymentMethodID, CustomerTransactionRequest tran) => Task.Run(() => channel.runCustomerTransaction(securityToken, custNum, paymentMethodID, tran));

        /// <summary>
        /// One transactionRefNum in, one TransactionObject out.
        /// </summary>
        public static Task<TransactionObject> GetTransactionDetailsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string transactionRefNum) => Task.Run(() => channel.GetTransactionDetails(securityToken, transactionRefNum));

        /// <summary>
        /// receiptType is the only selector captured.
        /// </summary>
        public static Task<Receipt[]> GetReceiptsListAsync(this IeBizServiceSync channel, SecurityToken securityToken, string receiptType) => Task.Run(() => channel.GetReceiptsList(securityToken, receiptType));

        /// <summary>
        /// Forwards the four strings after the token in EmailReceipt's order.
        /// </summary>
        public static Task<EmailReceiptResponse> EmailReceiptAsync(this IeBizServiceSync channel, SecurityToken securityToken, string transactionRefNum, string receiptRefNum, string receiptName, string emailAddress) => Task.Run(() => channel.EmailReceipt(securityToken, transactionRefNum, receiptRefNum, receiptName, emailAddress));

        /// <summary>
        /// contentType takes the place of emailAddress as the last string; the task yields a
        /// string.
        /// </summary>
        public static Task<string> RenderReceiptAsync(this IeBizServiceSync channel, SecurityToken securityToken, string transactionRefNum, string receiptRefNum, string receiptName, string contentType) => Task.Run(() => channel.RenderReceipt(securityToken, transactionRefNum, receiptRefNum, receiptName, contentType));

        /// <summary>
        /// start and limit stay strings all the way to the wire.
        /// </summary>
        public static Task<TransactionSearchResult> SearchTransactionsAsync(this IeBizServiceSync channel, SecurityToken securityToken, SearchFilter[] filters, bool matchAll, bool countOnly, string start, string limit, string sort) => Task.Run(() => channel.SearchTransactions(securityToken, filters, matchAll, countOnly, start, limit, sort));

        /// <summary>
        /// Takes the same argument list as SearchTransactionsAsync but invokes SearchBatches.
        /// </summary>
        public static Task<BatchSearchResult> SearchBatchesAsync(this IeBizServiceSync channel, SecurityToken securityToken, SearchFilter[] filters, bool matchAll, bool countOnly, string start, string limit, string sort) => Task.Run(() => channel.SearchBatches(securityToken, filters, matchAll, countOnly, start, limit, sort));

        /// <summary>
        /// Captures one batchId.
        /// </summary>
        public static Task<BatchStatus> GetBatchStatusAsync(this IeBizServiceSync channel, SecurityToken securityToken, string batchId) => Task.Run(() => channel.GetBatchStatus(securityToken, batchId));

        /// <summary>
        /// Gives a Task&lt;bool&gt; from CloseBatch; an exception faults the task.
        /// </summary>
        public static Task<bool> CloseBatchAsync(this IeBizServiceSync channel, SecurityToken securityToken, string batchId) => Task.Run(() => channel.CloseBatch(securityToken, batchId));

        /// <summary>
        /// Yields the batch's TransactionObject array.
        /// </summary>
        public static Task<TransactionObject[]> GetBatchTransactionsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string batchId) => Task.Run(() => channel.GetBatchTransactions(securityToken, batchId));

        /// <summary>
        /// base64String is forwarded as given; nothing here encodes or checks it.
        /// </summary>
        public static Task<ApplicationDataResponse> AddApplicationDataAsync(this IeBizServiceSync channel, SecurityToken securityToken, string applicationId, string lookupKey, string base64String) => Task.Run(() => channel.AddApplicationData(securityToken, applicationId, lookupKey, base64String));

        /// <summary>
        /// Takes no token, like the operation it calls.
        /// </summary>
        public static Task<ApplicationData> GetApplicationDataAsync(this IeBizServiceSync channel, string applicationId, string lookupKey, string applicationDataInternalId) => Task.Run(() => channel.GetApplicationData(applicationId, lookupKey, applicationDataInternalId));

        /// <summary>
        /// Forwards the ApplicationData last, after the three identifiers.
        /// </summary>
        public static Task<ApplicationDataResponse> UpdateApplicationDataAsync(this IeBizServiceSync channel, string applicationId, string lookupKey, string applicationDataInternalId, ApplicationData applicationData) => Task.Run(() => channel.UpdateApplicationData(applicationId, lookupKey, applicationDataInternalId, applicationData));

        /// <summary>
        /// The SalesOrder is read on the pool thread, so it must not be changed until the task
        /// completes.
        /// </summary>
        public static Task<SalesOrderResponse> AddSalesOrderAsync(this IeBizServiceSync channel, SecurityToken securityToken, SalesOrder salesOrder) => Task.Run(() => channel.AddSalesOrder(securityToken, salesOrder));

        /// <summary>
        /// Forwards the SalesOrder and its four identifiers in UpdateSalesOrder's order.
        /// </summary>
        public static Task<SalesOrderResponse> UpdateSalesOrderAsync(this IeBizServiceSync channel, SecurityToken securityToken, SalesOrder salesOrder, string customerId, string subCustomerId, string salesOrderNumber, string salesOrderInternalId) => Task.Run(() => channel.UpdateSalesOrder(securityToken, salesOrder, customerId, subCustomerId, salesOrderNumber, salesOrderInternalId));

        /// <summary>
        /// Uses the same four identifiers as UpdateSalesOrderAsync.
        /// </summary>
        public static Task<SalesOrder> GetSalesOrderAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, string subCustomerId, string salesOrderNumber, string salesOrderInternalId) => Task.Run(() => channel.GetSalesOrder(securityToken, customerId, subCustomerId, salesOrderNumber, salesOrderInternalId));

        /// <summary>
        /// All ten arguments go into one closure for SearchSalesOrders.
        /// </summary>
        public static Task<SalesOrder[]> SearchSalesOrdersAsync(this IeBizServiceSync channel, SecurityToken securityToken, string customerId, string subCustomerId, string salesOrderNumber, string salesOrderInternalId, SearchFilter[] filters, int start, int limit, string sort, bool includeItems) => Task.Run(() => channel.SearchSalesOrders(securityToken, customerId, subCustomerId, salesOrderNumber, salesOrderInternalId, filters, start, limit, sort, includeItems));

        /// <summary>
        /// salesOrderInternalId is the only id forwarded.
        /// </summary>
        public static Task<SalesOrderResponse> MarkSalesOrderAsSynchronizedAsync(this IeBizServiceSync channel, SecurityToken securityToken, string salesOrderInternalId) => Task.Run(() => channel.MarkSalesOrderAsSynchronized(securityToken, salesOrderInternalId));

        /// <summary>
        /// The SalesRep is serialized when the pool thread runs.
        /// </summary>
        public static Task<SalesRepResponse> AddSalesRepAsync(this IeBizServiceSync channel, SecurityToken securityToken, SalesRep salesRep) => Task.Run(() => channel.AddSalesRep(securityToken, salesRep));

        /// <summary>
        /// salesRepId is forwarded before salesRepInternalId.
        /// </summary>
        public static Task<SalesRepResponse> UpdateSalesRepAsync(this IeBizServiceSync channel, SecurityToken securityToken, SalesRep salesRep, string salesRepId, string salesRepInternalId) => Task.Run(() => channel.UpdateSalesRep(securityToken, salesRep, salesRepId, salesRepInternalId));

        /// <summary>
        /// Uses the same id order as UpdateSalesRepAsync.
        /// </summary>
        public static Task<SalesRep> GetSalesRepAsync(this IeBizServiceSync channel, SecurityToken securityToken, string salesRepId, string salesRepInternalId) => Task.Run(() => channel.GetSalesRep(securityToken, salesRepId, salesRepInternalId));

        /// <summary>
        /// Reversed order: salesRepInternalId before salesRepId.
        /// </summary>
        public static Task<SalesRep[]> SearchSalesRepsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string salesRepInternalId, string salesRepId, SearchFilter[] filters, int start, int limit, string sort) => Task.Run(() => channel.SearchSalesReps(securityToken, salesRepInternalId, salesRepId, filters, start, limit, sort));

        /// <summary>
        /// Forwards the Terms object with the token.
        /// </summary>
        public static Task<TermsResponse> AddTermsAsync(this IeBizServiceSync channel, SecurityToken securityToken, Terms terms) => Task.Run(() => channel.AddTerms(securityToken, terms));

        /// <summary>
        /// termsId is forwarded before termsInternalId.
        /// </summary>
        public static Task<TermsResponse> UpdateTermsAsync(this IeBizServiceSync channel, SecurityToken securityToken, Terms terms, string termsId, string termsInternalId) => Task.Run(() => channel.UpdateTerms(securityToken, terms, termsId, termsInternalId));

        /// <summary>
        /// Uses the same order as UpdateTermsAsync.
        /// </summary>
        public static Task<Terms> GetTermsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string termsId, string termsInternalId) => Task.Run(() => channel.GetTerms(securityToken, termsId, termsInternalId));

        /// <summary>
        /// termsInternalId comes first, as SearchTerms takes it.
        /// </summary>
        public static Task<Terms[]> SearchTermsAsync(this IeBizServiceSync channel, SecurityToken securityToken, string termsInternalId, string termsId, int start, int limit, string sort) => Task.Run(() => channel.SearchTerms(securityToken, termsInternalId, termsId, start, limit, sort));

        /// <summary>
        /// Forwards the request object; it is serialized on the pool thread.
        /// </summary>
        public static Task<ApplicationTransactionResponse> AddApplicationTransactionAsync(this IeBizServiceSync channel, SecurityToken securityToken, ApplicationTransactionRequest applicationTransactionRequest) => Task.Run(() => channel.AddApplicationTransaction(securityToken, applicationTransactionRequest));

        /// <summary>
        /// countOnly, then the int start and limit.
        /// </summary>
        public static Task<ApplicationTransactionSearchResult> SearchApplicationTransactionsAsync(this IeBizServiceSync channel, SecurityToken securityToken, SearchFilter[] filters, bool countOnly, int start, int limit, string sort) => Task.Run(() => channel.SearchApplicationTransactions(securityToken, filters, countOnly, start, limit, sort));

        /// <summary>
        /// Forwards one internal id.
        /// </summary>
        public static Task<ApplicationTransactionResponse> MarkApplicationTransactionAsAppliedAsync(this IeBizServiceSync channel, SecurityToken securityToken, string applicationTransactionInternalId) => Task.Run(() => channel.MarkApplicationTransactionAsApplied(securityToken, applicationTransactionInternalId));

        /// <summary>
        /// Forwards cardBIN, customerInternalId and paymentMethodId in that order.
        /// </summary>
        public static Task<GlobalBINData> GetCardInfoAsync(this IeBizServiceSync channel, SecurityToken securityToken, string cardBIN, string customerInternalId, string paymentMethodId) => Task.Run(() => channel.GetCardInfo(securityToken, cardBIN, customerInternalId, paymentMethodId));

        /// <summary>
        /// Forwards a single zipCode string.
        /// </summary>
        public static Task<ZipCodeData> GetZipCodeInfoAsync(this IeBizServiceSync channel, SecurityToken securityToken, string zipCode) => Task.Run(() => channel.GetZipCodeInfo(securityToken, zipCode));

        /// <summary>
        /// The filters array is read when the call serializes; the task yields a
        /// GetReportDataResponse.
        /// </summary>
        public static Task<GetReportDataResponse> GetReportDataAsync(this IeBizServiceSync channel, SecurityToken securityToken, SearchFilter[] filters, string reportId, string reportName, string reportFormat) => Task.Run(() => channel.GetReportData(securityToken, filters, reportId, reportName, reportFormat));
    }
}
