/*
 * Builds wish list and wish list line results from stored entities and adds catalog product data
 * to them. Both line mappers first fetch product DTOs with prices through GetProductDtos. For each
 * line they pick the DTO whose product id and unit match, and use the bill-to's default unit when
 * the stored unit has no matching DTO. MapWishListLine then copies the line id, quantity, current
 * microsite, the chosen DTO and its break prices into a result. The unit of work is taken once
 * from the factory in the constructor and reused for every default-unit lookup.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Handlers.Helpers;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.Mappers
{
    public class WishListHandlerMapper : IWishListHandlerMapper, IInterceptable, IDependency
    {
        protected readonly IGetProductHandlerHelper GetProductHandlerHelper;
        protected readonly IProductService ProductService;
        protected readonly IUnitOfWork UnitOfWork;

        public WishListHandlerMapper(IProductService productService, IGetProductHandlerHelper getProductHandlerHelper, IUnitOfWorkFactory unitOfWorkFactory)
        {
            ProductService = productService;
            GetProductHandlerHelper = getProductHandlerHelper;
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        /// <summary>
        /// Copies header fields only and leaves WishListLineResults untouched; HasAnyLines is true
        /// when the entity has at least one product line.
        /// </summary>
        public virtual WishListResult MapWishListResult(WishList wishList, WishListResult wishListResult)
        {
            wishListResult.Id = wishList.Id;
            wishListResult.Name = wishList.Name;
            wishListResult.UserProfile = wishList.UserProfile;
            wishListResult.Customer = wishList.Customer;
            wishListResult.WishList = wishList;
            wishListResult.HasAnyLines = wishList.WishListProducts.Any();
            return wishListResult;
        }

        /// <summary>
        /// Replaces any lines already on wishListResult with a new list that has one entry per
        /// input line, in input order, and returns that same list. All lines share one product
        /// collection call.
        /// </summary>
        public IList<WishListLineResult> MapWishListLineCollectionResult(IList<WishListProduct> wishListProducts, WishListResult wishListResult)
        {
            wishListResult.WishListLineResults = new List<WishListLineResult>();
            ReadOnlyCollection<ProductDto> productDtos = this.GetProductDtos(wishListProducts).ProductDtos;
            foreach (WishListProduct wishListProduct in wishListProducts)
            {
                string unitOfMeasure = wishListProduct.UnitOfMeasure;
                // The default unit is used only when no DTO has both this line's product id and
                // its stored unit. Example: a line stored in CS whose product came back only as EA
                // is looked up again in the default unit.
                if (productDtos.All(p => p.Id != wishListProduct.Product.Id || p.UnitOfMeasure != wishListProduct.UnitOfMeasure))
                {
                    unitOfMeasure = GetProductHandlerHelper.GetDefaultUnitOfMeasure(UnitOfWork, SiteContext.Current.BillTo, wishListProduct.Product);
                }
                // May give null when no product matches both id and unit; MapWishListLine allows
                // a null productDto.
                ProductDto productDto = productDtos.FirstOrDefault(p =>
                {
                    if (p.Id == wishListProduct.Product.Id)
                    {
                        return p.UnitOfMeasure == unitOfMeasure;
                    }

                    return false;
                });
                // Passing null makes MapWishListLine create a new result for each line.
                wishListResult.WishListLineResults.Add(MapWishListLine(wishListProduct, productDto, null));
            }

            return wishListResult.WishListLineResults;
        }

        /// <summary>
        /// Fetches products for this one line only, so the unit check can ignore the product id. An
        /// empty product collection also counts as no match and switches to the default unit. The
        /// result passed in is filled and returned.
        /// </summary>
        public virtual WishListLineResult MapWishListLineResult(WishListProduct wishListProduct, WishListLineResult wishListLineResult)
        {
            ReadOnlyCollection<ProductDto> productDtos = GetProductDtos(new List<WishListProduct>() { wishListProduct }).ProductDtos;
            string unitOfMeasure = wishListProduct.UnitOfMeasure;
            if (productDtos.All(p => p.UnitOfMeasure != wishListProduct.UnitOfMeasure))
            {
                unitOfMeasure = GetProductHandlerHelper.GetDefaultUnitOfMeasure(UnitOfWork, SiteContext.Current.BillTo, wishListProduct.Product);
            }
            ProductDto productDto = productDtos.FirstOrDefault(o =>
            {
                if (o.Id == wishListProduct.Product.Id)
                {
                    return o.UnitOfMeasure == unitOfMeasure;
                }

                return false;
            });
            MapWishListLine(wishListProduct, productDto, wishListLineResult);
            return wishListLineResult;
        }

        /// <summary>
        /// Creates a result when none is given. Unit and unit display come from the DTO, not the
        /// entity, so both are null when no DTO matched. Break prices are set only when the DTO has
        /// pricing; otherwise the existing value stays.
        /// </summary>
        protected virtual WishListLineResult MapWishListLine(WishListProduct wishListProduct, ProductDto productDto, WishListLineResult wishListLineResult)
        {
            if (wishListLineResult == null)
            {
                wishListLineResult = new WishListLineResult();
            }
            wishListLineResult.LineId = wishListProduct.Id;
            wishListLineResult.QtyOrdered = wishListProduct.QtyOrdered;
            wishListLineResult.MicroSite = SiteContext.Current.Microsite;
            wishListLineResult.ProductDto = productDto;
            wishListLineResult.UnitOfMeasure = productDto?.UnitOfMeasure;
            wishListLineResult.UnitOfMeasureDisplay = productDto?.UnitOfMeasureDisplay;
            if (productDto != null && productDto.Pricing != null)
            {
                wishListLineResult.BreakPrices = productDto.Pricing.UnitRegularBreakPrices;
            }
            return wishListLineResult;
        }

        /// <summary>
        /// Requests each distinct product once, with EnforceRestrictions off. It adds one price
        /// request per line using that line's stored unit and quantity, so two lines of one product
        /// in different units get separate prices.
        /// </summary>
        protected virtual GetProductCollectionResult GetProductDtos(IList<WishListProduct> wishListProducts)
        {
            IProductService productService = ProductService;
            GetProductCollectionParameter collectionParameter = new GetProductCollectionParameter();
            collectionParameter.ProductIds = wishListProducts.Select(p => p.Product.Id).Distinct().ToList();
            collectionParameter.EnforceRestrictions = false;
            collectionParameter.GetPrices = true;
            collectionParameter.PriceParameters = wishListProducts.Select(p => new GetProductPriceParameter(p.Product.Id, p.UnitOfMeasure, new decimal?(p.QtyOrdered), (OrderLine)null, (List<Guid>)null)).ToList();
            return productService.GetProductCollection(collectionParameter);
        }
    }
}
