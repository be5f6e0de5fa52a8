/*
 * Extends IRulesEngine for wish lists; Prepare returns an IQueryable, so callers can still compose
 * the product query before it runs.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Plugins.RulesEngine;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Core.Plugins.RulesEngine
{
    public interface IDynamicWishListRulesEngine : IRulesEngine
    {
        IQueryable<Product> Prepare(WishList wishList);
    }
}
