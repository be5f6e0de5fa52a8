/*
 * Determines which website a request belongs to and which microsite, if any, the URL points at.
 * The website comes from the referrer or host through the repository's cached list. The microsite
 * is the first path segment of that URL, kept only if the website lists it.
 */
using System;
using System.Linq;
using Jalnotec.Core.Context.Services;
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Context.Services.Results;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Plugins.Context.Services
{
    using Jalnotec.Common.Extensions;

    using Jalnotec.Core.Interfaces.Dependency;

    public class WebsiteService : IWebsiteService, IDependency
    {
        public GetWebsiteResult GetWebsite(GetWebsiteParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            if (parameter.UnitOfWork == null)
            {
                throw new ArgumentNullException("UnitOfWork");
            }

            if (parameter.HttpContext == null)
            {
                throw new ArgumentNullException("HttpContext");
            }

            IWebsiteRepository typedRepository = parameter.UnitOfWork.GetTypedRepository<IWebsiteRepository>();
            Uri pageUrl = typedRepository.GetUrlForLookingUpWebsiteUsingReferrerOrHost(parameter.HttpContext);
            string potentialMicrosite = this.GetPotentialMicrosite(pageUrl);
            Guid websiteId = typedRepository.GetIdUsingReferrerOrHost(parameter.HttpContext);
            // First throws if the id is not among the cached websites.
            WebsiteDto website = typedRepository.GetCachedWebsites().First(o => o.Id == websiteId);
            return new GetWebsiteResult(website, this.GetActualMicrosite(website, potentialMicrosite));
        }

        protected virtual string GetPotentialMicrosite(Uri pageUrl)
        {
            if (pageUrl.Segments.Length <= 1)
            {
                return string.Empty;
            }
            // The segments for "/shop/items" are "/", "shop/" and "items", so this yields "shop";
            // a bare "/" has a single segment and gives an empty string.
            return pageUrl.Segments[1].TrimEnd('/');
        }

        protected virtual string GetActualMicrosite(WebsiteDto websiteDto, string potentialMicrosite)
        {
            // MicroSiteIdentifiers is a comma-separated list compared case-insensitively; with
            // "shop,outlet", a candidate of "Shop" is returned as given.
            if (websiteDto == null || !websiteDto.MicroSiteIdentifiers.Split(',').Any(m => m.EqualsIgnoreCase(potentialMicrosite)))
            {
                return string.Empty;
            }
            return potentialMicrosite;
        }
    }
}
