/*
 * Builds the address-form field configuration for the current website: reads the cached bill-to
 * and ship-to field settings for the site, turns each of their fifteen fields into a display entry
 * holding a translated label and a visibility flag, and stores the two collections on the result.
 * Both collections go through the same generic mapping method, which is the only user of the
 * injected translation service. The filled result is then passed to the next handler in the chain
 * rather than returned directly.
 */
namespace Jalnotec.Websites.Services.Handlers
{
    using System;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Translation;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Websites.Services.Dtos;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetAddressFieldCollectionHandler")]
    public class GetAddressFieldCollectionHandler : HandlerBase<GetAddressFieldCollectionParameter, GetAddressFieldCollectionResult>
    {
        /// <summary>
        /// Injected through the constructor and used only to translate each field's DisplayName in
        /// CreateAddressFieldDisplayResult.
        /// </summary>
        protected readonly IEntityTranslationService EntityTranslationService;

        public GetAddressFieldCollectionHandler(IEntityTranslationService entityTranslationService)
        {
            this.EntityTranslationService = entityTranslationService;
        }

        /// <summary>
        /// Same Order value, 500, as every other handler in this document.
        /// </summary>
        public override int Order =>
            500;

        public override GetAddressFieldCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetAddressFieldCollectionParameter parameter,
            GetAddressFieldCollectionResult result)
        {
            // The website id comes from the ambient site context, so both repository lookups below
            // are scoped to the site serving the current request.
            Guid webSiteId = SiteContext.Current.WebsiteDto.Id;
            // Bill-to settings come from a cached repository call keyed only by website id; every
            // property read in the block below dereferences the returned object.
            CustomerAddressFieldsBillTo billToAddressFieldsForWebsite =
                unitOfWork.GetTypedRepository<IBillToAddressFieldRepository>().GetCachedBillToAddressFieldsForWebsite(webSiteId);
            // Each of the fifteen DTO properties is mapped from the field of the same name; a
            // property added to the DTO needs a line here and in the ship-to block below, or it
            // stays at its default.
            result.BillToAddressFields = new AddressFieldDisplayCollectionDto
            {
                FirstName = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.FirstName),
                LastName = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.LastName),
                CompanyName = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.CompanyName),
                Attention = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.Attention),
                Address1 = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.Address1),
                Address2 = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.Address2),
                Address3 = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.Address3),
                Address4 = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.Address4),
                City = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.City),
                State = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.State),
                PostalCode = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.PostalCode),
                Country = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.Country),
                Phone = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.Phone),
                Email = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.Email),
                Fax = this.CreateAddressFieldDisplayResult(billToAddressFieldsForWebsite.Fax)
            };
            // Ship-to settings are loaded separately from bill-to, so the same field can carry a
            // different label or visibility in each collection.
            CustomerAddressFieldsShipTo shipToAddressFieldsForWebsite = 
                unitOfWork.GetTypedRepository<IShipToAddressFieldRepository>().GetCachedShipToAddressFieldsForWebsite(webSiteId);
            result.ShipToAddressFields = new AddressFieldDisplayCollectionDto
            {
                FirstName = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.FirstName),
                LastName = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.LastName),
                CompanyName = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.CompanyName),
                Attention = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.Attention),
                Address1 = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.Address1),
                Address2 = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.Address2),
                Address3 = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.Address3),
                Address4 = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.Address4),
                City = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.City),
                State = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.State),
                PostalCode = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.PostalCode),
                Country = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.Country),
                Phone = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.Phone),
                Email = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.Email),
                Fax = this.CreateAddressFieldDisplayResult(shipToAddressFieldsForWebsite.Fax)
            };
            // The result goes out through NextHandler.Execute, so whatever that handler returns is
            // what the caller receives.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Generic with an AddressFieldBase constraint so the bill-to and ship-to field types share
        /// one mapping; only DisplayName and IsVisible are read from the field.
        /// </summary>
        protected AddressFieldDisplayDto CreateAddressFieldDisplayResult<T>(T addressField) where T : AddressFieldBase
        {
            AddressFieldDisplayDto displayDto = new AddressFieldDisplayDto();
            // The lambda names which property to translate; the translated text, not the raw
            // DisplayName, becomes the label.
            displayDto.DisplayName = this.EntityTranslationService.TranslateProperty(addressField, field => field.DisplayName);
            // Visibility is copied unchanged, without translation.
            displayDto.IsVisible = addressField.IsVisible;
            return displayDto;
        }
    }
}
