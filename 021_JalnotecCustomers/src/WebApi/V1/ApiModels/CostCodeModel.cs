/*
 * One cost code entry for a bill-to, with a nullable active flag that can be left unset.
 */
using System;

namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    public class CostCodeModel
    {
        public Guid Id { get; set; }

        public string CostCode { get; set; }

        public string Description { get; set; }

        public bool? IsActive { get; set; }
    }
}
