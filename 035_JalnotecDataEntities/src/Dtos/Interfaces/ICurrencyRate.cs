/*
 * A contract for one conversion rate of a currency, linked by CurrencyId and dated by
 * EffectiveDate.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities.Dtos.Interfaces
{
    public interface ICurrencyRate : IEntityDto
    {
        System.Guid CurrencyId { get; set; }

        System.DateTimeOffset EffectiveDate { get; set; }

        decimal ConversionRate { get; set; }
    }
}
