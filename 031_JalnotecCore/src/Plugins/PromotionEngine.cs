/*
 * Picks and applies promotions to a customer order, and checks whether a promotion code still
 * belongs to a live promotion. The constructor takes one snapshot of the current web site's
 * promotions that are active at that moment, stamps each with the site-wide case-sensitivity
 * setting and sorts them by Rank. Every later call works from that list. ApplyPromotions uses
 * Validate to clear the order's promotions and collect the valid ones in Rank order, then applies
 * them one after another.
 */
namespace Jalnotec.Core.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Plugins.PromotionEngine;
    using JalnoTec.Model;
    using JalnoTec.Model.Interfaces;
    using JalnoTec.Model.Interfaces.Dependency;
    using JalnoTec.Model.Interfaces.Repositories;
    using JalnoTec.Model.Services;

    /// <summary>
    ///   This default implementation will apply the "best" promotion that validates.
    /// </summary>
    [Serializable]
    public class PromotionEngine : IPromotionEngine, IDependency
    {
        #region Fields

        private readonly bool caseSensitive;
        /// <summary>
        /// Promotions active when the engine was built, lowest Rank first; this order decides which
        /// promotion wins when only one may apply.
        /// </summary>
        private readonly IList<Promotion> promotions;

        #endregion

        #region Constructor

        public PromotionEngine(IUnitOfWorkFactory unitOfWorkFactory, IContextProvider contextProvider)
        {
            var unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.caseSensitive = unitOfWork.GetTypedRepository<IApplicationSettingRepository>().GetOrCreateByName<bool>("CaseSensitivePromotionCodes");

            // Both ends of the window are inclusive here, so a promotion whose DeactivateOn equals
            // now is still kept.
            this.promotions = this.SetUpPromotions(contextProvider
                .CurrentWebSite
                .Promotions
                .Where(p =>
                    p.ActivateOn <= DateTimeProvider.Current.Now
                    &&
                    (p.DeactivateOn.HasValue == false || p.DeactivateOn >= DateTimeProvider.Current.Now))
                .ToList());
        }

        #endregion

        #region IPromotionEngine Members

        /// <summary>
        /// Returns false only when an active code promotion holds a rule whose trimmed code matches
        /// the trimmed input; no promotions or a blank code count as expired. For example, a rule "
        /// SAVE10 " matches "save10" unless the promotion is case-sensitive.
        /// </summary>
        public bool PromotionCodeExpired(string promotionCode)
        {
            if (this.promotions.Count == 0 || promotionCode.IsBlank())
            {
                return true;
            }

            // The window is checked again against the current time because the list was filtered
            // only once, at construction.
            foreach (var promotion in this.promotions.Where(p =>
                    p.ActivateOn <= DateTimeProvider.Current.Now
                    &&
                    (p.DeactivateOn.HasValue == false || p.DeactivateOn > DateTimeProvider.Current.Now)))
            {
                if (promotion.IsPromotionCodePromotion)
                {
                    foreach (var rule in promotion
                        .PromotionRules
                        .OfType<PromotionRuleValidPromotionCode>())
                    {
                        // Case-sensitive promotions need an exact match; a mismatch goes to the
                        // next rule without trying the comparison below.
                        if (promotion.CaseSensitive)
                        {
                            if (!rule.Code.Trim().Equals(promotionCode.Trim()))
                            {
                                continue;
                            }

                            return false;
                        }

                        if (rule.Code.Trim().EqualsIgnoreCase(promotionCode.Trim()))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        public void ApplyPromotions(CustomerOrder customerOrder)
        {
            if (!customerOrder.RecalculatePromotions)
            {
                return;
            }

            // An order without lines keeps no promotions; the loop runs backwards because each
            // removal shrinks the indexed collection.
            if (customerOrder.OrderLines.Any() == false)
            {
                for (int i = customerOrder.Promotions.Count - 1; i >= 0; i--)
                {
                    customerOrder.RemovePromotionFromCollection(customerOrder.Promotions[i]);
                }

                return;
            }

            var validPromotions = this.Validate(customerOrder);

            foreach (var validPromotion in validPromotions)
            {
                // Each promotion receives the order returned by the previous one, and the flag
                // below is cleared on the last order returned.
                customerOrder = validPromotion.ApplyPromotion(customerOrder, customerOrder.Customer);
            }

            customerOrder.RecalculatePromotions = false;
        }

        public void ClearPromotions(CustomerOrder customerOrder)
        {
            for (int i = customerOrder.Promotions.Count - 1; i >= 0; i--)
            {
                customerOrder.Promotions[i].ClearPromotion(customerOrder);
            }
        }

        #endregion

        #region Methods

        private IList<Promotion> SetUpPromotions(IList<Promotion> promotions)
        {
            promotions.ToList().ForEach(p => p.CaseSensitive = this.caseSensitive);
            return promotions.OrderBy(p => p.Rank).ToList();
        }

        private IList<Promotion> Validate(CustomerOrder customerOrder)
        {
            var validPromotions = new List<Promotion>();
            // Clearing happens before any IsValid call, so validation sees the order after
            // ClearPromotion has run on each current promotion.
            this.ClearPromotions(customerOrder);

            foreach (var promotion in this.promotions.Where(promotion => promotion.IsValid(customerOrder, customerOrder.Customer)))
            {
                validPromotions.Add(promotion);
                // When the site forbids multiple promotions, only the first valid one in Rank
                // order is kept; with no web site on the order, every valid promotion is kept.
                if (customerOrder.WebSite != null && !customerOrder.WebSite.AllowMultiplePromotions)
                {
                    break;
                }
            }

            return validPromotions;
        }

        #endregion
    }
}
