namespace Jalnotec.Cart.Services.Pipelines.Pipes.CreateGetCartLineResult
{
    using System.Collections.Generic;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services.Handlers;

    /// <summary>
    /// Copies custom properties to result - Used when getting the cart.
    /// </summary>
    public sealed class CopyCustomPropertiesToResult : IPipe<CreateGetCartLineResultParameter, CreateGetCartLineResultResult>
    {
        /// <summary>
        /// Gets the order in which this pipe will be executed - This number determines if the pipe gets executed before or after other pipes.
        /// </summary>
        public int Order => 400;

        /// <summary>
        /// Executes <see cref="IPipe{CreateGetCartLineResultParameter, CreateGetCartLineResultResult}" />.
        /// </summary>
        /// <param name="unitOfWork">The <see cref="IUnitOfWork" />.</param>
        /// <param name="parameter">The <see cref="CreateGetCartLineResultParameter" />.</param>
        /// <param name="result">The <see cref="CreateGetCartLineResultResult" />.</param>
        /// <returns>The <see cref="CreateGetCartLineResultResult" />.</returns>
        public CreateGetCartLineResultResult Execute(IUnitOfWork unitOfWork, CreateGetCartLineResultParameter parameter, CreateGetCartLineResultResult result)
        {
            // Every custom property except "Configuration" is copied to the result.
            HandlerBase.CopyCustomPropertiesToResult(parameter.CartLine, result.GetCartLineResult, new List<string> { "Configuration" });
            return result;
        }
    }
}
