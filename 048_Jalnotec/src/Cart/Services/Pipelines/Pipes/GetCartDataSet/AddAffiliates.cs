/*
 * Adds the cart's affiliate to the shared cart data set as a table built from a one-item list, or
 * returns the result untouched when the cart has no affiliate. No TableName is set, so the table
 * keeps whatever name ObjectHelper gives it.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    using System.Collections;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Common.Helpers;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;

    public sealed class AddAffiliates : IPipe<GetCartDataSetParameter, GetCartDataSetResult>, IDependency, IMultiInstanceDependency
    {
        public int Order
        {
            get
            {
                return 800;
            }
        }

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            var affiliate = parameter.Cart.Affiliate;
            if (affiliate == null)
            {
                return result;
            }

            var affiliateDataTable = ObjectHelper.GetDataTableFromList(new ArrayList { affiliate }, affiliate.GetType());

            // Tables.Add throws DuplicateNameException if the data set already holds a table with
            // that name, so no other pipe may add one under the same name.
            result.DataSet.Tables.Add(affiliateDataTable);

            return result;
        }
    }
}
