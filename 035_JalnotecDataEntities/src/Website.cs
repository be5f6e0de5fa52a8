/*
 * Persists a website row: its name, domain, address, branding and mobile settings, theme, parent
 * website and CMS type, plus collections of related entities from currencies to warehouses.
 * Archiving is a plain flag here. Archive clears IsActive, Restore sets it, and Archived tests
 * !IsActive, which ApplyArchived uses or negates to filter a query. Two nested classes hold string
 * constants for handling and tax calculation types.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Linq.Expressions;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Interfaces;

    [Table("WebSite")]
    public class Website : EntityBase, IArchivable<Website>, IWebsite
    {
        /// <summary>
        /// Every collection starts as an empty HashSet, so items can be added to a new website
        /// without a null check.
        /// </summary>
        public virtual ICollection<ApplicationMessage> ApplicationMessages { get; set; } = new HashSet<ApplicationMessage>();

        public virtual ICollection<Carrier> Carriers { get; set; } = new HashSet<Carrier>();

        public virtual ICollection<Category> Categories { get; set; } = new HashSet<Category>();

        public virtual ICollection<Country> Countries { get; set; } = new HashSet<Country>();

        public virtual ICollection<Customer> Customers { get; set; } = new HashSet<Customer>();

        public virtual ICollection<Product> CrossSells { get; set; } = new HashSet<Product>();

        public virtual ICollection<Dealer> Dealers { get; set; } = new HashSet<Dealer>();

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Description { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string DomainName { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to true, so a newly created website is not archived until Archive is called.
        /// </summary>
        public virtual bool IsActive { get; set; } = true;

        [Required(AllowEmptyStrings = true)]
        [StringLength(450)]
        public virtual string MicroSiteIdentifiers { get; set; } = string.Empty;

        /// <summary>
        /// Name is the website's only natural key field. Key is a separate string without that
        /// attribute.
        /// </summary>
        [NaturalKeyField]
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [AllowTranslation]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Key { get; set; } = string.Empty;

        public virtual ICollection<Promotion> Promotions { get; set; } = new HashSet<Promotion>();

        public virtual ICollection<State> States { get; set; } = new HashSet<State>();

        public virtual ICollection<SystemSetting> SystemSettings { get; set; } = new HashSet<SystemSetting>();

        /// <summary>
        /// The address strings carry no validation attributes, so the annotations set no length or
        /// null rule for them, and unlike most members they are not virtual.
        /// </summary>
        public string Address1 { get; set; } = string.Empty;

        public string Address2 { get; set; } = string.Empty;

        public string Address3 { get; set; } = string.Empty;

        public string City { get; set; } = string.Empty;

        public string State { get; set; } = string.Empty;

        public string PostalCode { get; set; } = string.Empty;

        public virtual ICollection<WebsiteCurrency> WebsiteCurrencies { get; set; } = new HashSet<WebsiteCurrency>();

        public virtual ICollection<WebsiteLanguage> WebsiteLanguages { get; set; } = new HashSet<WebsiteLanguage>();

        public virtual ICollection<UserProfile> UserProfiles { get; set; } = new HashSet<UserProfile>();

        public virtual ICollection<BillToAddressField> BillToAddressFields { get; set; } = new HashSet<BillToAddressField>();

        public virtual ICollection<ShipToAddressField> ShipToAddressFields { get; set; } = new HashSet<ShipToAddressField>();

        public virtual ICollection<RestrictionGroup> RestrictionGroups { get; set; } = new HashSet<RestrictionGroup>();

        public virtual bool IsRestricted { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string WebsiteFavicon { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string LogoImagePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string PasswordResetUrl { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string AccountActivationUrl { get; set; } = string.Empty;

        public virtual string MobilePrimaryColor { get; set; } = string.Empty;

        public virtual string MobilePrivacyPolicyUrl { get; set; } = string.Empty;

        public virtual string MobileTermsOfUseUrl { get; set; } = string.Empty;

        public virtual ICollection<Experiment> Experiments { get; set; } = new HashSet<Experiment>();

        public virtual bool MapProductsToCategories { get; set; }

        public virtual ICollection<Warehouse> Warehouses { get; set; } = new HashSet<Warehouse>();

        /// <summary>
        /// ParentWebsiteId is nullable, so a website may have no parent.
        /// </summary>
        public virtual Website ParentWebsite { get; set; }

        public virtual Guid? ParentWebsiteId { get; set; }

        public virtual Theme Theme { get; set; }

        /// <summary>
        /// ThemeId is a non-nullable Guid, unlike ParentWebsiteId and CountryId, so every website
        /// holds a theme id value.
        /// </summary>
        [Required]
        public virtual Guid ThemeId { get; set; }

        public virtual Country Country { get; set; }

        public Guid? CountryId { get; set; }

        public virtual bool MaintenanceMode { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CmsType { get; set; } = Jalnotec.Data.Entities.CmsType.Classic.ToString();

        public void Archive()
        {
            this.IsActive = false;
        }

        /// <summary>
        /// No time is involved: the predicate reads only the stored IsActive flag of each row.
        /// </summary>
        public Expression<Func<Website, bool>> Archived()
        {
            return o => !o.IsActive;
        }

        public void Restore()
        {
            this.IsActive = true;
        }

        /// <summary>
        /// With isArchived false, the negated predicate keeps active websites; with true, it keeps
        /// inactive ones. The query's elements must be Website, the type of the lambda's parameter.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            if (!isArchived)
            {
                return query.Where(ExpressionExtensions.Not(this.Archived()));
            }

            return query.Where(this.Archived());
        }

        /// <summary>
        /// Both nested classes hold plain string constants. None and Percent have the same text in
        /// each, so a stored value alone doesn't show which set it came from.
        /// </summary>
        public class HandlingCalculationType
        {
            public const string None = "None";
            public const string Dollar = "Dollar";
            public const string Percent = "Percent";
        }

        public class TaxCalculationType
        {
            public const string None = "None";
            public const string Percent = "Percent";
            public const string Calculate = "Calculate";
        }
    }
}
