/*
 * Handles a dealer search request. It fills in radius, coordinates, page and page size from the
 * request or from LocationsSettings defaults, then runs the provider's radius search for the
 * current website. It copies one page of dealers plus paging totals onto the result and passes the
 * result to the next handler. The distance unit it reports comes from the country of the first
 * dealer on that page that has one.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Dealers.Services.Dtos;
using Jalnotec.Dealers.Services.Handlers.Helpers;
using Jalnotec.Dealers.Services.Handlers.Interfaces;
using Jalnotec.Dealers.Services.Parameters;
using Jalnotec.Dealers.Services.Results;
using Jalnotec.Dealers.SystemSettings;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common;
using Jalnotec.Core.Context;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

namespace Jalnotec.Dealers.Services.Handlers
{
    [DependencyName("GetDealerCollectionHandler")]
    public class GetDealerCollectionHandler : HandlerBase<GetDealerCollectionParameter, GetDealerCollectionResult>
    {
        protected readonly IDealerProvider DealerProvider;
        protected readonly LocationsSettings LocationsSettings;
        protected readonly StorefrontApiSettings StorefrontApiSettings;

        public GetDealerCollectionHandler(IDealerProvider dealerProvider, LocationsSettings locationsSettings, StorefrontApiSettings storefrontApiSettings)
        {
            DealerProvider = dealerProvider;
            LocationsSettings = locationsSettings;
            StorefrontApiSettings = storefrontApiSettings;
        }

        public override int Order => 500;

        public override GetDealerCollectionResult Execute(IUnitOfWork unitOfWork, GetDealerCollectionParameter parameter, GetDealerCollectionResult result)
        {
            // A null result gets a fresh result object, so an error can still be returned; neither
            // error path calls the next handler.
            if (result == null)
            {
                return CreateErrorServiceResult<GetDealerCollectionResult>(new GetDealerCollectionResult(), SubCode.InvalidParameters);
            }
            
            if (parameter == null)
            {
                return CreateErrorServiceResult<GetDealerCollectionResult>(result, SubCode.InvalidParameters);
            }

            result.Radius = parameter.Radius == 0 ? LocationsSettings.SearchRadius : parameter.Radius;
            // A latitude of exactly 0 counts as not given, as does the UseDefaultLocation flag;
            // either way the configured default is used, and the same rule holds for longitude
            // below.
            result.Latitude = parameter.Latitude == 0 || parameter.UseDefaultLocation ? LocationsSettings.DefaultLatitude : parameter.Latitude;
            result.Longitude = parameter.Longitude == 0 || parameter.UseDefaultLocation ? LocationsSettings.DefaultLongitude : parameter.Longitude;

            var pageSize = parameter.PageSize ?? LocationsSettings.PageSize;
            // A null, zero or negative page becomes 1; for example, Page 3 stays 3 and Page -2
            // becomes 1.
            var page = parameter.Page > 0 ? parameter.Page ?? 1 : 1;

            var dealersResult = DealerProvider.FindDealers(SiteContext.Current.WebsiteDto.Id, result.Latitude, result.Longitude, result.Radius, parameter.Name, page, pageSize);

            result.Dealers = dealersResult.Dealers;
            result.DistanceUnitOfMeasure = FindDistanceUnitOfMeasure(dealersResult.Dealers, unitOfWork);
            result.PageSize = pageSize;
            result.DefaultPageSize = StorefrontApiSettings.DefaultPageSize;
            result.Page = page;
            // Ceiling division in integers: 25 dealers at 10 per page gives 24/10 + 1 = 3 pages,
            // and 0 dealers gives -1/10 + 1 = 1 page, because integer division truncates toward
            // zero.
            result.TotalPages = (dealersResult.Count - 1)/pageSize + 1;
            result.TotalCount = dealersResult.Count;            

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual string FindDistanceUnitOfMeasure(IList<DealerDto> dealers, IUnitOfWork unitOfWork)
        {
            var firstDealerCountryDto = dealers.FirstOrDefault(o => o.CountryId.HasValue);
            // An empty page, or a page where no dealer has a country, falls back to Imperial.
            if (firstDealerCountryDto == null || firstDealerCountryDto.CountryId == null)
            {
                return DistanceUnitOfMeasure.Imperial.ToString();
            }

            return unitOfWork.GetRepository<Country>().Get(firstDealerCountryDto.CountryId.Value).DistanceUnitOfMeasure;
        }
    }
}
