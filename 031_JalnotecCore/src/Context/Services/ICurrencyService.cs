/*
 * Declares reading a CurrencyDto from a parameter object and setting the currency through another
 * parameter object.
 */
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Core.Context.Services
{
    public interface ICurrencyService : IDependency
    {
        CurrencyDto GetCurrency(GetCurrencyParameter parameter);

        void SetCurrency(SetCurrencyParameter parameter);
    }
}
