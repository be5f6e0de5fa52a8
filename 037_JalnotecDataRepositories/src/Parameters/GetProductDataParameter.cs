/*
 * Turns a product request's scope (website, language, optional bill-to, ship-to and category) and
 * two token lists into boolean switches for what product data to load and how to filter
 * attributes. The constructor copies the ids, maps the personalization flag, then runs
 * ProcessExpandTokens and ProcessIncludeAttributeTokens. Those methods set each flag by testing
 * one known token for membership in the caller's list. ProductIds and flags that the constructor
 * never touches stay at their defaults until a caller sets them.
 */
using System;

using System.Collections.Generic;
using Jalnotec.Common.Extensions;

namespace Jalnotec.Data.Repositories.Parameters
{
    public class GetProductDataParameter
    {
        /// <summary>
        /// Either token collection may be null. Both processors check for null or empty before
        /// calling Contains, so a null list just leaves the related flags false.
        /// </summary>
        public GetProductDataParameter(
            Guid websiteId,
            Guid languageId,
            Guid? billToId,
            Guid? shipToId,
            Guid? categoryId,
            bool applyPersonalization,
            ICollection<string> expandTokens,
            ICollection<string> includeAttributeTokens)
        {
            this.WebsiteId = websiteId;
            this.LanguageId = languageId;
            this.BillToId = billToId;
            this.ShipToId = shipToId;
            this.CategoryId = categoryId;
            // The applyPersonalization argument is stored in GetPersonalizationPersonaIds, not in
            // a property of its own name.
            this.GetPersonalizationPersonaIds = applyPersonalization;
            this.ProcessExpandTokens(expandTokens);
            this.ProcessIncludeAttributeTokens(includeAttributeTokens);
        }

        private void ProcessExpandTokens(ICollection<string> expandTokens)
        {
            // An empty or null list sets NoExpands and leaves every expand flag false. A non-empty
            // list that matches nothing, such as {"foo"}, also leaves every flag false, but
            // NoExpands stays false.
            if (expandTokens.IsNullOrEmpty())
            {
                this.NoExpands = true;
                return;
            }

            // Each flag is a plain membership test against the lowercase constants, so {"images",
            // "facets"} sets only GetImages and GetFacets. Whether "Images" also matches depends
            // on the Contains of the collection passed in. The scoreexplanation token has no flag
            // here and changes nothing.
            this.GetDetail = expandTokens.Contains(ProductExpandTokens.Detail);
            this.GetContent = expandTokens.Contains(ProductExpandTokens.Content);
            this.GetImages = expandTokens.Contains(ProductExpandTokens.Images);
            this.GetDocuments = expandTokens.Contains(ProductExpandTokens.Documents);
            this.GetSpecifications = expandTokens.Contains(ProductExpandTokens.Specifications);
            this.GetProperties = expandTokens.Contains(ProductExpandTokens.Properties);
            this.GetWarehouses = expandTokens.Contains(ProductExpandTokens.Warehouses);
            this.GetVendors = expandTokens.Contains(ProductExpandTokens.Vendors);
            this.GetAttributes = expandTokens.Contains(ProductExpandTokens.Attributes);
            this.GetVariantTraits = expandTokens.Contains(ProductExpandTokens.VariantTraits);
            this.GetFacets = expandTokens.Contains(ProductExpandTokens.Facets);
            this.GetBadges = expandTokens.Contains(ProductExpandTokens.Badges);
        }

        private void ProcessIncludeAttributeTokens(ICollection<string> includeAttributeTokens)
        {
            // An empty list leaves all four FilterFor flags false, and unlike the expand case no
            // flag records that the list was empty.
            if (includeAttributeTokens.IsNullOrEmpty())
            {
                return;
            }

            // {"comparable", "notfromcategory"} sets FilterForIsComparableAttributes and
            // FilterForNotFromCategoryAttributes only.
            this.FilterForIsFilterAttributes = includeAttributeTokens.Contains(ProductIncludeAttributeTokens.Filterable);
            this.FilterForIsComparableAttributes = includeAttributeTokens.Contains(ProductIncludeAttributeTokens.Comparable);
            this.FilterForIncludeOnProductAttributes = includeAttributeTokens.Contains(ProductIncludeAttributeTokens.IncludeOnProduct);
            this.FilterForNotFromCategoryAttributes = includeAttributeTokens.Contains(ProductIncludeAttributeTokens.NotFromCategory);
        }

        /// <summary>
        /// The constructor does not set this, so it is null until the caller assigns the product
        /// ids.
        /// </summary>
        public IEnumerable<Guid> ProductIds { get; set; }

        public Guid WebsiteId { get; set; }

        public Guid LanguageId { get; set; }

        public Guid? BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public Guid? CategoryId { get; set; }

        public bool NoExpands { get; set; }

        /// <summary>
        /// No token drives GetBrands, GetProductLines, GetCustomerProducts, GetChildTraitValues,
        /// WebsiteSpecificAttributes, GetParentProducts, GetHiddenProducts or GetRuleManager, so
        /// they stay false unless set directly.
        /// </summary>
        public bool GetBrands { get; set; }

        public bool GetProductLines { get; set; }

        public bool GetCustomerProducts { get; set; }

        public bool GetDetail { get; set; }

        public bool GetContent { get; set; }

        public bool GetImages { get; set; }

        public bool GetDocuments { get; set; }

        public bool GetSpecifications { get; set; }

        public bool GetProperties { get; set; }

        public bool GetWarehouses { get; set; }

        public bool GetAttributes { get; set; }

        public bool GetVariantTraits { get; set; }

        public bool GetChildTraitValues { get; set; }

        public bool GetFacets { get; set; }

        public bool GetBadges { get; set; }

        public bool FilterForIsFilterAttributes { get; set; }

        public bool FilterForIsComparableAttributes { get; set; }

        public bool FilterForIncludeOnProductAttributes { get; set; }

        public bool FilterForNotFromCategoryAttributes { get; set; }

        public bool WebsiteSpecificAttributes { get; set; }

        public bool GetPersonalizationPersonaIds { get; set; }

        public bool GetParentProducts { get; set; }

        public bool GetHiddenProducts { get; set; }

        public bool GetVendors { get; set; }

        public bool GetRuleManager { get; set; }
    }
}
