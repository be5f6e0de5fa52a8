namespace Jalnotec.Cart.Services.Results
{
    using Jalnotec.Core.Services;

    /// <summary>
    /// The updated cart line and its cart; IsQtyAdjusted is set when the quantity was changed to
    /// meet a rule.
    /// </summary>
    public class UpdateCartLineResult : ResultBase
    {
        public GetCartResult GetCartResult { get; set; }

        public GetCartLineResult GetCartLineResult { get; set; }

        public bool IsQtyAdjusted { get; set; }
    }
}
