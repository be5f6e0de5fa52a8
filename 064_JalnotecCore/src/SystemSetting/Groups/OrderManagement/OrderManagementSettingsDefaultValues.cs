/*
 * Defines order management setting choices as enums; zero is each enum's default value, and the
 * explicit numbers are what an integer converts to, so renumbering a member changes the meaning of
 * any stored number. Description attributes give display text where the member name does not read
 * well.
 */
using System;
using System.ComponentModel;

namespace Jalnotec.Core.SystemSetting.Groups.OrderManagement
{
    /// <summary>
    /// E-check counterpart of the card iframe enum below, with only None and TokenEx, which keep
    /// the same numbers there.
    /// </summary>
    public enum EcheckPaymentGatewayIFrameType
    {
        None = 0,
        TokenEx = 10,
    }

    public enum IncreaseType
    {
        Percentage = 0,
        Amount = 1,
    }

    public enum MiniCartDisplayType
    {
        [Description("Line Item Count")]
        LineItemCount = 0,
        [Description("Total Item Quantity")]
        TotalItemQty = 1,
    }

    /// <summary>
    /// Not a flags enum, so recipient combinations are members of their own; the obsolete ones, 3
    /// through 6, point callers to the single-recipient members instead.
    /// </summary>
    public enum OrderConfirmationEmails
    {
        [Description("User Email")]
        UserEmail = 0,
        [Description("Bill To Email")]
        BillToEmail = 1,
        [Description("Ship To Email")]
        ShipToEmail = 2,
        [Obsolete("Use UserEmail and BillToEmail instead.")]
        [Description("User And Bill To Emails")]
        UserAndBillToEmails = 3,
        [Obsolete("Use UserEmail and ShipToEmail instead.")]
        [Description("User And Ship To Emails")]
        UserAndShipToEmails = 4,
        [Obsolete("Use UserEmail, BillToEmail and ShipToEmail instead.")]
        [Description("User, Bill To and Ship To Emails")]
        UserBillToAndShipToEmails = 5,
        [Obsolete("Use BillToEmail and ShipToEmail instead.")]
        [Description("Bill To And Ship To Emails")]
        BillToAndShipToEmails = 6,
        [Description("Primary Sales Rep")]
        PrimarySalesRep = 7,
    }

    /// <summary>
    /// Numbers step by ten from None at zero, leaving gaps between members.
    /// </summary>
    public enum PaymentGatewayIFrameType
    {
        None = 0,
        [Description("Token Ex")]
        TokenEx = 10,
        Paymetric = 20,
        Adyen = 30,
        Square = 40,
        Paystand = 50,
        Spreedly = 60,
        // The hosted card forms the payment service also tells apart (061's PaymentService).
        Bambora = 70,
        CyberSource = 80,
        Vantiv = 90,
        ValorPay = 100,
        ValorPayV2 = 110,
        // The iframes the saved-card step tells apart (048's AddPaymentProfile).
        Xpapylo = 120,
        ProfileTokenization = 130,
        Sisow = 140,
        PaypalDeprecated = 150,
    }

    public enum PaymetricIframeTemplateType
    {
        CreditcardWithoutCvv = 0,
        CreditcardWithCvv = 10,
    }

    /// <summary>
    /// Orderline keeps a lower-case l in code while its Description reads Order Line; UnitPrice has
    /// no Description attribute.
    /// </summary>
    public enum PromotionRoundingLevel
    {
        [Description("Order")]
        Order = 0,
        [Description("Order Line")]
        Orderline = 1,
        UnitPrice = 2,
    }

    public enum TaxCalculationType
    {
        None = 0,
        Percent = 1,
        Calculate = 2,
    }

    public enum VatPriceDisplayType
    {
        [Description("Display With VAT")]
        DisplayWithVat = 0,
        [Description("Display Without VAT")]
        DisplayWithoutVat = 1,
        [Description("Display With and Without VAT")]
        DisplayWithAndWithoutVat = 2,
    }
}
