/*
 * Empty abstract base that places pipeline results under ResultBase without adding members.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Pipelines
{
    public abstract class PipeResultBase : ResultBase
    {
    }
}
