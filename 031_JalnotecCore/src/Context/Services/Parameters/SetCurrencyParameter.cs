/*
 * Carries the unit of work, an optional currency id and a reviewer flag for a currency change; the
 * id defaults to null and the flag to false.
 */
using System;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class SetCurrencyParameter
    {
        public SetCurrencyParameter(IUnitOfWork unitOfWork, Guid? currencyId = null, bool isReviewer = false)
        {
            UnitOfWork = unitOfWork;
            CurrencyId = currencyId;
            IsReviewer = isReviewer;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public Guid? CurrencyId { get; set; }

        public bool IsReviewer { get; set; }
    }
}
