/*
 * When the request asks for it, attaches an accounts-receivable summary to each bill-to in
 * result.GetBillToResults. One provider from the factory and one label list from settings serve
 * every bill-to. For each bill-to, the provider's aging buckets become labelled, rounded,
 * currency-formatted entries, plus a total entry and a future entry. A bill-to whose lookup fails
 * or returns no buckets gets a null summary. All four dependencies are Lazy, so none of them is
 * created when GetAccountsReceivable is false.
 */
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Customer;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Utilities;
using Jalnotec.Customers.Services.Dtos;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Customers.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using System;
using System.Linq;

namespace Jalnotec.Customers.Services.Handlers.GetBillToCollectionHandler
{
    [DependencyName("GetAccountsReceivable")]
    public sealed class GetAccountsReceivable : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        private readonly Lazy<IAccountsReceivableProviderFactory> _accountsReceivableProviderFactory;
        private readonly Lazy<ICurrencyFormatProvider> _currencyFormatProvider;
        private readonly Lazy<ITranslationLocalizer> _translationLocalizer;
        private readonly Lazy<AccountsReceivableSettings> _accountsReceivableSettings;
        
        /// <summary>
        /// This reads result.GetBillToResults, so it must run after whatever step fills that
        /// collection.
        /// </summary>
        public override int Order => 1700;
        
        public GetAccountsReceivable(Lazy<IAccountsReceivableProviderFactory> accountsReceivableProviderFactory, Lazy<ICurrencyFormatProvider> currencyFormatProvider, Lazy<ITranslationLocalizer> translationLocalizer, Lazy<AccountsReceivableSettings> accountsReceivableSettings)
        {
            _accountsReceivableProviderFactory = accountsReceivableProviderFactory;
            _currencyFormatProvider = currencyFormatProvider;
            _translationLocalizer = translationLocalizer;
            _accountsReceivableSettings = accountsReceivableSettings;
        }

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {            
            if (!parameter.GetAccountsReceivable)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var accountsReceivableProvider = _accountsReceivableProviderFactory.Value.GetAccountsReceivableProvider();
            // Empty entries are dropped, which shifts later labels; for example, "A,,B" gives two
            // labels, with A for bucket 1 and B for bucket 2.
            var agingGroupLabels = _accountsReceivableSettings.Value.AgingGroupLabels.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var getBillToResult in result.GetBillToResults)
            {
                getBillToResult.AccountsReceivable = GetAccountsReceivableDto(accountsReceivableProvider, getBillToResult.BillTo, agingGroupLabels);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private AccountsReceivableDto GetAccountsReceivableDto(IAccountsReceivableProvider accountsReceivableProvider, Customer customer, string[] agingGroupLabels)
        {
            var agingBucketResult = accountsReceivableProvider.GetAgingBuckets(new GetAgingBucketsParameter {Customer = customer});
            // A failed result, a null list and an empty list are all treated alike and return no
            // summary.
            var agingBuckets = agingBucketResult.ResultCode == ResultCode.Success && agingBucketResult.AgingBuckets?.Any() == true ? agingBucketResult.AgingBuckets : null;
            if (agingBuckets == null)
            {
                return null;
            }

            var accountsReceivableDto = new AccountsReceivableDto();

            for (var index = 0; index < agingBucketResult.AgingBuckets.Count; index++)
            {
                var agingBucket = agingBucketResult.AgingBuckets[index];
                // Buckets beyond the configured labels get a numbered fallback; with two labels
                // and four buckets, the third and fourth are named Aging Bucket 3 and Aging Bucket
                // 4.
                var label = agingGroupLabels.Length > index ? agingGroupLabels[index] : $"Aging Bucket {index + 1}";
                var agingBucketDto = GetAgingBucketDto(agingBucket, label);
                accountsReceivableDto.AgingBuckets.Add(agingBucketDto);
            }

            // The total sums the bucket amounts after each is rounded, so it can differ by a
            // rounding unit from rounding the raw sum. The future amount is kept separate and is
            // not included in the total.
            accountsReceivableDto.AgingBucketTotal = GetAgingBucketDto(accountsReceivableDto.AgingBuckets.Sum(o => o.Amount), "Total Balance");
            accountsReceivableDto.AgingBucketFuture = GetAgingBucketDto(agingBucketResult.AgingBucketFuture, "Future");
            return accountsReceivableDto;
        }

        /// <summary>
        /// Rounds the amount, formats it in the current site currency and translates the label,
        /// using the passed label as the translation key, fallback labels included.
        /// </summary>
        private AgingBucketDto GetAgingBucketDto(decimal amount, string label)
        {
            var number = NumberHelper.RoundCurrency(amount);
            var formattedValue = _currencyFormatProvider.Value.GetString(number, SiteContext.Current.CurrencyDto);
            var localizedLabel = _translationLocalizer.Value.TranslateLabel(label);
            return new AgingBucketDto
            {
                Amount = number,
                AmountDisplay = formattedValue,
                Label = localizedLabel
            };
        }
    }
}
