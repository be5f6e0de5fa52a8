/*
 * As step 750 of the create-product-DTO pipeline, turns off CanAddToWishlist on the product DTO
 * whenever a punch-out session exists and leaves it unchanged otherwise, returning the same result
 * object.
 */
using System;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PunchoutPopulateCanAddToWishList : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        /// <summary>
        /// Lazy so the session provider is resolved only when Execute first reads Value.
        /// </summary>
        private readonly Lazy<ICurrentPunchOutSessionProvider> currentPunchOutSessionProvider;

        public PunchoutPopulateCanAddToWishList(Lazy<ICurrentPunchOutSessionProvider> currentPunchOutSessionProvider)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }
        
        public int Order => 750;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            if (this.currentPunchOutSessionProvider.Value.HasPunchOutSession())
            {
                result.ProductDto.CanAddToWishlist = false;
            }

            return result;
        }
    }
}
