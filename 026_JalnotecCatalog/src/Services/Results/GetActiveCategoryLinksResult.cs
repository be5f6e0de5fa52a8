/*
 * Carries the category link tree as a read-only top-level collection; deeper levels hang off each
 * link's NavLinks.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.ObjectModel;

    using Jalnotec.Core.Services;
    using Jalnotec.WebFramework.Mvc;

    public class GetActiveCategoryLinksResult : ResultBase
    {
        public ReadOnlyCollection<NavLinkDto> NavLinks { get; set; }
    }
}
