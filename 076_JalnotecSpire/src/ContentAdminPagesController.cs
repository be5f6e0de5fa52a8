/*
 * Takes a posted array of node id strings, parses each to a Guid and loads the names of page
 * states with those node ids from the repository. It returns one id and name pair per matching
 * row, echoing the id as the caller wrote it. Ids with no matching page are left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.SystemSetting.Groups.CategoryAndProductPages;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.QueryParameters.StoredProcedures.Shared;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Attributes;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.Spire
{
    [RoutePrefix("api/internal/contentAdminPages")]
    [ApiAuthorizationRequired("CMS_ContentEditor", "CMS_ContentDeveloper", "CMS_SiteEditor", "CMS_Publisher", "CMS_SystemAdmin")]
    public class ContentAdminPagesController : ApiController
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public ContentAdminPagesController(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        /// <summary>
        /// This method provides the ability to match the names of the content pages, given a list of Node Id's.
        /// </summary>
        /// <param name="possibleNodeIds">The node identifiers.</param>
        [Route("FindNodeIdNames", Name = "FindNodeIdNames")]
        [HttpPost]
        [ResponseType(typeof(IList<NodeIdName>))]
        public IHttpActionResult FindNodeIdNames([FromBody] string[] possibleNodeIds)
        {
            // Maps each parsed Guid back to the first string that produced it, so the response
            // repeats the caller's formatting, such as braces or letter case.
            Dictionary<Guid, string> initialNodeIds = new Dictionary<Guid, string>();
            List<Guid> parsedNodeIds = new List<Guid>();
            // A null body is treated as an empty list, which yields an empty result.
            foreach (string nodeId in possibleNodeIds ?? Enumerable.Empty<string>())
            {
                // Guid.Parse throws a FormatException on any string that is not a Guid.
                Guid guid = Guid.Parse(nodeId);
                // For example, "{A1...}" and "a1..." parse to the same Guid, so only the first
                // spelling is kept and queried.
                if (!initialNodeIds.ContainsKey(guid))
                {
                    parsedNodeIds.Add(guid);
                    initialNodeIds.Add(guid, nodeId);
                }
            }

            var possibleNames = this.unitOfWorkFactory.GetUnitOfWork().GetRepository<Data.Entities.PageState>()
                .GetTableAsNoTracking()
                .WhereContains(o => o.NodeId, parsedNodeIds)
                .Select(o => new { NodeId = o.NodeId, Name = o.Name })
                .ToList();

            List<NodeIdName> result = new List<NodeIdName>();
            foreach(var nodeIdName in possibleNames)
            {
                // Each returned row adds one entry, in query order rather than input order.
                result.Add(new NodeIdName()
                {
                    Id = initialNodeIds[nodeIdName.NodeId],
                    Name = nodeIdName.Name
                });
            }
            return Ok(result);
        }

        public struct NodeIdName
        {
            public string Id;
            public string Name;
        }
    }
}
