/*
 * SearchTermRedirect repository contract that resolves a redirect URI string from a website Guid,
 * a microsite name and the search criteria.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface ISearchTermRedirectRepository : IRepository<SearchTermRedirect>
    {
        string GetSearchTermRedirectUri(Guid websiteId, string siteContextMicrosite, string searchCriteria);
    }
}
