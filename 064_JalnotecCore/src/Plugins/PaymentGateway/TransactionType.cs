namespace Jalnotec.Core.Plugins.PaymentGateway
{
    /// <summary>
    /// The underlying values follow declaration order, so new members belong at the end.
    /// </summary>
    public enum TransactionType
    {
        Authorization,

        Capture,

        Sale,

        Void,

        Credit,

        Reversal,

        GetPaymentProfile,

        StorePaymentProfile,

        RemovePaymentProfile,

        ThreeDSAuthentication,

        Other,

        ECheck,

        /// <summary>
        /// Records a payment that a hosted payment page has already taken (PayPal Express, Paystand's
        /// drop-in) without a further call, where the settings submit no sale.
        /// </summary>
        Bill,
    }
}
