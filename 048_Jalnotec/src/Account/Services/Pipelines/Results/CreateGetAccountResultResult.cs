/*
 * Pipeline result that wraps one GetAccountResult, the account service's own result type.
 */
namespace Jalnotec.Account.Services.Pipelines.Results
{
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Plugins.Pipelines;

    public class CreateGetAccountResultResult : PipeResultBase
    {
        public GetAccountResult GetAccountResult { get; set; }
    }
}
