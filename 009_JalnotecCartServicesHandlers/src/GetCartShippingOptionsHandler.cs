/*
 * Builds the list of carriers and their ship-via choices for a cart when the caller asks for
 * shipping options. The shipping engine computes shipping costs for the cart. The handler then
 * groups the ship vias from those costs under their carriers, translates each description, and
 * appends one CarrierDto per carrier to the result. When the parameter does not ask for options,
 * the shipping engine is not called and the result goes on untouched.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Linq;

    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Shipping;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Translation;

    using Jalnotec.Data.Entities;

    [DependencyName("GetCartShippingOptionsHandler")]
    public class GetCartShippingOptionsHandler : HandlerBase<GetCartParameter, GetCartResult>
    {
        /// <summary>
        /// Both are Lazy, so the engine and the translation service are created only when options
        /// are requested and Value is first read.
        /// </summary>
        protected readonly Lazy<IShippingEngine> ShippingEngine;
        protected readonly Lazy<IEntityTranslationService> EntityTranslationService;

        public GetCartShippingOptionsHandler(Lazy<IShippingEngine> shippingEngine, Lazy<IEntityTranslationService> entityTranslationService)
        {
            this.EntityTranslationService = entityTranslationService;
            this.ShippingEngine = shippingEngine;
        }

        public override int Order => 650;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            if (!parameter.GetShippingOptions)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var cart = result.Cart;
            var shippingCosts = this.ShippingEngine.Value.ProcessShipping(cart).ShippingCosts;

            // Example: costs for ship vias A1 and A2 under carrier A, and B1 under carrier B, give
            // two CarrierDto entries. A holds two ship vias and B holds one.
            foreach (var carrier in shippingCosts.Select(sc => sc.ShipVia.Carrier).Distinct().ToList())
            {
                var carrierDto = new CarrierDto
                    {
                        Id = carrier.Id,
                        Description = this.EntityTranslationService.Value.TranslateProperty(carrier, o => o.Description)
                    };

                // Ship vias are matched to the carrier by Id rather than by object reference.
                foreach (var shipVia in shippingCosts.Where(s => s.ShipVia.Carrier.Id.Equals(carrierDto.Id)).Select(s => s.ShipVia))
                {
                    carrierDto.ShipVias.Add(new ShipViaDto
                        {
                            Id = shipVia.Id,
                            IsDefault = shipVia.IsDefault,
                            Description = this.EntityTranslationService.Value.TranslateProperty(shipVia, o => o.Description)
                        });
                }

                result.Carriers.Add(carrierDto);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
