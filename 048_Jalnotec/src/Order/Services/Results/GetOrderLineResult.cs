/*
 * One line of an order result; unlike the collections in GetOrderResult, SectionOptions has no
 * initialiser and is null until assigned.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Order.Services.Results
{
    public class GetOrderLineResult : ResultBase
    {
        public OrderHistoryLine OrderHistoryLine { get; set; }

        public ProductDto ProductDto { get; set; }

        public ICollection<Dtos.SectionOptionDto> SectionOptions { get; set; }
    }
}
