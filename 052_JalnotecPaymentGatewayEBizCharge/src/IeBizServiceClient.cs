namespace Jalnotec.PaymentGateway.EBizCharge.EBizChargeService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThrough]
    public class IeBizServiceClient : ClientBase<IeBizServiceSync>, IeBizService
    {
        public IeBizServiceClient()
            : base(IeBizServiceClient.GetDefaultBinding(), IeBizServiceClient.GetDefaultEndpointAddress())
        {
            this.Endpoint.Name = IeBizServiceClient.EndpointConfiguration.eBizService.ToString();
        }

        public IeBizServiceClient(IeBizServiceClient.EndpointConfiguration endpointConfiguration)
            : base(IeBizServiceClient.GetBindingForEndpoint(endpointConfiguration), IeBizServiceClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public IeBizServiceClient(IeBizServiceClient.EndpointConfiguration endpointConfiguration, string remoteAddress)
            : base(IeBizServiceClient.GetBindingForEndpoint(endpointConfiguration), new EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public IeBizServiceClient(IeBizServiceClient.EndpointConfiguration endpointConfiguration, EndpointAddress remoteAddress)
            : base(IeBizServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }

        public IeBizServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public Task<Customer[]> SearchCustomersAsync(SecurityToken securityToken, string customerInternalId, string customerId, int start, int limit, string sort)
        {
            return Channel.SearchCustomersAsync(securityToken, customerInternalId, customerId, start, limit, sort);
        }
        
        public Task<CustomerListSearchResult> SearchCustomerListAsync(SecurityToken securityToken, SearchFilter[] filters, int start, int limit, string sort, bool includeCustomerToken, bool includePaymentMethodProfiles, bool countOnly)
        {
            return Channel.SearchCustomerListAsync(securityToken, filters, start, limit, sort, includeCustomerToken, includePaymentMethodProfiles, countOnly);
        }
        
        public Task<CustomerResponse> AddCustomerAsync(SecurityToken securityToken, Customer customer)
        {
            return Channel.AddCustomerAsync(securityToken, customer);
        }
        
        public Task<CustomerResponse> UpdateCustomerAsync(SecurityToken securityToken, Customer customer, string customerId, string customerInternalId)
        {
            return Channel.UpdateCustomerAsync(securityToken, customer, customerId, customerInternalId);
        }
        
        public Task<Customer> GetCustomerAsync(SecurityToken securityToken, string customerId, string customerInternalId)
        {
            return Channel.GetCustomerAsync(securityToken, customerId, customerInternalId);
        }

        public Task<Customer> GetGWCustomerAsync(SecurityToken securityToken, string customerId, string customerToken, bool import)
        {
            return Channel.GetGWCustomerAsync(securityToken, customerId, customerToken, import);
        }
        
        public Task<SubCustomerResponse> AddSubCustomerAsync(SecurityToken securityToken, SubCustomer subcustomer)
        {
            return Channel.AddSubCustomerAsync(securityToken, subcustomer);
        }
        
        public Task<SubCustomerResponse> UpdateSubCustomerAsync(SecurityToken securityToken, SubCustomer subCustomer, string customerId, string subCustomerId, string subCustomerInternalId)
        {
            return Channel.UpdateSubCustomerAsync(securityToken, subCustomer, customerId, subCustomerId, subCustomerInternalId);
        }
        
        public Task<SubCustomer> GetSubCustomerAsync(SecurityToken securityToken, string customerId, string subCustomerId, string subCustomerInternalId)
        {
            return Channel.GetSubCustomerAsync(securityToken, customerId, subCustomerId, subCustomerInternalId);
        }
        
        public Task<InvoiceResponse> AddInvoiceAsync(SecurityToken securityToken, Invoice invoice)
        {
            return Channel.AddInvoiceAsync(securityToken, invoice);
        }
        
        public Task<InvoiceResponse> UpdateInvoiceAsync(SecurityToken securityToken, Invoice invoice, string customerId, string subCustomerId, string invoiceNumber, string invoiceInternalId)
        {
            return Channel.UpdateInvoiceAsync(securityToken, invoice, customerId, subCustomerId, invoiceNumber, invoiceInternalId);
        }
        
        public Task<Invoice> GetInvoiceAsync(SecurityToken securityTokenCustomer, string customerId, string subCustomerId, string invoiceNumber, string invoiceInternalId)
        {
            return Channel.GetInvoiceAsync(securityTokenCustomer, customerId, subCustomerId, invoiceNumber, invoiceInternalId);
        }
        
        public Task<Invoice[]> SearchInvoicesAsync(SecurityToken securityTokenCustomer, string customerId, string subCustomerId, string invoiceNumber, string invoiceInternalId, SearchFilter[] filters, int start, int limit, string sort, bool includeItems)
        {
            return Channel.SearchInvoicesAsync(securityTokenCustomer, customerId, subCustomerId, invoiceNumber, invoiceInternalId, filters, start, limit, sort, includeItems);
        }
        
        public Task<Payment[]> GetPaymentsAsync(SecurityToken securityToken, string customerId, string customerInternalId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort)
        {
            return Channel.GetPaymentsAsync(securityToken, customerId, customerInternalId, fromDateTime, toDateTime, start, limit, sort);
        }
        
        public Task<int> GetPaymentsCountAsync(SecurityToken securityToken, string customerId, string customerInternalId, System.DateTime fromDateTime, System.DateTime toDateTime)
        {
            return Channel.GetPaymentsCountAsync(securityToken, customerId, customerInternalId, fromDateTime, toDateTime);
        }
        
        public Task<Payment[]> GetInvoicePaymentsAsync(SecurityToken securityToken, string customerId, string customerInternalId, string invoiceNumber, string invoiceInternalId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort)
        {
            return Channel.GetInvoicePaymentsAsync(securityToken, customerId, customerInternalId, invoiceNumber, invoiceInternalId, fromDateTime, toDateTime, start, limit, sort);
        }
        
        public Task<string> GetPaymentFormURLAsync(SecurityToken securityToken, EPaymentForm ePaymentForm)
        {
            return Channel.GetPaymentFormURLAsync(securityToken, ePaymentForm);
        }

        public Task<string> GetEbizWebFormURLAsync(SecurityToken securityToken, EbizWebForm ePaymentForm)
        {
            return Channel.GetEbizWebFormURLAsync(securityToken, ePaymentForm);
        }

        public Task<PaymentResponse> AddPaymentAsync(SecurityToken securityToken, PaymentRequest payment)
        {
            return Channel.AddPaymentAsync(securityToken, payment);
        }
        
        public Task<InvoicePaymentResponse> AddInvoicePaymentAsync(SecurityToken securityToken, InvoicePaymentRequest payment)
        {
            return Channel.AddInvoicePaymentAsync(securityToken, payment);
        }
        
        public Task<PaymentResponse> MarkPaymentAsAppliedAsync(SecurityToken securityToken, string invoiceNumber, string paymentInternalId)
        {
            return Channel.MarkPaymentAsAppliedAsync(securityToken, invoiceNumber, paymentInternalId);
        }
        
        public Task<Payment[]> GetPaymentsByGatewayRefNumAsync(SecurityToken securityToken, string refNum)
        {
            return Channel.GetPaymentsByGatewayRefNumAsync(securityToken, refNum);
        }
        
        public Task<ItemDetails[]> SearchItemsAsync(SecurityToken securityToken, string itemInternalId, string itemId, SearchFilter[] filters, int start, int limit, string sort)
        {
            return Channel.SearchItemsAsync(securityToken, itemInternalId, itemId, filters, start, limit, sort);
        }
        
        public Task<ItemDetailsResponse> AddItemAsync(SecurityToken securityToken, ItemDetails itemDetails)
        {
            return Channel.AddItemAsync(securityToken, itemDetails);
        }
        
        public Task<ItemDetailsResponse> UpdateItemAsync(SecurityToken securityToken, ItemDetails itemDetails, string itemInternalId, string itemId)
        {
            return Channel.UpdateItemAsync(securityToken, itemDetails, itemInternalId, itemId);
        }

        public Task<InvoiceResponse> MarkInvoiceAsSynchronizedAsync(SecurityToken securityToken, string invoiceInternalId)
        {
            return Channel.MarkInvoiceAsSynchronizedAsync(securityToken, invoiceInternalId);
        }
        
        public Task<EmailTemplate[]> GetEmailTemplatesAsync(SecurityToken securityToken, string templateInternalId, string templateName)
        {
            return Channel.GetEmailTemplatesAsync(securityToken, templateInternalId, templateName);
        }

        public Task<MerchantTransactionData> GetMerchantTransactionDataAsync(SecurityToken securityToken)
        {
            return Channel.GetMerchantTransactionDataAsync(securityToken);
        }

        public Task<MerchantTransactionData> GetMerchantTransactionDataBySKAsync(string sourcekey)
        {
            return Channel.GetMerchantTransactionDataBySKAsync(sourcekey);
        }

        public Task<string> AuthenticateSKAsync(string sourcekey)
        {
            return Channel.AuthenticateSKAsync(sourcekey);
        }

        public Task<string> ScheduleRecurringPaymentAsync(SecurityToken securityToken, string customerInternalId, string paymentMethodProfileId, RecurringBilling recurringBilling)
        {
            return Channel.ScheduleRecurringPaymentAsync(securityToken, customerInternalId, paymentMethodProfileId, recurringBilling);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<ModifyScheduledRecurringPaymentStatusResponse1> IeBizService.ModifyScheduledRecurringPaymentStatusAsync(ModifyScheduledRecurringPaymentStatusRequest request)
        {
            return Channel.ModifyScheduledRecurringPaymentStatusAsync(request);
        }
        
        public Task<ModifyScheduledRecurringPaymentStatusResponse1> ModifyScheduledRecurringPaymentStatusAsync(SecurityToken securityToken, string scheduledPaymentInternalId, int? statusId)
        {
            ModifyScheduledRecurringPaymentStatusRequest inValue = new ModifyScheduledRecurringPaymentStatusRequest();
            inValue.securityToken = securityToken;
            inValue.scheduledPaymentInternalId = scheduledPaymentInternalId;
            inValue.statusId = statusId;
            return ((IeBizService)(this)).ModifyScheduledRecurringPaymentStatusAsync(inValue);
        }

        public Task<ModifyScheduledRecurringPaymentResponse> ModifyScheduledRecurringPayment_PaymentMethodProfileAsync(SecurityToken securityToken, string scheduledPaymentInternalId, string paymentMethodProfileId)
        {
            return Channel.ModifyScheduledRecurringPayment_PaymentMethodProfileAsync(securityToken, scheduledPaymentInternalId, paymentMethodProfileId);
        }

        public Task<ModifyScheduledRecurringPaymentResponse> ModifyScheduledRecurringPayment_RecurringBillingAsync(SecurityToken securityToken, string scheduledPaymentInternalId, RecurringBilling recurringBilling)
        {
            return Channel.ModifyScheduledRecurringPayment_RecurringBillingAsync(securityToken, scheduledPaymentInternalId, recurringBilling);
        }

        public Task<RecurringBillingDetails[]> SearchScheduledRecurringPaymentsAsync(SecurityToken securityToken, string customerInternalId, string customerId, int start, int limit, string sort)
        {
            return Channel.SearchScheduledRecurringPaymentsAsync(securityToken, customerInternalId, customerId, start, limit, sort);
        }

        public Task<Payment[]> SearchRecurringPaymentsAsync(SecurityToken securityToken, string scheduledPaymentInternalId, string customerId, string customerInternalId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort)
        {
            return Channel.SearchRecurringPaymentsAsync(securityToken, scheduledPaymentInternalId, customerId, customerInternalId, fromDateTime, toDateTime, start, limit, sort);
        }

        public Task<PaymentResponse> MarkRecurringPaymentAsAppliedAsync(SecurityToken securityToken, string invoiceNumber, string paymentInternalId)
        {
            return Channel.MarkRecurringPaymentAsAppliedAsync(securityToken, invoiceNumber, paymentInternalId);
        }
        
        public Task<Payment[]> SearchPaymentFormPendingPaymentsAsync(SecurityToken securityToken, string customerId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort)
        {
            return Channel.SearchPaymentFormPendingPaymentsAsync(securityToken, customerId, fromDateTime, toDateTime, start, limit, sort);
        }
        
        public Task<Payment[]> SearchPaymentFormReceivedPaymentsAsync(SecurityToken securityToken, string customerId, System.DateTime fromDateTime, System.DateTime toDateTime, int start, int limit, string sort)
        {
            return Channel.SearchPaymentFormReceivedPaymentsAsync(securityToken, customerId, fromDateTime, toDateTime, start, limit, sort);
        }

        public Task<Payment[]> SearchEbizWebFormPendingPaymentsAsync(SecurityToken securityToken, string customerId, System.DateTime fromPaymentRequestDateTime, System.DateTime toPaymentRequestDateTime, SearchFilter[] filters, int start, int limit, string sort)
        {
            return Channel.SearchEbizWebFormPendingPaymentsAsync(securityToken, customerId, fromPaymentRequestDateTime, toPaymentRequestDateTime, filters, start, limit, sort);
        }

        public Task<Payment[]> SearchEbizWebFormReceivedPaymentsAsync(SecurityToken securityToken, string customerId, System.DateTime fromPaymentRequestDateTime, System.DateTime toPaymentRequestDateTime, SearchFilter[] filters, int start, int limit, string sort)
        {
            return Channel.SearchEbizWebFormReceivedPaymentsAsync(securityToken, customerId, fromPaymentRequestDateTime, toPaymentRequestDateTime, filters, start, limit, sort);
        }

        public Task<string> ResendPaymentFormEmailAsync(SecurityToken securityToken, string paymentInternalId)
        {
            return Channel.ResendPaymentFormEmailAsync(securityToken, paymentInternalId);
        }

        public Task<string> ResendEbizWebFormEmailAsync(SecurityToken securityToken, string paymentInternalId)
        {
            return Channel.ResendEbizWebFormEmailAsync(securityToken, paymentInternalId);
        }

        public Task<PaymentResponse> DeleteEbizWebFormPaymentAsync(SecurityToken securityToken, string paymentInternalId)
        {
            return Channel.DeleteEbizWebFormPaymentAsync(securityToken, paymentInternalId);
        }

        public Task<PaymentResponse> MarkEbizWebFormPaymentAsAppliedAsync(SecurityToken securityToken, string paymentInternalId)
        {
            return Channel.MarkEbizWebFormPaymentAsAppliedAsync(securityToken, paymentInternalId);
        }

        public Task<LoginResult> LoginAsync(string userId, string userPassword, string applicationId)
        {
            return Channel.LoginAsync(userId, userPassword, applicationId);
        }
        
        public Task<UserDataResponse> AddUserDataAsync(SecurityToken securityToken, UserData userData)
        {
            return Channel.AddUserDataAsync(securityToken, userData);
        }
        
        public Task<UserData> GetUserDataAsync(SecurityToken securityToken, string userInternalId)
        {
            return Channel.GetUserDataAsync(securityToken, userInternalId);
        }
        
        public Task<UserDataResponse> UpdateUserDataAsync(SecurityToken securityToken, string userInternalId, UserData userData)
        {
            return Channel.UpdateUserDataAsync(securityToken, userInternalId, userData);
        }
        
        public Task<MerchantDataResponse> UpdateMerchantDataAsync(SecurityToken securityToken, string merchantInternalId, MerchantData merchantData)
        {
            return Channel.UpdateMerchantDataAsync(securityToken, merchantInternalId, merchantData);
        }
        
        public Task<MerchantData> GetMerchantDataAsync(SecurityToken securityToken, string merchantInternalId)
        {
            return Channel.GetMerchantDataAsync(securityToken, merchantInternalId);
        }
        
        public Task<UploadAttachmentResponse> UploadAttachmentAsync(SecurityToken securityToken, string parentDocumentInternalId, Attachment attachment, string parentDocumentType)
        {
            return Channel.UploadAttachmentAsync(securityToken, parentDocumentInternalId, attachment, parentDocumentType);
        }
        
        public Task<string> GetCustomerTokenAsync(SecurityToken securityToken, string CustomerId, string customerInternalId)
        {
            return Channel.GetCustomerTokenAsync(securityToken, CustomerId, customerInternalId);
        }
        
        public Task<string> AddCustomerPaymentMethodProfileAsync(SecurityToken securityToken, string customerInternalId, PaymentMethodProfile paymentMethodProfile)
        {
            return Channel.AddCustomerPaymentMethodProfileAsync(securityToken, customerInternalId, paymentMethodProfile);
        }
        
        public Task<bool> UpdateCustomerPaymentMethodProfileAsync(SecurityToken securityToken, string customerToken, PaymentMethodProfile paymentMethodProfile)
        {
            return Channel.UpdateCustomerPaymentMethodProfileAsync(securityToken, customerToken, paymentMethodProfile);
        }
        
        public Task<bool> DeleteCustomerPaymentMethodProfileAsync(SecurityToken securityToken, string customerToken, string paymentMethodId)
        {
            return Channel.DeleteCustomerPaymentMethodProfileAsync(securityToken, customerToken, paymentMethodId);
        }
        
        public Task<PaymentMethodProfile[]> GetCustomerPaymentMethodProfilesAsync(SecurityToken securityToken, string customerToken)
        {
            return Channel.GetCustomerPaymentMethodProfilesAsync(securityToken, customerToken);
        }
        
        public Task<PaymentMethodProfile> GetCustomerPaymentMethodProfileAsync(SecurityToken securityToken, string customerToken, string paymentMethodId)
        {
            return Channel.GetCustomerPaymentMethodProfileAsync(securityToken, customerToken, paymentMethodId);
        }
        
        public Task<bool> SetDefaultCustomerPaymentMethodProfileAsync(SecurityToken securityToken, string customerToken, string paymentMethodId)
        {
            return Channel.SetDefaultCustomerPaymentMethodProfileAsync(securityToken, customerToken, paymentMethodId);
        }
        
        public Task<TransactionResponse> runTransactionAsync(SecurityToken securityToken, TransactionRequestObject tran)
        {
            return Channel.runTransactionAsync(securityToken, tran);
        }
        
        public Task<TransactionResponse> runCustomerTransactionAsync(SecurityToken securityToken, string custNum, string paymentMethodID, CustomerTransactionRequest tran)
        {
            return Channel.runCustomerTransactionAsync(securityToken, custNum, paymentMethodID, tran);
        }

        public Task<TransactionObject> GetTransactionDetailsAsync(SecurityToken securityToken, string transactionRefNum)
        {
            return Channel.GetTransactionDetailsAsync(securityToken, transactionRefNum);
        }
        
        public Task<Receipt[]> GetReceiptsListAsync(SecurityToken securityToken, string receiptType)
        {
            return Channel.GetReceiptsListAsync(securityToken, receiptType);
        }
        
        public Task<EmailReceiptResponse> EmailReceiptAsync(SecurityToken securityToken, string transactionRefNum, string receiptRefNum, string receiptName, string emailAddress)
        {
            return Channel.EmailReceiptAsync(securityToken, transactionRefNum, receiptRefNum, receiptName, emailAddress);
        }
        
        public Task<string> RenderReceiptAsync(SecurityToken securityToken, string transactionRefNum, string receiptRefNum, string receiptName, string contentType)
        {
            return Channel.RenderReceiptAsync(securityToken, transactionRefNum, receiptRefNum, receiptName, contentType);
        }
        
        public Task<TransactionSearchResult> SearchTransactionsAsync(SecurityToken securityToken, SearchFilter[] filters, bool matchAll, bool countOnly, string start, string limit, string sort)
        {
            return Channel.SearchTransactionsAsync(securityToken, filters, matchAll, countOnly, start, limit, sort);
        }
        
        public Task<BatchSearchResult> SearchBatchesAsync(SecurityToken securityToken, SearchFilter[] filters, bool matchAll, bool countOnly, string start, string limit, string sort)
        {
            return Channel.SearchBatchesAsync(securityToken, filters, matchAll, countOnly, start, limit, sort);
        }
        
        public Task<BatchStatus> GetBatchStatusAsync(SecurityToken securityToken, string batchId)
        {
            return Channel.GetBatchStatusAsync(securityToken, batchId);
        }
        
        public Task<bool> CloseBatchAsync(SecurityToken securityToken, string batchId)
        {
            return Channel.CloseBatchAsync(securityToken, batchId);
        }
        
        public Task<TransactionObject[]> GetBatchTransactionsAsync(SecurityToken securityToken, string batchId)
        {
            return Channel.GetBatchTransactionsAsync(securityToken, batchId);
        }
        
        public Task<ApplicationDataResponse> AddApplicationDataAsync(SecurityToken securityToken, string applicationId, string lookupKey, string base64String)
        {
            return Channel.AddApplicationDataAsync(securityToken, applicationId, lookupKey, base64String);
        }
        
        public Task<ApplicationData> GetApplicationDataAsync(string applicationId, string lookupKey, string applicationDataInternalId)
        {
            return Channel.GetApplicationDataAsync(applicationId, lookupKey, applicationDataInternalId);
        }
        
        public Task<ApplicationDataResponse> UpdateApplicationDataAsync(string applicationId, string lookupKey, string applicationDataInternalId, ApplicationData applicationData)
        {
            return Channel.UpdateApplicationDataAsync(applicationId, lookupKey, applicationDataInternalId, applicationData);
        }
        
        public Task<SalesOrderResponse> AddSalesOrderAsync(SecurityToken securityToken, SalesOrder salesOrder)
        {
            return Channel.AddSalesOrderAsync(securityToken, salesOrder);
        }
        
        public Task<SalesOrderResponse> UpdateSalesOrderAsync(SecurityToken securityToken, SalesOrder salesOrder, string customerId, string subCustomerId, string salesOrderNumber, string salesOrderInternalId)
        {
            return Channel.UpdateSalesOrderAsync(securityToken, salesOrder, customerId, subCustomerId, salesOrderNumber, salesOrderInternalId);
        }
        
        public Task<SalesOrder> GetSalesOrderAsync(SecurityToken securityToken, string customerId, string subCustomerId, string salesOrderNumber, string salesOrderInternalId)
        {
            return Channel.GetSalesOrderAsync(securityToken, customerId, subCustomerId, salesOrderNumber, salesOrderInternalId);
        }
        
        public Task<SalesOrder[]> SearchSalesOrdersAsync(SecurityToken securityToken, string customerId, string subCustomerId, string salesOrderNumber, string salesOrderInternalId, SearchFilter[] filters, int start, int limit, string sort, bool includeItems)
        {
            return Channel.SearchSalesOrdersAsync(securityToken, customerId, subCustomerId, salesOrderNumber, salesOrderInternalId, filters, start, limit, sort, includeItems);
        }
        
        public Task<SalesOrderResponse> MarkSalesOrderAsSynchronizedAsync(SecurityToken securityToken, string salesOrderInternalId)
        {
            return Channel.MarkSalesOrderAsSynchronizedAsync(securityToken, salesOrderInternalId);
        }
        
        public Task<SalesRepResponse> AddSalesRepAsync(SecurityToken securityToken, SalesRep salesRep)
        {
            return Channel.AddSalesRepAsync(securityToken, salesRep);
        }
        
        public Task<SalesRepResponse> UpdateSalesRepAsync(SecurityToken securityToken, SalesRep salesRep, string salesRepId, string salesRepInternalId)
        {
            return Channel.UpdateSalesRepAsync(securityToken, salesRep, salesRepId, salesRepInternalId);
        }
        
        public Task<SalesRep> GetSalesRepAsync(SecurityToken securityToken, string salesRepId, string salesRepInternalId)
        {
            return Channel.GetSalesRepAsync(securityToken, salesRepId, salesRepInternalId);
        }
        
        public Task<SalesRep[]> SearchSalesRepsAsync(SecurityToken securityToken, string salesRepInternalId, string salesRepId, SearchFilter[] filters, int start, int limit, string sort)
        {
            return Channel.SearchSalesRepsAsync(securityToken, salesRepInternalId, salesRepId, filters, start, limit, sort);
        }
        
        public Task<TermsResponse> AddTermsAsync(SecurityToken securityToken, Terms terms)
        {
            return Channel.AddTermsAsync(securityToken, terms);
        }
        
        public Task<TermsResponse> UpdateTermsAsync(SecurityToken securityToken, Terms terms, string termsId, string termsInternalId)
        {
            return Channel.UpdateTermsAsync(securityToken, terms, termsId, termsInternalId);
        }
        
        public Task<Terms> GetTermsAsync(SecurityToken securityToken, string termsId, string termsInternalId)
        {
            return Channel.GetTermsAsync(securityToken, termsId, termsInternalId);
        }
        
        public Task<Terms[]> SearchTermsAsync(SecurityToken securityToken, string termsInternalId, string termsId, int start, int limit, string sort)
        {
            return Channel.SearchTermsAsync(securityToken, termsInternalId, termsId, start, limit, sort);
        }
        
        public Task<ApplicationTransactionResponse> AddApplicationTransactionAsync(SecurityToken securityToken, ApplicationTransactionRequest applicationTransactionRequest)
        {
            return Channel.AddApplicationTransactionAsync(securityToken, applicationTransactionRequest);
        }
        
        public Task<ApplicationTransactionSearchResult> SearchApplicationTransactionsAsync(SecurityToken securityToken, SearchFilter[] filters, bool countOnly, int start, int limit, string sort)
        {
            return Channel.SearchApplicationTransactionsAsync(securityToken, filters, countOnly, start, limit, sort);
        }
        
        public Task<ApplicationTransactionResponse> MarkApplicationTransactionAsAppliedAsync(SecurityToken securityToken, string applicationTransactionInternalId)
        {
            return Channel.MarkApplicationTransactionAsAppliedAsync(securityToken, applicationTransactionInternalId);
        }

        public Task<GlobalBINData> GetCardInfoAsync(SecurityToken securityToken, string cardBIN, string customerInternalId, string paymentMethodId)
        {
            return Channel.GetCardInfoAsync(securityToken, cardBIN, customerInternalId, paymentMethodId);
        }
        
        public Task<ZipCodeData> GetZipCodeInfoAsync(SecurityToken securityToken, string zipCode)
        {
            return Channel.GetZipCodeInfoAsync(securityToken, zipCode);
        }
        
        public Task<GetReportDataResponse> GetReportDataAsync(SecurityToken securityToken, SearchFilter[] filters, string reportId, string reportName, string reportFormat)
        {
            return Channel.GetReportDataAsync(securityToken, filters, reportId, reportName, reportFormat);
        }
        
        public virtual Task OpenAsync()
        {
            return Task.Factory.FromAsync(((ICommunicationObject)(this)).BeginOpen(null, null), ((ICommunicationObject)(this)).EndOpen);
        }
        
        public virtual Task CloseAsync()
        {
            return Task.Factory.FromAsync(((ICommunicationObject)(this)).BeginClose(null, null), ((ICommunicationObject)(this)).EndClose);
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(IeBizServiceClient.EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == IeBizServiceClient.EndpointConfiguration.eBizService))
            {
                BasicHttpBinding result = new BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static EndpointAddress GetEndpointAddress(IeBizServiceClient.EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == IeBizServiceClient.EndpointConfiguration.eBizService))
            {
                return new EndpointAddress("https://soap.ebizcharge.net/eBizService.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }

        private static System.ServiceModel.Channels.Binding GetDefaultBinding()
        {
            return IeBizServiceClient.GetBindingForEndpoint(IeBizServiceClient.EndpointConfiguration.eBizService);
        }

        private static EndpointAddress GetDefaultEndpointAddress()
        {
            return IeBizServiceClient.GetEndpointAddress(IeBizServiceClient.EndpointConfiguration.eBizService);
        }

        public enum EndpointConfiguration
        {
            eBizService,
        }
    }
}
