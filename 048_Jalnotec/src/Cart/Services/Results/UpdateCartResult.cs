namespace Jalnotec.Cart.Services.Results
{
    using Jalnotec.Core.Services;

    /// <summary>
    /// The cart after an update or a submit, with what the submit steps hand on to each other.
    /// </summary>
    public class UpdateCartResult : ResultBase
    {
        public GetCartResult GetCartResult { get; set; }

        public bool RecalculateCart { get; set; }

        public bool IsAlternateCart { get; set; }

        public bool IsRestrictedProductExistInCart { get; set; }

        public bool IsRestrictedProductRemovedFromCart { get; set; }

        public dynamic ConfirmationEmailModel { get; set; }

        public dynamic OrderApprovalEmailModel { get; set; }
    }
}
