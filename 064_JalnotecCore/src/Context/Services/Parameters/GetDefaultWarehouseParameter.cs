using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Context.Services.Parameters
{
    /// <summary>
    /// Input for default-warehouse lookup; omitted customers stay null.
    /// </summary>
    public class GetDefaultWarehouseParameter
    {
        public GetDefaultWarehouseParameter(IUnitOfWork unitOfWork, Customer billTo = null, Customer shipTo = null)
        {
            UnitOfWork = unitOfWork;
            BillTo = billTo;
            ShipTo = shipTo;
        }

        /// <summary>
        /// Gets or sets the unit of work.
        /// </summary>
        /// <value>
        /// The unit of work.
        /// </value>
        public IUnitOfWork UnitOfWork { get; set; }

        public Customer BillTo { get; set; }
        public Customer ShipTo { get; set; }
    }
}
