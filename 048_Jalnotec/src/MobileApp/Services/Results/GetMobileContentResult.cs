/*
 * Result of the mobile content service: GetPage sets Page, and Widgets already holds the DTO type
 * that MobileContentModel uses.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.MobileApp.Services.Dtos;
using Jalnotec.WebFramework;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.MobileApp.Services.Results
{
    public class GetMobileContentResult : ResultBase
    {
        public AbstractPage Page { get; set; }

        public IList<MobileWidgetDto> Widgets { get; set; }
    }
}
