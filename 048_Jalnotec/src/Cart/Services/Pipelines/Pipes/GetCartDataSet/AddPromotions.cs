/*
 * Adds the cart's order promotions as one table, then merges each linked Promotion into a single
 * Promotion table. The column name CustomerOrderPromotionId and the order promotion's Id go to the
 * helper with each one.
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
    using System.Collections;
    using System.Linq;

    public sealed class AddPromotions : IPipe<GetCartDataSetParameter, GetCartDataSetResult>, IDependency, IMultiInstanceDependency
    {
        public int Order
        {
            get
            {
                return 500;
            }
        }

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            result.DataSet.Tables.Add(ObjectHelper.GetDataTableFromList(parameter.Cart.CustomerOrderPromotions.ToList(), typeof(CustomerOrderPromotion), "CustomerOrderId", parameter.Cart.Id));

            // Order promotions with no Promotion are skipped, so the Promotion table is absent
            // when none are linked. Merge lets later promotions join the table the first one
            // created.
            foreach (var customerOrderPromotion in parameter.Cart.CustomerOrderPromotions.Where(o => o.Promotion != null))
            {
                var promotionDataTable = ObjectHelper.GetDataTableFromList(new ArrayList { customerOrderPromotion.Promotion }, typeof(Promotion), "CustomerOrderPromotionId", customerOrderPromotion.Id);
                promotionDataTable.TableName = "Promotion";

                result.DataSet.Merge(promotionDataTable);
            }

            return result;
        }
    }
}
