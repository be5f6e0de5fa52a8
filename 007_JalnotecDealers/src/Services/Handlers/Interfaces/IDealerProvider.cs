/*
 * Declares the paged dealer search by website, coordinates, radius and optional name that
 * GetDealerCollectionHandler calls with a page of at least 1.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Dealers.Services.Handlers.Helpers;

namespace Jalnotec.Dealers.Services.Handlers.Interfaces
{
    public interface IDealerProvider : IDependency
    {
        FindDealersResult FindDealers(Guid websiteId, double latitude, double longitude, int radius, string name, int page, int pageSize);
    }
}
