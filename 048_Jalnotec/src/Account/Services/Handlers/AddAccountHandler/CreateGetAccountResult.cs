/*
 * Builds the account result returned to the caller from the new user profile, using the account
 * pipeline's CreateGetAccountResult step, and stores it on result.GetAccountResult. It has the
 * highest Order here (1700), so it follows the session and custom-property handlers.
 */
namespace Jalnotec.Account.Services.Handlers.AddAccountHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("CreateGetAccountResult")]
    public sealed class CreateGetAccountResult : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        private readonly IAccountPipeline accountPipeline;

        public CreateGetAccountResult(IAccountPipeline accountPipeline)
        {
            this.accountPipeline = accountPipeline;
        }

        public override int Order => 1700;

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            var getAccountResultPipelineResult = this.accountPipeline.CreateGetAccountResult(new CreateGetAccountResultParameter(result.UserProfile));
            // A failed pipeline result leaves result.GetAccountResult unset and stops the chain
            // with that result's sub code and message.
            if (getAccountResultPipelineResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getAccountResultPipelineResult.SubCode, getAccountResultPipelineResult.Message);
            }

            result.GetAccountResult = getAccountResultPipelineResult.GetAccountResult;
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
