/*
 * API shape of a cost code; IsActive is nullable, so a missing value is distinct from false.
 */
namespace Jalnotec.Customers.WebApi.V1.ApiModels
{
    using System;


    public class CostCodeModel
    {
        #region Public Properties

        public Guid Id { get; set; }

        public string CostCode { get; set; }

        public string Description { get; set; }

        public bool? IsActive { get; set; }

        #endregion
    }
}
