/*
 * Flags the CreateOrderHistory result to exit the pipeline whenever the parameter's status is
 * anything other than Submitted; otherwise the result is returned unchanged.
 */
using System;

using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistory
{
    public sealed class ValidateContext : IPipe<CreateOrderHistoryParameter, CreateOrderHistoryResult>, IDependency, IMultiInstanceDependency
    {
        public int Order => 100;

        public CreateOrderHistoryResult Execute(IUnitOfWork unitOfWork, CreateOrderHistoryParameter parameter, CreateOrderHistoryResult result)
        {
            // The comparison ignores case, so submitted or SUBMITTED both pass; a null Status
            // makes string.Equals return false, so ExitPipeline is set.
            if (!string.Equals(parameter.Status, "Submitted", StringComparison.OrdinalIgnoreCase))
            {
                result.ExitPipeline = true;
            }

            return result;
        }
    }
}
