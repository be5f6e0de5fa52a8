/*
 * Decides which promotions apply to a customer order and applies them. The website's active
 * promotions are loaded once per instance and cached, as is the promotion-code case-sensitivity
 * setting, so neither changes for the life of the object. ApplyPromotions first removes earlier
 * results through ClearPromotions. It then picks qualifying promotions by entered code and by the
 * rules engine, and applies them rank by rank, handing each promotion result to a service obtained
 * from the factory. Code lookups trim both sides and honour the cached case setting.
 */
namespace Jalnotec.Plugins.PromotionEngines
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Core.Interfaces.Plugins.RulesEngine;

    [Serializable]
    public class PromotionEngine : IPromotionEngine, IDependency
    {
        protected readonly IContentModeProvider ContentModeProvider;
        protected readonly IPromotionResultServiceFactory PromotionResultServiceFactory;
        protected readonly IRulesEngine RulesEngine;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly CheckoutSettings CheckoutSettings;
        private readonly IProductUtilities productUtilities;

        /// <summary>
        /// Null until CaseSensitive first reads the checkout setting; later changes to that setting
        /// are not seen by this instance.
        /// </summary>
        private bool? caseSensitive;
        /// <summary>
        /// Filled on first use of Promotions and never refreshed, so promotions that activate or
        /// deactivate after that point are not seen by this instance.
        /// </summary>
        private IList<Promotion> promotions;

        public PromotionEngine(IUnitOfWorkFactory unitOfWorkFactory, IRulesEngine rulesEngine, IPromotionResultServiceFactory promotionResultServiceFactory, IContentModeProvider contentModeProvider, CheckoutSettings checkoutSettings, IProductUtilities productUtilities)
        {
            this.ContentModeProvider = contentModeProvider;
            this.PromotionResultServiceFactory = promotionResultServiceFactory;
            this.RulesEngine = rulesEngine;
            // A single unit of work is taken at construction and shared by every query and by the
            // deletes in ClearPromotions.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CheckoutSettings = checkoutSettings;
            this.productUtilities = productUtilities;
        }

        protected bool CaseSensitive
        {
            get
            {
                if (!this.caseSensitive.HasValue)
                {
                    this.caseSensitive = this.CheckoutSettings.CaseSensitivePromotionCodes;
                }

                return this.caseSensitive.Value;
            }
        }

        protected IList<Promotion> Promotions => this.promotions ?? (this.promotions = this.GetActivePromotions());

        public virtual bool CheckForValidPromotionCode(string promotionCode)
        {
            // Returns false at once when no promotion is active; otherwise compares against every
            // active promotion's code using ListContainsPromotionCode's trimming and case rules.
            return this.Promotions.Count != 0 && this.ListContainsPromotionCode(this.Promotions.Select(p => p.PromoCode), promotionCode);
        }

        public Promotion GetValidPromotionForPromotionCode(string promotionCode)
        {
            // A null code stays null and counts as blank, so null and whitespace-only input both
            // return null. The stored code is trimmed too, and when several promotions share a
            // code the first in rank order wins.
            promotionCode = promotionCode?.Trim();
            if (promotionCode.IsBlank())
            {
                return null;
            }

            return this.Promotions?.FirstOrDefault(p => !this.CaseSensitive ? p.PromoCode.Trim().EqualsIgnoreCase(promotionCode) : p.PromoCode.Trim().Equals(promotionCode));
        }

        public virtual void ApplyPromotions(CustomerOrder customerOrder)
        {
            if (customerOrder == null)
            {
                throw new ArgumentNullException(nameof(customerOrder));
            }

            // When the flag is false the order's existing promotions are left untouched.
            if (!customerOrder.RecalculatePromotions)
            {
                return;
            }

            // Clearing happens before the empty-order check, so an order with no lines, or only
            // quote-required lines, ends with no promotions while its flag stays true.
            this.ClearPromotions(customerOrder);
            if (customerOrder.OrderLines.Any() is false || customerOrder.OrderLines.All(ol => productUtilities.IsQuoteRequired(ol.Product)))
            {
                return;
            }

            // Rank groups run lowest rank first. Within a group, services whose parameters name a
            // product, category, vendor, brand or product line are applied before order-level
            // ones, because the key is negated and OrderBy puts false first; an AddFreeProduct
            // result therefore runs before a result with none of those keys.
            foreach (IGrouping<decimal, Promotion> grouping in this.GetQualifyingPromotions(customerOrder).GroupBy(o => o.Rank).OrderBy(o => o.Key))
            {
                grouping.SelectMany(promotion => promotion.PromotionResults, (promotion, promotionResult) => this.PromotionResultServiceFactory.GetPromotionResultService(promotionResult))
                    .OrderBy(o => !this.CheckIfPromotionResultServiceHasOrderLineLevel(o))
                    .Each(o => o.ApplyPromotionResult(customerOrder));
            }

            // Reset only after every group is applied, so a call that throws leaves the order
            // marked for recalculation.
            customerOrder.RecalculatePromotions = false;
        }

        public virtual void ClearPromotions(CustomerOrder customerOrder)
        {
            if (customerOrder == null)
            {
                throw new ArgumentNullException(nameof(customerOrder));
            }

            var repository = this.UnitOfWork.GetRepository<CustomerOrderPromotion>();
            // Starts at the last record. After each record is handled, index is reset to the
            // current count, so the next pass again takes the last remaining record even if
            // clearing a result changed the collection.
            for (int index = customerOrder.CustomerOrderPromotions.Count - 1; index >= 0; --index)
            {
                CustomerOrderPromotion customerOrderPromotion = customerOrder.CustomerOrderPromotions.ElementAt(index);
                // Searches all of the website's promotions, not only active ones, so results of a
                // promotion that has since expired are still cleared.
                Promotion promotion = this.GetPromotions().FirstOrDefault(o => o.Id == customerOrderPromotion.PromotionId);
                if (promotion != null)
                {
                    promotion.PromotionResults.Each(promotionResult => this.PromotionResultServiceFactory.GetPromotionResultService(promotionResult).ClearPromotionResult(customerOrder));
                }

                // The record may already be gone if clearing its results altered the collection;
                // it is removed and deleted only if still present.
                if (customerOrder.CustomerOrderPromotions.Any(x => x.Id == customerOrderPromotion.Id))
                {
                    customerOrder.CustomerOrderPromotions.Remove(customerOrderPromotion);
                    repository.Delete(customerOrderPromotion);
                }

                index = customerOrder.CustomerOrderPromotions.Count;
            }
        }

        protected virtual IList<Promotion> GetActivePromotions()
        {
            // Active means ActivateOn at or before now and DeactivateOn unset or later than now; a
            // promotion deactivating exactly now is excluded.
            IQueryable<Promotion> queryable = this.GetPromotions().Where(o => o.ActivateOn <= DateTimeProvider.Current.Now && (o.DeactivateOn == new DateTime?() || o.DeactivateOn > DateTimeProvider.Current.Now));

            // The IsLive filter applies only outside the Staging content mode.
            if (this.ContentModeProvider.CurrentContentMode != ContentMode.Staging)
            {
                queryable = queryable.Where(o => o.IsLive);
            }

            // Materialised in rank order; this is the list the Promotions property caches.
            return queryable.OrderBy(o => o.Rank).ToList();
        }

        protected virtual IQueryable<Promotion> GetPromotions()
        {
            // Only promotions linked to the current website are returned.
            return this.UnitOfWork.GetTypedRepository<IPromotionRepository>().GetPromotions().Where(o => o.Websites.Any(website => website.Id == SiteContext.Current.WebsiteDto.Id));
        }

        protected virtual IList<Promotion> GetQualifyingPromotions(CustomerOrder customerOrder)
        {
            List<Promotion> promotionList = new List<Promotion>();
            var orderPromotionCodes = customerOrder.OrderPromotionCodes
                .Select(o => o.Code)
                .ToList();

            // promotionList is the same instance filled below, so rules evaluated later in the
            // loop receive the promotions already accepted.
            var rulesEngineContextObjects = new List<object>
            {
                customerOrder,
                customerOrder.Customer,
                promotionList
            };
            
            // The signed-in profile is preferred over the remembered one; nothing is added when
            // both are null.
            var profile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;

            if (profile != null)
            {
                rulesEngineContextObjects.Add(profile);
            }            

            // Within a rank, promotions without an OrderPromotion rule come first, then by where
            // their code sits among the entered codes; codes not entered, including blank ones,
            // give -1 and sort ahead, and IndexOf matches exactly. Because Where is lazy, each
            // promotion's rules run only after earlier ones were added; with codes ["B","A"] and
            // equal ranks, B is tested before A.
            foreach (Promotion promotion in Promotions
                .OrderBy(o => o.Rank)
                .ThenBy(this.CheckIfPromotionHasOrderPromotionRule)
                .ThenBy(o => orderPromotionCodes.IndexOf(o.PromoCode))
                .Where(promotion => (promotion.PromoCode.IsBlank() || this.ListContainsPromotionCode(orderPromotionCodes, promotion.PromoCode)) && this.RulesEngine.Execute(promotion, rulesEngineContextObjects)))
            {
                promotionList.Add(promotion);
                // With multiple promotions disallowed, the first promotion that passes is the only
                // one returned.
                if (!this.CheckoutSettings.AllowMultiplePromotions)
                {
                    return promotionList;
                }
            }

            return promotionList;
        }

        public virtual bool ListContainsPromotionCode(IEnumerable<string> promotionCodes, string promotionCode)
        {
            if (promotionCode.IsBlank())
            {
                return false;
            }

            // Both sides are trimmed, and lowered invariantly when matching ignores case; " Save10
            // " and "SAVE10" both become "save10" and match.
            promotionCode = !this.CaseSensitive ? promotionCode.Trim().ToLowerInvariant() : promotionCode.Trim();

            return promotionCodes.Select(p => !this.CaseSensitive ? p.Trim().ToLowerInvariant() : p.Trim()).Any(p => p.Equals(promotionCode));
        }

        protected virtual bool CheckIfPromotionResultServiceHasOrderLineLevel(IPromotionResultService promotionResultService)
        {
            // The keys come from the service's ParameterDescriptions; AddFreeProduct declares
            // ProductId, so it counts as line-level.
            return promotionResultService.ParameterDescriptions.Keys.Contains("ProductId") || promotionResultService.ParameterDescriptions.Keys.Contains("CategoryId") || promotionResultService.ParameterDescriptions.Keys.Contains("VendorId") || promotionResultService.ParameterDescriptions.Keys.Contains("BrandId") || promotionResultService.ParameterDescriptions.Keys.Contains("ProductLineId");
        }

        protected virtual bool CheckIfPromotionHasOrderPromotionRule(Promotion promotion)
        {
            // A promotion without a rule manager is treated as having no OrderPromotion clause.
            var promotionClauses = promotion.RuleManager;
            if (promotionClauses == null)
            {
                return false;
            }

            return promotionClauses.RuleClauses.Any(o => o.CriteriaType == "OrderPromotion");
        }
    }
}
