/*
 * Object graph serialized with Newtonsoft.Json as the body of a Payeezy REST transaction.
 * PayeezyRequest holds the top-level fields and nests the card, the billing address and the
 * optional level 2 and level 3 blocks. The level 3 block in turn carries the ship-to address and
 * the line items. The request factory fills these objects, and any property it leaves unset keeps
 * its default.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Rest.Dto
{
  using System.Collections.Generic;
  using Newtonsoft.Json;

  public sealed class PayeezyRequest : IPayeezyRequest
  {
    /// <summary>
    /// Every request starts with the payment method set to credit_card, and the factory never
    /// changes it.
    /// </summary>
    public PayeezyRequest()
    {
      this.Method = "credit_card";
    }

    /// <summary>
    /// This property has no JsonProperty attribute, so Newtonsoft writes it under its own name,
    /// TransactionId. The factory sets it from the original request token, and only for types that
    /// need a prior transaction.
    /// </summary>
    public string TransactionId { get; set; }

    [JsonProperty("merchant_ref")]
    public string MerchantReference { get; set; }

    [JsonProperty("transaction_type")]
    public string TransactionType { get; set; }

    [JsonProperty("transaction_tag")]
    public string TransactionTag { get; set; }

    [JsonProperty("method")]
    public string Method { get; set; }

    /// <summary>
    /// Amount in minor units, held as a string. For example, 12.34 becomes "1234" through the
    /// factory's ConvertToPayeezyAmountFormat.
    /// </summary>
    [JsonProperty("amount")]
    public string Amount { get; set; }

    /// <summary>
    /// Set only on a capture that carries a SplitShipment property, at the same time as
    /// transaction_type becomes "split".
    /// </summary>
    [JsonProperty("split_shipment")]
    public string SplitShipment { get; set; }

    [JsonProperty("currency_code")]
    public string CurrencyCode { get; set; }

    [JsonProperty("credit_card")]
    public PayeezyRequestCreditCard CreditCard { get; set; }

    [JsonProperty("billing_address")]
    public PayeezyBillingAddress BillingAddress { get; set; }

    [JsonProperty("level2")]
    public PayeezyRequestLevel2 Level2 { get; set; }

    [JsonProperty("level3")]
    public PayeezyRequestLevel3 Level3 { get; set; }
  }

  public sealed class PayeezyRequestCreditCard
  {
    [JsonProperty("type")]
    public string Type { get; set; }

    [JsonProperty("cardholder_name")]
    public string CardHolderName { get; set; }

    [JsonProperty("card_number")]
    public string CardNumber { get; set; }

    [JsonProperty("exp_date")]
    public string ExpirationDate { get; set; }

    [JsonProperty("cvv")]
    public string Cvv { get; set; }
  }

  /// <summary>
  /// One order line in the level 3 data. For cards other than Visa and Mastercard only description,
  /// quantity and unit cost are set, and the rest keep their defaults of null or 0.
  /// </summary>
  public sealed class PayeezyRequestItem
  {
    [JsonProperty("commodity_code")]
    public string CommodityCode { get; set; }

    [JsonProperty("description")]
    public string Description { get; set; }

    /// <summary>
    /// The factory cuts the product's ERP number to its first 11 characters.
    /// </summary>
    [JsonProperty("product_code")]
    public string ProductCode { get; set; }

    [JsonProperty("quantity")]
    public decimal Quantity { get; set; }

    /// <summary>
    /// Rounded to two decimals for Visa and Mastercard lines; for other cards it is the raw unit
    /// net price.
    /// </summary>
    [JsonProperty("unit_cost")]
    public decimal UnitCost { get; set; }

    [JsonProperty("unit_of_measure")]
    public string UnitOfMeasure { get; set; }

    [JsonProperty("line_item_total")]
    public decimal LineItemTotal { get; set; }                                    // quantity * unit_cost

    /// <summary>
    /// 1 when the line's unit net price is below its regular price, otherwise 0.
    /// </summary>
    [JsonProperty("discount_indicator")]
    public int DiscountIndicator { get; set; }

    [JsonProperty("gross_net_indicator")]
    public int GrossNetIndicator { get; set; }                                  // 0
  }

  /// <summary>
  /// Level 2 data. The factory fills only tax1_amount, from the cart tax, and customer_ref, from
  /// the ERP number; the tax2 fields keep their defaults.
  /// </summary>
  public sealed class PayeezyRequestLevel2
  {
    [JsonProperty("tax1_amount")]
    public decimal Tax1Amount { get; set; }

    [JsonProperty("tax1_number")]
    public string Tax1Number { get; set; }

    [JsonProperty("tax2_Amount")]
    public decimal Tax2Amount { get; set; }

    [JsonProperty("tax2_number")]
    public string Tax2Number { get; set; }

    [JsonProperty("customer_ref")]
    public string CustomerRef { get; set; }
  }

  /// <summary>
  /// Level 3 data. The three nullable amounts stay null unless the card is Visa, while line_items
  /// is filled for every card type that gets level 3 data.
  /// </summary>
  public sealed class PayeezyRequestLevel3
  {
    [JsonProperty("alt_tax_amount")]
    public decimal TaxAmount { get; set; }

    [JsonProperty("alt_tax_id")]
    public string TaxId { get; set; }

    [JsonProperty("discount_amount")]
    public decimal? DiscountAmount { get; set; }

    [JsonProperty("duty_amount")]
    public decimal? DutyAmount { get; set; }

    [JsonProperty("freight_amount")]
    public decimal? FreightAmount { get; set; }

    /// <summary>
    /// Filled from the postal code of the cart's default warehouse.
    /// </summary>
    [JsonProperty("ship_from_zip")]
    public string ShipFromZip { get; set; }

    [JsonProperty("ship_to_address")]
    public PayeezyRequestShipTo ShipTo { get; set; }

    [JsonProperty("line_items")]
    public List<PayeezyRequestItem> RequestItems { get; set; }
  }

  /// <summary>
  /// Ship-to block built from the transaction's ship-to address, with the customer number and
  /// country taken from the cart's ship-to record.
  /// </summary>
  public sealed class PayeezyRequestShipTo
  {
    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("customer_number")]
    public string CustomerNumber { get; set; }

    [JsonProperty("address_1")]
    public string Address1 { get; set; }

    [JsonProperty("city")]
    public string City { get; set; }

    [JsonProperty("state")]
    public string State { get; set; }

    [JsonProperty("zip")]
    public string Zip { get; set; }

    [JsonProperty("country")]
    public string Country { get; set; }

    [JsonProperty("email")]
    public string Email { get; set; }

    [JsonProperty("phone")]
    public string Phone { get; set; }
  }
}
