/*
 * Routes each cart and cart-line operation to a handler chosen by its parameter and result types.
 * Every public method asks HandlerFactory for the IHandler matching its parameter/result pair. It
 * passes that handler the unit of work from the inherited UnitOfWorkFactory, the caller's
 * parameter and a new empty result, then returns whatever the handler returns. The class keeps
 * only the injected handler factory and one constant, and each method carries [Transaction], so
 * the cart logic itself sits in the handlers.
 */
namespace Jalnotec.Cart.Services
{
	using Jalnotec.Cart.Services.Dtos;
	using Jalnotec.Cart.Services.Handlers;
	using Jalnotec.Cart.Services.Parameters;
	using Jalnotec.Cart.Services.Results;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Services;
	using Jalnotec.Core.Services.Handlers;

	/// <summary>
	/// Implements ICartService and is tagged IDependency; the constructor forwards the unit-of-work
	/// factory to ServiceBase and keeps the handler factory for itself.
	/// </summary>
	public class CartService : ServiceBase, ICartService, IDependency
	{
		/// <summary>
		/// Public constant naming a session entry for shipping costs; because it is const, its
		/// value is compiled into calling assemblies, so changing it means rebuilding them too.
		/// </summary>
		public const string ShippingCostsSessionName = "CartService_ShippingCosts";

		/// <summary>
		/// Set once in the constructor and read on every call, so the handler implementation is
		/// chosen outside this class.
		/// </summary>
		protected readonly IHandlerFactory HandlerFactory;

		public CartService(IUnitOfWorkFactory unitOfWorkFactory, IHandlerFactory handlerFactory)
		: base(unitOfWorkFactory)
		{
			this.HandlerFactory = handlerFactory;
		}

		[Transaction]
		public GetCartSettingsResult GetSettings(GetSettingsParameter parameter)
		{
			// Same shape as every method below: a fresh result is built per call so nothing
			// carries over between requests, and the handler decides what to return, which may be
			// that instance filled in.
			return this.HandlerFactory.GetHandler<IHandler<GetSettingsParameter, GetCartSettingsResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCartSettingsResult());
		}

		[Transaction]
		public GetCartCollectionResult GetCartCollection(GetCartCollectionParameter parameter)
		{
			return this.HandlerFactory.GetHandler<IHandler<GetCartCollectionParameter, GetCartCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCartCollectionResult());
		}

		[Transaction]
		public GetCartResult GetCart(GetCartParameter parameter)
		{
			return this.HandlerFactory.GetHandler<IHandler<GetCartParameter, GetCartResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCartResult());
		}

		[Transaction]
		public UpdateCartResult UpdateCart(UpdateCartParameter parameter)
		{
			return this.HandlerFactory.GetHandler<IHandler<UpdateCartParameter, UpdateCartResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateCartResult());
		}

		[Transaction]
		public RemoveCartResult RemoveCart(RemoveCartParameter parameter)
		{
			return this.HandlerFactory.GetHandler<IHandler<RemoveCartParameter, RemoveCartResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveCartResult());
		}

		[Transaction]
		public AddCartResult AddCart(AddCartParameter parameter)
		{
			// To change how a cart is created, register a different handler for the
			// AddCartParameter/AddCartResult pair rather than editing this method.
			return this.HandlerFactory.GetHandler<IHandler<AddCartParameter, AddCartResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddCartResult());
		}

		[Transaction]
		public GetCartLineCollectionResult GetCartLineCollection(GetCartLineCollectionParameter parameter)
		{
			return this.HandlerFactory.GetHandler<IHandler<GetCartLineCollectionParameter, GetCartLineCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCartLineCollectionResult());
		}

		[Transaction]
		public GetCartLineResult GetCartLine(GetCartLineParameter parameter)
		{
			return this.HandlerFactory.GetHandler<IHandler<GetCartLineParameter, GetCartLineResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new GetCartLineResult());
		}

		[Transaction]
		public AddCartLineResult AddCartLine(AddCartLineParameter parameter)
		{
			return this.HandlerFactory.GetHandler<IHandler<AddCartLineParameter, AddCartLineResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddCartLineResult());
		}

		[Transaction]
		public AddCartLineCollectionResult AddCartLineCollection(AddCartLineCollectionParameter parameter)
		{
			return this.HandlerFactory.GetHandler<IHandler<AddCartLineCollectionParameter, AddCartLineCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddCartLineCollectionResult());
		}

		[Transaction]
		public AddWishListToCartResult AddWishListToCart(AddWishListToCartParameter parameter)
		{
			// Its result carries an AddCartLineCollectionResult and a NotAllAddedToCart flag,
			// which PostWishListToCartMapper.MapResult turns into the API response.
			return this.HandlerFactory.GetHandler<IHandler<AddWishListToCartParameter, AddWishListToCartResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new AddWishListToCartResult());
		}

		[Transaction]
		public UpdateCartLineResult UpdateCartLine(UpdateCartLineParameter parameter)
		{
			return this.HandlerFactory.GetHandler<IHandler<UpdateCartLineParameter, UpdateCartLineResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new UpdateCartLineResult());
		}

		[Transaction]
		public RemoveCartLineResult RemoveCartLine(RemoveCartLineParameter parameter)
		{
			return this.HandlerFactory.GetHandler<IHandler<RemoveCartLineParameter, RemoveCartLineResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveCartLineResult());
		}

		[Transaction]
		public RemoveCartLineCollectionResult RemoveCartLineCollection(RemoveCartLineCollectionParameter parameter)
		{
			return this.HandlerFactory.GetHandler<IHandler<RemoveCartLineCollectionParameter, RemoveCartLineCollectionResult>>().Execute(this.UnitOfWorkFactory.GetUnitOfWork(), parameter, new RemoveCartLineCollectionResult());
		}
	}
}
