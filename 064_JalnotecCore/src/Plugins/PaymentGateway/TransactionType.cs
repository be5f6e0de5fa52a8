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
    }
}
