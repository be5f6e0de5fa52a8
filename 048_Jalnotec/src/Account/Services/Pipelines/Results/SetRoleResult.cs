/*
 * Result of the set-role pipeline; it adds nothing to PipeResultBase.
 */
namespace Jalnotec.Account.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class SetRoleResult : PipeResultBase
    {
    }
}
