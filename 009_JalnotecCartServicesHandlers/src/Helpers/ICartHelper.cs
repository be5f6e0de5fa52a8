namespace Jalnotec.Cart.Services.Handlers.Helpers
{
	using System;
	using System.Collections.Generic;
	using Jalnotec.Cart.Services.Dtos;
	using Jalnotec.Cart.Services.Results;
	using Jalnotec.Catalog.Services.Dtos;
	using Jalnotec.Catalog.Services.Results;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Data.Entities;

	/// <summary>
	/// Provides access to helper functions for the collection of cart routines.
	/// </summary>
	public interface ICartHelper : IDependency
	{
		/// <summary>
		/// Creates the get cart line result.
		/// </summary>
		/// <param name="orderLine">The order line.</param>
		/// <param name="productDto">The product dto.</param>
		/// <param name="orderLines">The order lines.</param>
		/// <param name="unitOfWork">The unit of work.</param>
		/// <returns>GetCartLineResult.</returns>
		GetCartLineResult CreateGetCartLineResult(OrderLine orderLine, ProductDto productDto, ICollection<OrderLine> orderLines, IUnitOfWork unitOfWork = null);

		/// <summary>
		/// Maps the configuration to section options.
		/// </summary>
		/// <param name="orderLine">The order line.</param>
		/// <param name="cartLineResult">The cart line result.</param>
		void MapConfigurationToSectionOptions(OrderLine orderLine, GetCartLineResult cartLineResult);

		/// <summary>
		/// Recalculates the cart.
		/// </summary>
		/// <param name="unitOfWork">The unit of work.</param>
		/// <param name="customerOrder">The customer order.</param>
		/// <param name="orderLine">The order line.</param>
		/// <param name="recalculateTaxAndShipping">if set to <c>true</c> [recalculate tax and shipping].</param>
		[Obsolete("Use PricingPipeline instead.")]
		void RecalculateCart(IUnitOfWork unitOfWork, CustomerOrder customerOrder, OrderLine orderLine = null, bool recalculateTaxAndShipping = true);

		/// <summary>
		/// Recalculates the promotions.
		/// </summary>
		/// <param name="customerOrder">The customer order.</param>
		[Obsolete("Use PricingPipeline instead.")]
		void RecalculatePromotions(CustomerOrder customerOrder);

		/// <summary>
		/// Recalculates the shipping.
		/// </summary>
		/// <param name="customerOrder">The customer order.</param>
		/// <param name="shipViaId">The ship via id.</param>
		[Obsolete("Use PricingPipeline instead.")]
		bool RecalculateShipping(CustomerOrder customerOrder, Guid? shipViaId = null);

		/// <summary>
		/// Recalculates the tax.
		/// </summary>
		/// <param name="customerOrder">The customer order.</param>
		/// <param name="unitOfWork">The unit of work.</param>
		[Obsolete("Use PricingPipeline instead.")]
		void RecalculateTax(CustomerOrder customerOrder, IUnitOfWork unitOfWork);

		/// <summary>
		/// Gets the product dto collection.
		/// </summary>
		/// <param name="orderLines">The order lines.</param>
		GetProductCollectionResult GetProductDtoCollection(ICollection<OrderLine> orderLines);

		/// <summary>
		/// Recalculates the order total.
		/// </summary>
		/// <param name="customerOrder">The customer order.</param>
		[Obsolete("Use PricingPipeline instead.")]
		void RecalculateOrderTotal(CustomerOrder customerOrder);
	}
}
