using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Pipelines.Results;

namespace Jalnotec.WishLists.Services.Pipelines
{
    /// <summary>
    /// A pipeline for executing wish list-specific logic.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    public interface IWishListPipeline : ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Singleton pipeline; it builds the result returned for a wish list.
        /// </summary>
        CreateGetWishListResultResult CreateGetWishListResult(CreateGetWishListResultParameter parameter);
        
        /// <summary>
        /// Builds the results returned for wish list lines.
        /// </summary>
        CreateGetWishListLineResultsResult CreateGetWishListLineResults(CreateGetWishListLineResultsParameter parameter);
    }
}
