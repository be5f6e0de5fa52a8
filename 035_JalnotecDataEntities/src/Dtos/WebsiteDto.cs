/*
 * A website DTO that implements IWebsite and is copied from a Website entity. It adds mobile
 * branding settings, a CMS type and a maintenance flag. UserProfileDto builds one of these for
 * each website linked to a profile.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public class WebsiteDto : BaseEntityDto, IWebsite
    {
        public WebsiteDto()
        {
        }

        /// <summary>
        /// Scalar values only: the parent website and the theme appear as ids, so the constructor
        /// reads no related entity.
        /// </summary>
        public WebsiteDto(Website website)
        {
            Id = website.Id;
            ParentWebsiteId = website.ParentWebsiteId;
            ThemeId = website.ThemeId;
            Name = website.Name;
            IsActive = website.IsActive;
            IsRestricted = website.IsRestricted;
            DomainName = website.DomainName;
            MicroSiteIdentifiers = website.MicroSiteIdentifiers;
            WebsiteFavicon = website.WebsiteFavicon;
            LogoImagePath = website.LogoImagePath;
            // The three mobile values are DTO additions that IWebsite does not declare.
            MobilePrimaryColor = website.MobilePrimaryColor;
            MobilePrivacyPolicyUrl = website.MobilePrivacyPolicyUrl;
            MobileTermsOfUseUrl = website.MobileTermsOfUseUrl;
            CreatedOn = website.CreatedOn;
            ModifiedOn = website.ModifiedOn;
            // Assigned directly to a string, so the entity's CmsType is a string too; it is not
            // converted to or checked against the CmsType enum.
            CmsType = website.CmsType;
            MaintenanceMode = website.MaintenanceMode;
        }

        public System.Guid? ParentWebsiteId { get; set; }

        public System.Guid ThemeId { get; set; }

        public string Name { get; set; }

        public bool IsActive { get; set; }

        public bool IsRestricted { get; set; }

        public string DomainName { get; set; }

        public string MicroSiteIdentifiers { get; set; }

        public string WebsiteFavicon { get; set; }

        public string LogoImagePath { get; set; }

        public string MobilePrimaryColor { get; set; }

        public string MobilePrivacyPolicyUrl { get; set; }

        public string MobileTermsOfUseUrl { get; set; }

        public System.DateTimeOffset CreatedOn { get; set; }

        public System.DateTimeOffset ModifiedOn { get; set; }

        public string CmsType { get; set; }

        public bool MaintenanceMode { get; set; }
    }
}
