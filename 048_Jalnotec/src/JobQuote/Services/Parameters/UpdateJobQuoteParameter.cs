/*
 * Update input holding a job quote identifier and the cart line DTOs to apply. The mapper profile
 * builds it from a JobQuoteModel.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Cart.Services.Dtos;

namespace Jalnotec.JobQuote.Services.Parameters
{
    using Jalnotec.Data.Entities;

    public class UpdateJobQuoteParameter : ParameterBase
    {
        public ICollection<CartLineDto> JobQuoteLineCollection { get; set; }

        public Guid JobQuoteId { get; set; }
    }
}
