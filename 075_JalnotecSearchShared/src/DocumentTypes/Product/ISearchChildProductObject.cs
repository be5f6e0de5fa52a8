/*
 * Describes a child product within a product document, with settable restriction groups, default
 * visibility, and general and website-level attribute filters.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.DocumentTypes.Product
{
    public interface ISearchChildProductObject : ISearchObject
    {
        List<string> RestrictionGroups { get; set; }

        string DefaultVisibility { get; set; }

        List<string> AttributeFilters { get; set; }

        List<string> WebsiteAttributeFilters { get; set; }
    }
}
