/*
 * Gathers the fields of one tax transaction into a single CreateTransactionModel through chained
 * calls, each of which sets a field or adds an address or line and returns the same builder.
 * WithItemDiscount changes only the line added most recently and throws when no line has been
 * added yet. GetCreateTransactionModel returns that same live model, so later builder calls still
 * change it. Create hands the model to AvaTaxClient.CreateTransaction. AvaTaxError takes its
 * message from the nested error.error.message.
 */
namespace Avalara.AvaTax.RestClient
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Builds the transaction that AvaTaxClient sends, with the steps the tax calculator calls.
    /// WithItemDiscount marks the last line added.
    /// </summary>
    public class TransactionBuilder
    {
        private readonly AvaTaxClient client;
        private readonly CreateTransactionModel model;

        public TransactionBuilder(AvaTaxClient client, string companyCode, DocumentType type, string customerCode)
        {
            this.client = client;
            this.model = new CreateTransactionModel { companyCode = companyCode, type = type, customerCode = customerCode, date = DateTime.UtcNow };
        }

        public TransactionBuilder WithDate(DateTime date)
        {
            this.model.date = date;
            return this;
        }

        public TransactionBuilder WithPurchaseOrderNumber(string purchaseOrderNo)
        {
            this.model.purchaseOrderNo = purchaseOrderNo;
            return this;
        }

        public TransactionBuilder WithDiscountAmount(decimal discount)
        {
            this.model.discount = discount;
            return this;
        }

        public TransactionBuilder WithEntityUseCode(string entityUseCode)
        {
            this.model.entityUseCode = entityUseCode;
            return this;
        }

        public TransactionBuilder WithCurrencyCode(string currencyCode)
        {
            this.model.currencyCode = currencyCode;
            return this;
        }

        public TransactionBuilder WithCommit()
        {
            this.model.commit = true;
            return this;
        }

        public TransactionBuilder WithAddress(TransactionAddressType type, string line1, string line2, string line3, string city, string region, string postalCode, string country)
        {
            this.model.addresses[type] = new AddressLocationInfo { line1 = line1, line2 = line2, line3 = line3, city = city, region = region, postalCode = postalCode, country = country };
            return this;
        }

        public TransactionBuilder WithLineItem(decimal amount, decimal quantity, string taxCode, string description, string itemCode, string lineNumber)
        {
            this.model.lines.Add(new LineItemModel { amount = amount, quantity = quantity, taxCode = taxCode, description = description, itemCode = itemCode, number = lineNumber });
            return this;
        }

        public TransactionBuilder WithItemDiscount(bool discounted)
        {
            var line = this.model.lines.LastOrDefault() ?? throw new InvalidOperationException("No line to discount.");
            line.discounted = discounted;
            return this;
        }

        public CreateTransactionModel GetCreateTransactionModel() => this.model;

        public TransactionModel Create() => this.client.CreateTransaction(this.model);
    }

    public enum DocumentType
    {
        SalesOrder,
        SalesInvoice
    }

    public enum TransactionAddressType
    {
        SingleLocation,
        ShipFrom,
        ShipTo
    }

    public class CreateTransactionModel
    {
        public DocumentType type { get; set; }

        public string companyCode { get; set; }

        public DateTime date { get; set; }

        public string customerCode { get; set; }

        public string purchaseOrderNo { get; set; }

        public decimal? discount { get; set; }

        public string entityUseCode { get; set; }

        public string currencyCode { get; set; }

        public bool? commit { get; set; }

        public Dictionary<TransactionAddressType, AddressLocationInfo> addresses { get; set; } = new Dictionary<TransactionAddressType, AddressLocationInfo>();

        public List<LineItemModel> lines { get; set; } = new List<LineItemModel>();

        public override string ToString() => Newtonsoft.Json.JsonConvert.SerializeObject(this, AvaTaxClient.Settings);
    }

    public class AddressLocationInfo
    {
        public string line1 { get; set; }

        public string line2 { get; set; }

        public string line3 { get; set; }

        public string city { get; set; }

        public string region { get; set; }

        public string postalCode { get; set; }

        public string country { get; set; }
    }

    public class LineItemModel
    {
        public string number { get; set; }

        public decimal? quantity { get; set; }

        public decimal? amount { get; set; }

        public string taxCode { get; set; }

        public string itemCode { get; set; }

        public string description { get; set; }

        public bool? discounted { get; set; }
    }

    public class TransactionModel
    {
        public string code { get; set; }

        public decimal? totalAmount { get; set; }

        public decimal? totalTax { get; set; }

        public decimal? totalTaxCalculated { get; set; }
    }

    /// <summary>
    /// The service's error answer, thrown by AvaTaxClient.
    /// </summary>
    public class AvaTaxError : Exception
    {
        public AvaTaxError(ErrorResult error)
            : base(error?.error?.message)
        {
            this.error = error;
        }

        public ErrorResult error { get; }
    }

    public class ErrorResult
    {
        public ErrorInfo error { get; set; }
    }

    public class ErrorInfo
    {
        public ErrorCodeId code { get; set; }

        public string message { get; set; }

        public List<ErrorDetail> details { get; set; }
    }

    public class ErrorDetail
    {
        public ErrorCodeId code { get; set; }

        public string message { get; set; }

        public string faultSubCode { get; set; }
    }

    public enum ErrorCodeId
    {
        ServerConfiguration,
        AddressRequired,
        FailedToValidate,
        AuthenticationException
    }
}
