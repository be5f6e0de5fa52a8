/*
 * Paged query input for a cart's lines, with flags for modification access and hidden products and
 * an optional preloaded cart result.
 */
using System;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Parameters
{
    public class GetCartLineCollectionParameter : PagingParameterBase
    {
        public Guid? CartId { get; set; }

        public bool ForModification { get; set; }

        public bool GetHiddenProducts { get; set; }

        public GetCartResult GetCartResult { get; set; }
    }
}
