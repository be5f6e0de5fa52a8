/*
 * As step 650 of the create-product-DTO pipeline, sets the DTO's CanAddToCart to false when a
 * punch-out session exists and its order cannot be modified; otherwise the DTO is left as it is.
 * Unlike the handlers, it returns the result directly and has no next step to call.
 */
using System;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PunchoutPopulateCanAddToCart : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private readonly Lazy<ICurrentPunchOutSessionProvider> currentPunchOutSessionProvider;
        private readonly Lazy<IPunchOutSessionUtilities> punchOutSessionUtilities;

        public PunchoutPopulateCanAddToCart(
            Lazy<ICurrentPunchOutSessionProvider> currentPunchOutSessionProvider,
            Lazy<IPunchOutSessionUtilities> punchOutSessionUtilities)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
            this.punchOutSessionUtilities = punchOutSessionUtilities;
        }

        public int Order => 650;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            var punchOutSession = this.currentPunchOutSessionProvider.Value.GetCurrentPunchOutSession();

            // The session is fetched before HasPunchOutSession is checked, but CanModifyOrder runs
            // only when a session exists, because && stops at a false first operand.
            if (this.currentPunchOutSessionProvider.Value.HasPunchOutSession() && !this.punchOutSessionUtilities.Value.CanModifyOrder(punchOutSession))
            {
                result.ProductDto.CanAddToCart = false;
            }

            return result;
        }
    }
}
