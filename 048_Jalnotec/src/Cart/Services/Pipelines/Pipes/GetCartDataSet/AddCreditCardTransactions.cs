/*
 * Adds the cart's credit card transactions to the data set as one table, filtered according to the
 * order-submit settings injected through the constructor. With SubmitAllPaymentInfo on, every
 * transaction on the cart goes in; otherwise only those passing a result and type filter do. The
 * column name CustomerOrderId and the cart's Id go to the helper with the list.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Data.Entities;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public sealed class AddCreditCardTransactions : IPipe<GetCartDataSetParameter, GetCartDataSetResult>, IDependency, IMultiInstanceDependency
    {
        private readonly OrderSubmitSettings orderSubmitSettings;

        public AddCreditCardTransactions(OrderSubmitSettings orderSubmitSettings)
        {
            this.orderSubmitSettings = orderSubmitSettings;
        }

        public int Order
        {
            get
            {
                return 600;
            }
        }

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            IEnumerable<CreditCardTransaction> inDataRequest = parameter.Cart.CreditCardTransactions;
            if (!this.orderSubmitSettings.SubmitAllPaymentInfo)
            {
                // Both checks are ordinal, case-sensitive string matches: a transaction with
                // Result 0 and type S is kept, while one with type A, or with Result 00, is
                // dropped. The filtered list may be empty; it is still passed on and its table
                // added.
                inDataRequest = inDataRequest.Where(o => o.Result == "0" && (o.TransactionType == "S" || o.TransactionType == "D" || o.TransactionType == "C" || o.TransactionType == "V")).ToList();
            }

            DataTable ccTxTable = ObjectHelper.GetDataTableFromList(inDataRequest.ToList(), typeof(CreditCardTransaction), "CustomerOrderId", parameter.Cart.Id);

            result.DataSet.Tables.Add(ccTxTable);

            return result;
        }
    }
}
