/*
 * Records one counted quantity of a product in a bin, with its id, creation time and creator.
 * Count is a decimal, so fractional quantities fit.
 */
using Jalnotec.Core.WebApi;
using System;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiCountModel : BaseModel
    {
        public Guid Id { get; set; }

        public Guid VmiBinId { get; set; }

        public Guid ProductId { get; set; }
        
        public decimal Count { get; set; }

        public DateTimeOffset CreatedOn { get; set; }
                
        public string CreatedBy { get; set; }
    }
}
