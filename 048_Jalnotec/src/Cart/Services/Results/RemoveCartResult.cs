namespace Jalnotec.Cart.Services.Results
{
    using Jalnotec.Core.Services;

    /// <summary>
    /// The cart that was emptied or removed.
    /// </summary>
    public class RemoveCartResult : ResultBase
    {
        public GetCartResult GetCartResult { get; set; }
    }
}
