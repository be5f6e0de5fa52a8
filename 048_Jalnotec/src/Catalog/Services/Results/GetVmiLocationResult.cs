/*
 * Holds one VMI location with a customer label and a GetCustomer flag.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetVmiLocationResult : ResultBase
    {
        public VmiLocation VmiLocation { get; set; }

        public string CustomerLabel { get; set; }

        public bool GetCustomer { get; set; }
    }
}
