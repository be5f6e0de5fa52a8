/*
 * API response for mobile content; the mapper profile converts Page from AbstractPage to
 * MobilePageDto.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;
using Jalnotec.MobileApp.Services.Dtos;
using Newtonsoft.Json;

namespace Jalnotec.MobileApp.WebApi.V1.ApiModels
{
    public class MobileContentModel : BaseModel
    {
        public MobilePageDto Page { get; set; }

        public IList<MobileWidgetDto> Widgets { get; set; }
    }
}
