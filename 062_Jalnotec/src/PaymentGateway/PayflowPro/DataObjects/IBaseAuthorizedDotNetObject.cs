namespace Jalnotec.PaymentGateway.PayflowPro.DataObjects
{
    /// <summary>
    /// Marks the name-value objects that ObjectHelper posts and reads by reflection (user, transaction,
    /// addresses, card, response); written from its callers, which use no member of it.
    /// </summary>
    public interface IBaseAuthorizedDotNetObject
    {
    }
}
