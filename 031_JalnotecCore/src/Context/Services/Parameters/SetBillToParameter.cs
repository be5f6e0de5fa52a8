/*
 * Carries the unit of work and the bill-to id for a bill-to change; the id is nullable but must
 * still be passed explicitly.
 */
using System;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class SetBillToParameter
    {
        public SetBillToParameter(IUnitOfWork unitOfWork, Guid? billToId)
        {
            UnitOfWork = unitOfWork;
            BillToId = billToId;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public Guid? BillToId { get; set; }
    }
}
