/*
 * Three handlers for the bill-to collection pipeline, with Order values 1400, 1500 and 1600, each
 * working on the bill-to entries already in the shared result. Each handler checks its own
 * condition, may enrich every entry, and then passes the same result object on through
 * NextHandler. GetShipTos fills each entry's ship-to list with one customer-service call per
 * bill-to, and ends the chain with an error result if any call fails. GetValidation attaches
 * per-field address validation, and SetDefaultBillTo flags the entry that matches the current
 * user's default customer.
 */
namespace Jalnotec.Customers.Services.Handlers.GetBillToCollectionHandler
{
    using System.Linq;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetShipTos")]
    public sealed class GetShipTos : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        /// <summary>
        /// Wrapped in Lazy, so the customer service is only resolved on the first use of Value,
        /// which never happens when ship-tos are not requested.
        /// </summary>
        private readonly System.Lazy<ICustomerService> customerService;

        public GetShipTos(System.Lazy<ICustomerService> customerService)
        {
            this.customerService = customerService;
        }

        public override int Order
        {
            get { return 1400; }
        }

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            // When ship-tos are not requested, each entry's ship-to list is left exactly as it
            // came in.
            if (!parameter.GetShipTos)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            foreach (var billTo in result.GetBillToResults)
            {
                // The validation and exclusion flags are passed through from the bill-to
                // parameter, but ExcludeShowAll is always true here, whatever the caller asked
                // for.
                var shipToResult = this.customerService.Value.GetShipToCollection(
                    new GetShipToCollectionParameter
                    {
                        BillToId = billTo.BillTo.Id,
                        GetValidation = parameter.GetValidation,
                        ExcludeOneTime = parameter.ExcludeOneTime,
                        ExcludeCreateNew = parameter.ExcludeCreateNew,
                        ExcludeShowAll = true
                    });

                if (shipToResult.ResultCode != ResultCode.Success)
                {
                    // The first failed call returns an error built from its sub-code and message
                    // without calling NextHandler, so no later handler runs, and ship-tos already
                    // added to earlier bill-tos stay in the result.
                    return this.CreateErrorServiceResult<GetBillToCollectionResult>(result, shipToResult.SubCode, shipToResult.Message);
                }

                // Entries are appended rather than replaced, so any ship-tos already on the entry
                // are kept.
                shipToResult.GetShipToResults.Each(o => billTo.GetShipToResults.Add(o));
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("GetValidation")]
    public sealed class GetValidation : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        private readonly System.Lazy<ICustomerUtilities> customerUtilities;

        public GetValidation(System.Lazy<ICustomerUtilities> customerUtilities)
        {
            this.customerUtilities = customerUtilities;
        }

        public override int Order
        {
            get { return 1500; }
        }

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            if (!parameter.GetValidation)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            foreach (var billTo in result.GetBillToResults)
            {
                // The address-field settings depend only on the current website, not on billTo, so
                // every iteration fetches the same website's settings.
                var customerAddressFieldsBillTo = unitOfWork.GetTypedRepository<IBillToAddressFieldRepository>().GetCachedBillToAddressFieldsForWebsite(SiteContext.Current.WebsiteDto.Id);
                // The disabled-field set depends on this bill-to and on AllowBillToAddressEdit, so
                // it is computed per entry. GetCustomerSettingsResult must already be populated on
                // the result, or reading it throws.
                var fieldsRequiringRelationalRequired = this.customerUtilities.Value.GetDisabledBillToAddressFields(unitOfWork, result.GetCustomerSettingsResult.AllowBillToAddressEdit, customerAddressFieldsBillTo, billTo.BillTo);
                // A missing user profile counts as not a guest. For guests, the flag is set on the
                // fetched Email field object itself, before that object is wrapped below.
                if (SiteContext.Current.UserProfileDto?.IsGuest ?? false)
                {
                    if (customerAddressFieldsBillTo?.Email != null)
                    {
                        customerAddressFieldsBillTo.Email.IsRequired = true;
                    }
                }

                // All fifteen address fields are wrapped with the same disabled-field set, and any
                // Validation already on the entry is replaced.
                billTo.Validation = new Services.Dtos.CustomerValidationDto()
                {
                    CompanyName = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.CompanyName, fieldsRequiringRelationalRequired),
                    FirstName = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.FirstName, fieldsRequiringRelationalRequired),
                    LastName = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.LastName, fieldsRequiringRelationalRequired),
                    Attention = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.Attention, fieldsRequiringRelationalRequired),
                    Address1 = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.Address1, fieldsRequiringRelationalRequired),
                    Address2 = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.Address2, fieldsRequiringRelationalRequired),
                    Address3 = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.Address3, fieldsRequiringRelationalRequired),
                    Address4 = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.Address4, fieldsRequiringRelationalRequired),
                    City = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.City, fieldsRequiringRelationalRequired),
                    State = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.State, fieldsRequiringRelationalRequired),
                    PostalCode = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.PostalCode, fieldsRequiringRelationalRequired),
                    Country = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.Country, fieldsRequiringRelationalRequired),
                    Phone = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.Phone, fieldsRequiringRelationalRequired),
                    Fax = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.Fax, fieldsRequiringRelationalRequired),
                    Email = new Services.Dtos.FieldValidationDto(customerAddressFieldsBillTo.Email, fieldsRequiringRelationalRequired)
                };
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("SetDefaultBillTo")]
    public sealed class SetDefaultBillTo : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        public override int Order
        {
            get { return 1600; }
        }

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            // Falls back to the remembered profile when there is no current one. The profile is
            // dereferenced directly, so one of the two must be set.
            var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            // With no default customer, or an inactive one, no entry is flagged.
            if (userProfile.DefaultCustomer == null || !userProfile.DefaultCustomer.IsActive)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // When the default customer has a parent, the parent's Id is matched instead. For
            // example, a default customer with Id 42 and ParentId 7 flags bill-to 7, and one with
            // no ParentId flags bill-to 42.
            var defaultCustomerId = userProfile.DefaultCustomer.ParentId ?? userProfile.DefaultCustomer.Id;
            // Only the first matching entry is flagged. If nothing matches, no entry changes, and
            // IsDefault is never cleared on the other entries.
            var defaultBillToResult = result.GetBillToResults.FirstOrDefault(o => o.BillTo.Id == defaultCustomerId);
            if (defaultBillToResult != null)
            {
                defaultBillToResult.IsDefault = true;
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
