/*
 * Gives RSS feed item builders a helper that turns one text value into one property per website
 * location.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductRssFeedItem
{
    public abstract class CreateProductRssFeedItemBase
    {
        protected List<T> BuildPropertyWithLocations<T>(string value, List<string> currentWebsiteLocations) where T : ProductRssFeedPropertyWithLocation, new()
        {
            // A null value yields null rather than an empty list, while an empty location list
            // yields an empty list.
            if (value == null)
            {
                return null;
            }

            return currentWebsiteLocations.Select(o => new T { Location = o, Text = value }).ToList();
        }
    }
}
