/*
 * Builds Payeezy REST request objects from a SubmitTransactionParameter. GetRequestFromTransaction
 * maps the platform transaction type to a Payeezy name. GetPayeezyRequest then fills the amount,
 * the card and billing data, optional level 2/3 data and the prior-transaction references. When
 * the token-gateway flag is set, the card fields are rewritten after that. Carts and order lines
 * come from no-tracking unit-of-work queries that use the reference number as the order number; a
 * missing cart is logged as a warning and comes back as null.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Rest.Factories
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Jalnotec.Common.Logging;
  using Jalnotec.Core.Extensions;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Plugins.EntityUtilities;
  using Jalnotec.Core.Plugins.PaymentGateway;
  using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Extensions;
  using Jalnotec.PaymentGateway.Payeezy.ClientVersions.Rest.Dto;

  public sealed class PayeezyRequestFactory : BasePayeezyRequestFactory, IPayeezyRequestFactory, IDependency
  {
    /// <summary>
    /// Payeezy transaction_type values. The first five go to the base constructor, and
    /// SplitShipment replaces Capture only inside HandleSplitShipment.
    /// </summary>
    public const string Authorize = "authorize";
    public const string Purchase = "purchase";
    public const string Capture = "capture";
    public const string Refund = "refund";
    public const string Void = "void";
    public const string SplitShipment = "split";

    private readonly PayeezySettings payeezySettings;
    private readonly IUnitOfWorkFactory unitOfWorkFactory;
    private readonly ICustomerOrderUtilities customerOrderUtilities;

    public PayeezyRequestFactory(
      PayeezySettings payeezySettings,
      IUnitOfWorkFactory unitOfWorkFactory,
      ICustomerOrderUtilities customerOrderUtilities)
      : base(Authorize, Purchase, Capture, Refund, Void)
    {
      this.payeezySettings = payeezySettings;
      this.unitOfWorkFactory = unitOfWorkFactory;
      this.customerOrderUtilities = customerOrderUtilities;
    }

    public PayeezyRequest GetRequestFromTransaction(SubmitTransactionParameter parameter, bool useTokenExGateway)
    {
      PayeezyRequest request;
      // Credit and Refund both become a Payeezy refund. Any type not listed throws
      // ArgumentException, and no request is built.
      switch (parameter.TransactionType)
      {
        case TransactionType.Authorize:
          request = this.GetPayeezyRequest(parameter, Authorize);
          break;
        case TransactionType.Sale:
          request = this.GetPayeezyRequest(parameter, Purchase);
          break;
        case TransactionType.Capture:
          request = this.GetPayeezyRequest(parameter, Capture);
          break;
        case TransactionType.Credit:
          request = this.GetPayeezyRequest(parameter, Refund);
          break;
        case TransactionType.Void:
          request = this.GetPayeezyRequest(parameter, Void);
          break;
        case TransactionType.Refund:
          request = this.GetPayeezyRequest(parameter, Refund);
          break;
        default:
          throw new ArgumentException($"{parameter.TransactionType} transaction type is not supported.");
      }

      // Without the token gateway, or when the type carried no card, the request is returned as
      // built.
      if (!useTokenExGateway || request.CreditCard == null)
      {
        return request;
      }

      // For the token gateway the card number is wrapped in triple braces and the CVV is removed.
      // For example, a value abc becomes {{{abc}}}.
      request.CreditCard.CardNumber = "{{{" + request.CreditCard.CardNumber + "}}}";
      request.CreditCard.Cvv = null;
      return request;
    }

    public string ConvertToPayeezyAmountFormat(decimal decimalAmount)
    {
      // Multiplies by 100 and casts to int, which truncates toward zero: 12.345 gives 1234.5 and
      // then "1234". A product outside the int range makes the cast throw OverflowException.
      return ((int)(decimalAmount * 100)).ToString();
    }

    private PayeezyRequest GetPayeezyRequest(SubmitTransactionParameter parameter, string transactionType)
    {
      var request = new PayeezyRequest
      {
        MerchantReference = parameter.ReferenceNumber,
        TransactionType = transactionType,
        Amount = this.ConvertToPayeezyAmountFormat(parameter.Amount),
        CurrencyCode = parameter.CurrencyCode
      };

      if (RequiresCreditCard(transactionType))
      {
        // The cart is loaded only to supply the billing country. If no order matches the reference
        // number, cart is null and Country stays null.
        var cart = this.GetCart(parameter);

        request.CreditCard = new PayeezyRequestCreditCard
        {
          Type = parameter.CreditCard.CardType,
          CardHolderName = parameter.CreditCard.CardHolderName,
          CardNumber = parameter.CreditCard.CardNumber,
          ExpirationDate = this.CovertToPayeezyExpirationDateFormat(new DateTime(parameter.CreditCard.ExpirationYear, parameter.CreditCard.ExpirationMonth, 1)),
          Cvv = parameter.CreditCard.SecurityCode
        };
        // Fields are cut to fixed lengths: street 19, postal code 7, city 7, state 2 and country 2
        // characters. The street joins both address lines and is trimmed, so an empty Address2
        // leaves no trailing space.
        request.BillingAddress = new PayeezyBillingAddress
        {
          Street = (parameter.BillToAddress.Address1 + " " + parameter.BillToAddress.Address2).Trim().Truncate(19),
          ZipPostalCode = parameter.BillToAddress.PostalCode.Truncate(7),
          City = parameter.BillToAddress.City.Truncate(7),
          StateProvince = parameter.BillToAddress.State.Truncate(2),
          Country = cart?.Customer.Country?.IsoCode2.Truncate(2)
        };
      }

      if (this.payeezySettings.EnableLevel2And3DataOnTransactions)
      {
        // This tests the platform transaction type, not the Payeezy name. So only sales and
        // authorizations carry level 2/3 data, and only while the setting is on.
        if (parameter.TransactionType == TransactionType.Sale || parameter.TransactionType == TransactionType.Authorize)
        {
          this.SetLevel2And3Data(parameter, request);
        }
      }

      // Types that don't need a prior transaction return here and skip the original token, the tag
      // and split handling.
      if (!RequiresTransactionId(transactionType))
      {
        return request;
      }

      request.TransactionId = parameter.OriginalRequestToken;
      request.TransactionTag = parameter.OriginalRequestNumber;

      HandleSplitShipment(parameter, transactionType, request);

      return request;
    }

    /// <summary>
    /// Includes the customer and ship-to countries and the placing user, and returns the first
    /// order whose number equals the reference number.
    /// </summary>
    private CustomerOrder GetCart(SubmitTransactionParameter parameter)
    {
      var cart = this.unitOfWorkFactory.GetUnitOfWork()
        .GetRepository<CustomerOrder>()
        .GetTableAsNoTracking()
        .Include(o => o.Customer)
        .ThenInclude(c => c.Country)
        .Include(o => o.ShipTo)
        .ThenInclude(c => c.Country)
        .Include(o => o.PlacedByUserProfile)
        .FirstOrDefault(o => o.OrderNumber == parameter.ReferenceNumber);

      if (cart is null)
      {
        LogHelper.For(this).Warn($"Cart with {nameof(CustomerOrder.OrderNumber)} equal to `{parameter.ReferenceNumber}` was not found.");
        return null;
      }

      return cart;
    }

    /// <summary>
    /// Only a capture whose Properties hold a non-blank SplitShipment entry changes: it copies the
    /// value and renames the type to split. A blank value, or any other type, leaves the request
    /// untouched.
    /// </summary>
    private static void HandleSplitShipment(SubmitTransactionParameter parameter, string transactionType, PayeezyRequest payeezyRequest)
    {
      var isSplitShipment = false;
      var splitShipment = string.Empty;
      if (transactionType == Capture && parameter.Properties.TryGetValue("SplitShipment", out var value))
      {
        isSplitShipment = true;
        splitShipment = value;
      }

      if (isSplitShipment && splitShipment.IsNotBlank())
      {
        payeezyRequest.SplitShipment = splitShipment;
        payeezyRequest.TransactionType = SplitShipment;
      }
    }

    private void SetLevel2And3Data(
        SubmitTransactionParameter parameter,
        PayeezyRequest payeezyRequest)
    {
      // Only American Express, Mastercard and Visa cards get level 2/3 data. Other card types
      // leave both blocks null.
      if (!IsValidLevel2And3CardType(parameter))
      {
        return;
      }

      // An empty array means the whole cart's lines are used. A non-empty one limits the level 3
      // items to those line ids.
      var orderLinesToCapture = GetOrderLinesToCapture(parameter);

      var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
      // This overload takes the same unit of work that GetOrderLines uses next.
      var cart = this.GetCart(unitOfWork, parameter, orderLinesToCapture);

      var orderLines = GetOrderLines(unitOfWork, orderLinesToCapture, cart);

      this.SetLevel2Data(parameter, payeezyRequest, cart);

      this.SetLevel3Data(parameter, payeezyRequest, cart, orderLines);
    }

    private void SetLevel2Data(SubmitTransactionParameter parameter, PayeezyRequest payeezyRequest, CustomerOrder cart)
    {
      payeezyRequest.Level2 = new PayeezyRequestLevel2
      {
        Tax1Amount = cart.TaxAmount,
        CustomerRef = parameter.ErpNumber,
      };
    }

    private void SetLevel3Data(SubmitTransactionParameter parameter, PayeezyRequest payeezyRequest, CustomerOrder cart, ICollection<OrderLine> orderLines)
    {
      // Tax and ship-from come from the cart, and ship-to details come from the parameter's
      // ship-to address. Each field is null when that address is null, and the name then becomes a
      // single space.
      payeezyRequest.Level3 = new PayeezyRequestLevel3
      {
        TaxAmount = cart.TaxAmount,
        ShipFromZip = cart.DefaultWarehouse.PostalCode,
        ShipTo = new PayeezyRequestShipTo
        {
          Name = $"{parameter.ShipToAddress?.FirstName} {parameter.ShipToAddress?.LastName}",
          CustomerNumber = cart.ShipTo?.ErpNumber,
          Address1 = $"{parameter.ShipToAddress?.Address1} {parameter.ShipToAddress?.Address2}",
          City = parameter.ShipToAddress?.City,
          State = parameter.ShipToAddress?.State,
          Zip = parameter.ShipToAddress?.PostalCode,
          Country = cart.ShipTo?.Country?.IsoCode2,
          Email = parameter.ShipToAddress != null && parameter.ShipToAddress.Email.IsBlank()
              ? cart.PlacedByUserProfile?.Email
              : parameter.ShipToAddress?.Email,
          Phone = parameter.ShipToAddress?.Phone
        }
      };

      // Visa and Mastercard get itemized lines with product codes, and Visa adds discount,
      // freight, zero duty and commodity codes. Other accepted cards get only description,
      // quantity and unit cost; given the check in SetLevel2And3Data, that means American Express.
      if (IsVisa(parameter.CreditCard.CardType) || IsMastercard(parameter.CreditCard.CardType))
      {
        if (IsVisa(parameter.CreditCard.CardType))
        {
          payeezyRequest.Level3.DiscountAmount = this.customerOrderUtilities.GetTotalDiscountAmount(cart);
          payeezyRequest.Level3.FreightAmount = cart.ShippingCharges;
          payeezyRequest.Level3.DutyAmount = 0;
        }

        payeezyRequest.Level3.RequestItems = new List<PayeezyRequestItem>();
        foreach (var orderLine in orderLines)
        {
          var item = new PayeezyRequestItem
          {
            Description = orderLine.Description,
            ProductCode = orderLine.Product?.ErpNumber.Length > 11
              ? orderLine.Product?.ErpNumber.Substring(0, 11)
              : orderLine.Product?.ErpNumber,
            Quantity = orderLine.QtyOrdered,
            UnitCost = Convert.ToDecimal(string.Format("{0:F2}", orderLine.UnitNetPrice)),
            UnitOfMeasure = orderLine.UnitOfMeasure,
            LineItemTotal = orderLine.UnitNetPrice * orderLine.QtyOrdered,
            DiscountIndicator = orderLine.UnitNetPrice < orderLine.UnitRegularPrice ? 1 : 0,
            GrossNetIndicator = 0
          };

          if (IsVisa(parameter.CreditCard.CardType))
          {
            item.CommodityCode = orderLine.Product?.Unspsc;
          }

          payeezyRequest.Level3.RequestItems.Add(item);
        }
      }
      else
      {
        payeezyRequest.Level3.RequestItems = orderLines.Select(o => new PayeezyRequestItem
        {
          Description = o.Description,
          Quantity = o.QtyOrdered,
          UnitCost = o.UnitNetPrice
        }).ToList();
      }
    }

    private static ICollection<OrderLine> GetOrderLines(IUnitOfWork unitOfWork, Guid[] orderLineIds, CustomerOrder cart)
    {
      // With line ids, this queries only those lines of this cart. Without ids, it returns the
      // lines loaded with the cart.
      if (orderLineIds.Any())
      {
        return unitOfWork.GetRepository<OrderLine>().GetTableAsNoTracking()
          .Where(o => o.CustomerOrderId == cart.Id)
          .WhereContains(o => o.Id, orderLineIds)
          .ToList();
      }

      return cart.OrderLines;
    }

    private CustomerOrder GetCart(IUnitOfWork unitOfWork, SubmitTransactionParameter parameter, Guid[] orderLineIds)
    {
      IQueryable<CustomerOrder> queryable = unitOfWork.GetRepository<CustomerOrder>()
      .GetTableAsNoTracking()
      .Include(o => o.ShipTo.Country)
      .Include(o => o.DefaultWarehouse)
      .Include(o => o.PlacedByUserProfile);
      // Order lines and their products are loaded with the cart only when no line ids were given,
      // which matches the branch GetOrderLines takes.
      if (!orderLineIds.Any())
      {
        queryable = queryable
          .Include(o => o.OrderLines).ThenInclude(ol => ol.Product);
      }

      var cart = queryable.FirstOrDefault(o => o.OrderNumber == parameter.ReferenceNumber);

      if (cart is null)
      {
        LogHelper.For(this).Warn($"Cart with {nameof(CustomerOrder.OrderNumber)} equal to `{parameter.ReferenceNumber}` was not found.");
        return null;
      }

      return cart;
    }

    private static Guid[] GetOrderLinesToCapture(SubmitTransactionParameter parameter)
    {
      // Reads the LinesToCapture property, split on commas and semicolons. Empty pieces are
      // dropped and each piece is trimmed before ToGuid, so "a, b;;c" yields three ids. A missing
      // property gives an empty array.
      parameter.Properties.TryGetValue("LinesToCapture", out var linesToCaptureValue);
      return linesToCaptureValue?.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
        .Select(o => o.Trim().ToGuid())
        .ToArray() ?? Array.Empty<Guid>();
    }

    private static bool IsValidLevel2And3CardType(SubmitTransactionParameter parameter)
    {
      return IsAmericanExpress(parameter.CreditCard.CardType)
          || IsMastercard(parameter.CreditCard.CardType)
          || IsVisa(parameter.CreditCard.CardType);
    }
  }
}
