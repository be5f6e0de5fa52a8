/*
 * Empty request type for removing the session; it adds no members.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Account.Services.Parameters
{
    public class RemoveSessionParameter : ParameterBase
    {
    }
}
