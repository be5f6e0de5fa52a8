/*
 * Supplies the website and a job logger as input for producing a product RSS feed.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Catalog.Services.Pipelines.Parameters
{
    public class GetProductRssFeedParameter : PipeParameterBase
    {
        public Website Website { get; set; }

        public IJobLogger JobLogger { get; set; }
    }
}
