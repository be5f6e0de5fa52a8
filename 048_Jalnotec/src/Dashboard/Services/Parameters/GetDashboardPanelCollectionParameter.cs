/*
 * Carries no input values; the panel query takes no options.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Dashboard.Services.Parameters
{
    public class GetDashboardPanelCollectionParameter : ParameterBase
    {
    }
}
