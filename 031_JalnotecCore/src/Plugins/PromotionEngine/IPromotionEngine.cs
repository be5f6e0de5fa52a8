/*
 * Declares applying and clearing promotions on a customer order and checking promotion codes.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.PromotionEngine
{
    public interface IPromotionEngine : IDependency
    {
        void ApplyPromotions(CustomerOrder customerOrder);

        void ClearPromotions(CustomerOrder customerOrder);
        
        bool CheckForValidPromotionCode(string promotionCode);

        Promotion GetValidPromotionForPromotionCode(string promotionCode);

        /// <summary>
        /// Takes the codes as any IEnumerable of strings, so both arrays and lists can be passed.
        /// </summary>
        bool ListContainsPromotionCode(IEnumerable<string> promotionCodes, string promotionCode);
    }
}
