/*
 * API model for an RMA request; RmaLines has no initialiser, so it stays null unless it is set.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;
using Jalnotec.Order.Services.Dtos;

namespace Jalnotec.Order.WebApi.V1.ApiModels
{
    public class RmaModel : BaseModel
    {
        public string OrderNumber { get; set; }

        public string Notes { get; set; }

        public string Message { get; set; }

        public ICollection<RmaLineDto> RmaLines { get; set; }
    }
}
