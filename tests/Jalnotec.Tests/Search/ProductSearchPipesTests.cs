namespace Jalnotec.Tests.Search
{
    using System.Linq;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Tests.Data;
    using Xunit;

    /// <summary>The product search's pipes as the container gives them to its pipeline.</summary>
    public class ProductSearchPipesTests
    {
        [Fact]
        public void ProductSearch_ReadsTheHitsAndThePagesOfTheResponse_EachByItsOwnPipe()
        {
            var pipes = TestDatabase.Locator.GetAllInstances<IPipe<RunProductSearchParameter, RunProductSearchResult>>().Select(o => o.GetType()).ToList();

            Assert.Contains(typeof(ProcessSearchResponse), pipes);
            Assert.Contains(typeof(ProcessSearchResponsePagination), pipes);
        }
    }
}
