/*
 * Loads the gift card transactions whose CustomerOrderId equals the cart's Id and adds them to the
 * data set as one table.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    using System.Linq;

    public sealed class AddGiftCardTransactions : IPipe<GetCartDataSetParameter, GetCartDataSetResult>, IDependency, IMultiInstanceDependency
    {
        public int Order
        {
            get
            {
                return 400;
            }
        }

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            // The rows come from a repository query rather than a collection on the cart. ToList
            // runs the query once, and a cart with no transactions still yields an empty list
            // whose table is added.
            var transactionList = unitOfWork.GetRepository<GiftCardTransaction>().GetTable().Where(x => x.CustomerOrderId == parameter.Cart.Id).ToList();

            result.DataSet.Tables.Add(ObjectHelper.GetDataTableFromList(transactionList, typeof(GiftCardTransaction), "CustomerOrderId", parameter.Cart.Id));

            return result;
        }
    }
}
