/*
 * Holds one customer cost code: its id, code text, description and whether it is active.
 */
namespace Jalnotec.Account.Services.Dtos
{
    using System;

    public class CustomerCostCodeDto
    {
        public Guid CustomerCostCodeId { get; set; }

        public string CostCode { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }
    }
}
