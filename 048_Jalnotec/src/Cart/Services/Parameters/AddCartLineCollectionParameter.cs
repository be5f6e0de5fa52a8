/*
 * Groups several add-line requests for one cart, along with a product collection result supplied
 * alongside them.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Parameters
{
    public class AddCartLineCollectionParameter : ParameterBase
    {
        public Guid? CartId { get; set; }

        public IEnumerable<AddCartLineParameter> AddCartLineParameterCollection { get; set; }

        public GetProductCollectionResult GetProductCollectionResult { get; set; }
    }
}
