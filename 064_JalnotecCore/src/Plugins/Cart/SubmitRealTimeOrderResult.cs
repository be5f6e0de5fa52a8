/*
 * Result type that adds no members of its own to ResultBase.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Cart
{
    public class SubmitRealTimeOrderResult : ResultBase
    {
    }
}
