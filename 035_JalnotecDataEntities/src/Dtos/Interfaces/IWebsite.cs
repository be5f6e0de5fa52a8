/*
 * A website contract that covers the parent link, theme, name, active and restricted flags,
 * domain, micro-site identifiers, branding images and created and modified timestamps.
 */
using System;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface IWebsite : IEntityDto
    {
        /// <summary>
        /// Nullable, so a website may have no parent website id.
        /// </summary>
        Guid? ParentWebsiteId { get; set; }

        Guid ThemeId { get; set; }

        string Name { get; set; }

        bool IsActive { get; set; }

        bool IsRestricted { get; set; }

        string DomainName { get; set; }

        string MicroSiteIdentifiers { get; set; }

        string WebsiteFavicon { get; set; }

        string LogoImagePath { get; set; }

        DateTimeOffset CreatedOn { get; set; }

        DateTimeOffset ModifiedOn { get; set; }
    }
}
