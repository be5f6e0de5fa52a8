/*
 * Result of ending a session; it carries nothing beyond ResultBase.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Services;

    public class RemoveSessionResult : ResultBase
    {
    }
}
