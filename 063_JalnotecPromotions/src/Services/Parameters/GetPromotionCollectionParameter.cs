/*
 * Holds the optional CartId whose promotions the collection handlers load.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Promotions.Services.Parameters
{
    public class GetPromotionCollectionParameter : ParameterBase
    {
        public Guid? CartId { get; set; }
    }
}
