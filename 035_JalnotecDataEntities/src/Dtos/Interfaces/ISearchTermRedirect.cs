/*
 * A search term mapped to a redirect URI, optionally bound to one website, within an activation
 * window; it has no IEntityDto base.
 */
using System;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface ISearchTermRedirect
    {
        string Term { get; set; }

        string RedirectUri { get; set; }

        Guid? WebsiteId { get; set; }

        DateTimeOffset ActivateOn { get; set; }

        DateTimeOffset? DeactivateOn { get; set; }
    }
}
