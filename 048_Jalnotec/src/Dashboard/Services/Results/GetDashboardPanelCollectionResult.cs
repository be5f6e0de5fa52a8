/*
 * The panel list starts as an empty array, so an untouched result reports no panels rather than
 * null.
 */
namespace Jalnotec.Dashboard.Services.Results
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Services;
    using Jalnotec.Dashboard.Services.Dtos;

    public class GetDashboardPanelCollectionResult : ResultBase
    {
        public IEnumerable<DashboardPanelDto> DashboardPanels { get; set; } = Array.Empty<DashboardPanelDto>();
    }
}
