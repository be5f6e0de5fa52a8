/*
 * Formats a decimal amount as money: a leading minus sign, then the currency symbol and the amount
 * in the order the language's currency positioning gives. The symbol and the positioning come from
 * the arguments, otherwise from the default currency or language in the repositories, otherwise
 * "$" and Left.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Plugins.Utilities
{
    public class CurrencyFormatProvider : ICurrencyFormatProvider
    {
        /// <summary>
        /// One unit of work, taken from the factory at construction and reused for every default
        /// lookup.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public CurrencyFormatProvider(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.UnitOfWorkFactory = unitOfWorkFactory;
        }

        public string GetString(decimal amount, ICurrency currency)
        {
            return this.GetString(amount, currency, (ILanguage)SiteContext.Current.LanguageDto);
        }

        internal string GetString(decimal amount, ICurrency currency, ILanguage language)
        {
            // The sign is taken from the unrounded amount, so -0.004 still gets a minus and prints
            // as "-$0.00" with the "$" fallback.
            string negativeSign = amount < decimal.Zero ? "-" : string.Empty;
            string currencySymbol = this.GetCurrencySymbol(currency);
            // The group and decimal separators follow the current thread culture. Example with
            // comma grouping: -1234.5, symbol "€", positioning Right gives "-1,234.50€"; with Left
            // it gives "-€1,234.50".
            string amount1 = amount.ToString("#,##0.00").Replace("-", string.Empty);
            // Any positioning string other than exactly "Left" (the comparison is case-sensitive),
            // including null, puts the symbol after the amount.
            return !(this.GetCurrencyPositioning(language) == CurrencyPositioningType.Left.ToString()) ? negativeSign + amount1 + currencySymbol : negativeSign + currencySymbol + amount1;
        }

        protected virtual string GetCurrencySymbol(ICurrency currency)
        {
            if (currency != null)
            {
                return currency.CurrencySymbol;
            }

            // Default lookups go to the repository on every call; nothing is cached.
            Currency defaultCurrency = this.UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault();
            if (defaultCurrency != null)
            {
                return defaultCurrency.CurrencySymbol;
            }

            return "$";
        }

        protected virtual string GetCurrencyPositioning(ILanguage language)
        {
            if (language != null)
            {
                return language.CurrencyPositioning;
            }

            Language defaultLanguage = this.UnitOfWork.GetTypedRepository<ILanguageRepository>().GetDefault();
            if (defaultLanguage != null)
            {
                return defaultLanguage.CurrencyPositioning;
            }

            return CurrencyPositioningType.Left.ToString();
        }
    }
}
