/*
 * Loads every product named by the requested bins in one service call and stores them in
 * result.ProductDtos, where the bin handler matches each entry by product id. A service failure
 * passes its sub code and message straight through. A short or missing product list stops the
 * chain with DataNotFound.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiBinCollectionHandler
{
	/// <summary>
	/// Handles getting the products.
	/// </summary>
	[DependencyName("GetProducts")]
	public sealed class GetProducts : HandlerBase<AddVmiBinCollectionParameter, AddVmiBinCollectionResult>
	{
		protected readonly IProductService ProductService;

		public GetProducts(IProductService productService)
		{
			this.ProductService = productService;
		}

		public override int Order => 700;

		public override AddVmiBinCollectionResult Execute(IUnitOfWork unitOfWork, AddVmiBinCollectionParameter parameter, AddVmiBinCollectionResult result)
		{
			// Distinct makes a product repeated across bins count once. Example: bins for products
			// A, A and B request two ids, and the check below then expects exactly two products
			// back.
			System.Guid[] productIds = parameter.VmiBinDtos
				.Select(o => o.ProductId)
				.Distinct()
				.ToArray();

			GetProductCollectionResult getProductCollectionResult = this.ProductService.GetProductCollection(new GetProductCollectionParameter
			{
				ProductIds = productIds
			});
			if (getProductCollectionResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, getProductCollectionResult.SubCode, getProductCollectionResult.Message);
			}

			// Validate that all products were found and none were missing
			if (getProductCollectionResult.ProductDtos == null || getProductCollectionResult.ProductDtos.Count != productIds.Length)
			{
				return this.CreateErrorServiceResult<AddVmiBinCollectionResult>(result, SubCode.DataNotFound, MessageProvider.Current.Product_NotFound);
			}

			result.ProductDtos = getProductCollectionResult.ProductDtos;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
