/*
 * Declares the promotion engine, which applies or clears promotions on a CustomerOrder and checks
 * promotion codes. Apply and clear return void, so they change the order they are given.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Core.Plugins.PromotionEngine
{
    public interface IPromotionEngine : IDependency
    {
        void ApplyPromotions(CustomerOrder customerOrder);

        void ClearPromotions(CustomerOrder customerOrder);

        bool CheckForValidPromotionCode(string promotionCode);

        Promotion GetValidPromotionForPromotionCode(string promotionCode);

        /// <summary>
        /// Tests one code against a list of codes, so callers can reuse the engine's matching
        /// rather than comparing strings themselves.
        /// </summary>
        bool ListContainsPromotionCode(IEnumerable<string> promotionCodes, string promotionCode);
    }
}
