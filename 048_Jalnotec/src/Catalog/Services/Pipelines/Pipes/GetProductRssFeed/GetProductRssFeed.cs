/*
 * Two steps of the product RSS feed pipeline: ValidateContext, which has the lower Order, stops
 * the pipeline when no website is given and otherwise scopes system settings to that website.
 * LoadProductCategories then fills the result with a lookup from each active product to its active
 * categories.
 */
using System.Linq;

using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetProductRssFeed
{
    public sealed class ValidateContext : IPipe<GetProductRssFeedParameter, GetProductRssFeedResult>
    {
        private readonly ISystemSettingProvider _systemSettingProvider;

        public ValidateContext(ISystemSettingProvider systemSettingProvider)
        {
            this._systemSettingProvider = systemSettingProvider;
        }

        public int Order
        {
            get { return 100; }
        }

        public GetProductRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRssFeedParameter parameter, GetProductRssFeedResult result)
        {
            // A null website sets ExitPipeline instead of throwing. The error is logged only when
            // a job logger is supplied.
            if (parameter.Website == null)
            {
                parameter.JobLogger?.Error("Can't get Product RSS feed for nullable website");
                result.ExitPipeline = true;
                return result;
            }

            // Later setting reads through this provider are then made for the requested website.
            this._systemSettingProvider.SetCurrentWebsiteId(parameter.Website.Id);
            return result;
        }
    }

    public sealed class LoadProductCategories : IPipe<GetProductRssFeedParameter, GetProductRssFeedResult>
    {
        public int Order
        {
            get { return 200; }
        }

        public GetProductRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRssFeedParameter parameter, GetProductRssFeedResult result)
        {
            // Captured once, so products and categories are judged active against the same
            // instant.
            var now = DateTimeProvider.Current.Now;

            // A product or category counts as active when DeactivateOn is unset or still in the
            // future. ToList runs the query before ToDictionary keys each product id to the ids of
            // its active categories.
            result.ProductCategoriesLookup = unitOfWork.GetRepository<Product>().GetTableAsNoTracking().Include(p => p.Categories)
                .Where(p => p.DeactivateOn == null || p.DeactivateOn > now)
                .Select(r => new
                {
                    ProductId = r.Id,
                    Categories = r.Categories.Where(c => c.DeactivateOn == null || c.DeactivateOn > now).Select(c => c.Id)
                })
                .ToList().ToDictionary(k => k.ProductId, v => v.Categories);

            return result;
        }
    }
}
