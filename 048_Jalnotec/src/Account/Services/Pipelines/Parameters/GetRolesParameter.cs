/*
 * Empty pipe input, because the roles lookup needs no arguments.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Account.Services.Pipelines.Parameters
{
    public class GetRolesParameter : PipeParameterBase
    {
    }
}
