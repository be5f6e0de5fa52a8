/*
 * Serializes the finished ProductRssFeed to UTF-8 XML through XmlHelper and stores it as the
 * result's FileContent. At Order 900 it follows item creation at Order 800, so the channel items
 * are included.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetProductRssFeed
{
    public sealed class GetFileContent : IPipe<GetProductRssFeedParameter, GetProductRssFeedResult>, IDependency
    {
        public int Order { get { return 900; } }

        public GetProductRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRssFeedParameter parameter, GetProductRssFeedResult result)
        {
            result.FileContent = new XmlHelper().SerializeXmlUtf8(result.ProductRssFeed);
            return result;
        }
    }
}
