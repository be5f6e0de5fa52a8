namespace Jalnotec.Cart.Services.Results
{
    using System.Collections.Generic;
    using Jalnotec.Core.Services;

    /// <summary>
    /// The cart lines that were removed and the cart they were taken from.
    /// </summary>
    public class RemoveCartLineCollectionResult : ResultBase
    {
        public GetCartResult GetCartResult { get; set; }

        public ICollection<GetCartLineResult> GetCartLineResults { get; set; } = new List<GetCartLineResult>();
    }
}
