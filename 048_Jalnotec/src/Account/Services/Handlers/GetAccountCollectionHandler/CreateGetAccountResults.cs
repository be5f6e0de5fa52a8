/*
 * Turns each profile in result.UserProfileCollection into an account result through the account
 * pipeline and appends it to result.GetAccountResults in collection order. The first pipeline
 * failure ends the chain with that failure's SubCode and message.
 */
using System;
using System.Linq.Dynamic.Core;
using Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Pipelines;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler
{
    [DependencyName("CreateGetAccountResults")]
    public sealed class CreateGetAccountResults : HandlerBase<GetAccountCollectionParameter, GetAccountCollectionResult>
    {
        private readonly Lazy<IAccountPipeline> accountPipeline;

        public CreateGetAccountResults(Lazy<IAccountPipeline> accountPipeline) => this.accountPipeline = accountPipeline;

        /// <summary>
        /// Order 1200 is the highest among the collection handlers shown, coming after ApplySort at
        /// 900.
        /// </summary>
        public override int Order => 1200;

        public override GetAccountCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountCollectionParameter parameter, GetAccountCollectionResult result)
        {
            // An empty collection adds nothing and goes straight to the next handler.
            foreach (var item in result.UserProfileCollection)
            {
                var getAccountResult = this.accountPipeline.Value.CreateGetAccountResult(new CreateGetAccountResultParameter(item));
                // Results added before a failure stay in GetAccountResults, and the remaining
                // profiles are not processed.
                if (getAccountResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult<GetAccountCollectionResult>(result, getAccountResult.SubCode, getAccountResult.Message);
                }

                result.GetAccountResults.Add(getAccountResult.GetAccountResult);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
