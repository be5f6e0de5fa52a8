/*
 * Describes which product prices to fetch. Each GetProductPriceParameter names one product with an
 * optional unit of measure, quantity, order line and configuration, and the collection wrapper
 * holds several of them for one request.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetProductPriceCollectionParameter : ParameterBase
    {
        
        /// <summary>
        /// Stores the given collection reference as is, so the wrapper and the caller share one
        /// collection.
        /// </summary>
        public GetProductPriceCollectionParameter(ICollection<GetProductPriceParameter> productPriceParameter)
        {
            this.GetProductPriceParameters = productPriceParameter;
        }

        public ICollection<GetProductPriceParameter> GetProductPriceParameters { get; set; }
    }

    /// <summary>
    /// A plain item that, unlike the wrapper, does not derive from ParameterBase.
    /// </summary>
    public class GetProductPriceParameter
    {
        /// <summary>
        /// Leaves UnitOfMeasure, QtyOrdered, OrderLine and Configuration null.
        /// </summary>
        public GetProductPriceParameter(Guid productId)
        {
            this.ProductId = productId;
        }

        /// <summary>
        /// Order line and configuration default to null, so a caller can pass only product, unit
        /// and quantity.
        /// </summary>
        public GetProductPriceParameter(Guid productId, string unitOfMeasure, decimal? qtyOrdered, OrderLine orderLine = null, List<Guid> configuration = null)
        {
            this.ProductId = productId;
            this.UnitOfMeasure = unitOfMeasure;
            this.QtyOrdered = qtyOrdered;
            this.OrderLine = orderLine;
            this.Configuration = configuration;
        }

        public Guid ProductId { get; set; }

        public string UnitOfMeasure { get; set; }

        public decimal? QtyOrdered { get; set; }

        public OrderLine OrderLine { get; set; }

        public List<Guid> Configuration { get; set; }
    }
}
