using System.Collections.Generic;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.Parameters.ApiRefresh
{
    /// <summary>
    /// What an API refresh processor gets to build its request for a page: the job, its step and
    /// connection, the page and its size, and the response bodies read so far.
    /// </summary>
    public class GetRequestComponentsParameter
    {
        public IntegrationConnection IntegrationConnection { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public JobDefinitionStep JobDefinitionStep { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }

        public IList<string> Responses { get; set; }
    }
}
