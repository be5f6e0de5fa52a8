/*
 * Creates the empty DataSet named CustomerOrderDataSet that the cart data set pipes fill. Its
 * Order of 100 is the lowest among them, and every other pipe here calls
 * result.DataSet.Tables.Add, so each of them depends on this one having set the DataSet first.
 */
using System.Data;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.GetCartDataSet
{
    [DependencyName(nameof(CreateDataSet))]
    public sealed class CreateDataSet : IPipe<GetCartDataSetParameter, GetCartDataSetResult>
    {
        public int Order => 100;

        public GetCartDataSetResult Execute(IUnitOfWork unitOfWork, GetCartDataSetParameter parameter, GetCartDataSetResult result)
        {
            result.DataSet = new DataSet("CustomerOrderDataSet");

            return result;
        }
    }
}
