/*
 * Stores every Extrinsic element of a cXML order request header as an extrinsic row of the order
 * request. Each node becomes a PunchOutOrderRequestExtrinsic that is inserted through the unit of
 * work and also added to the request's collection. A single Save then persists them all.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
    public sealed class ParseExtrinsics : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>, IMultiInstanceDependency
    {
        private IXmlHelper xmlHelper;

        public ParseExtrinsics(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order
        {
            get
            {
                return 600;
            }
        }

        public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
        {
            var orderRequestExtrinsics = this.xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Extrinsic");

            // Name is the value of the node's first attribute, whatever that attribute is called,
            // or empty when the node has none. Value is InnerXml, so child markup is kept as text.
            // For <Extrinsic name="CostCenter">42</Extrinsic> this gives Name CostCenter and Value
            // 42.
            foreach (var orderRequestExtrinsic in orderRequestExtrinsics.Select(node => new PunchOutOrderRequestExtrinsic { Name = node.Attributes != null ? node.Attributes.Count > 0 ? node.Attributes[0].Value : string.Empty : string.Empty, Value = node.InnerXml, PunchOutOrderRequest = result.PunchOutOrderRequest }).Distinct())
            {
                unitOfWork.GetRepository<PunchOutOrderRequestExtrinsic>().Insert(orderRequestExtrinsic);
                result.PunchOutOrderRequest.PunchOutOrderRequestExtrinsics.Add(orderRequestExtrinsic);
            }

            // Save runs once after the loop, even when no Extrinsic nodes were found.
            unitOfWork.Save();

            return result;
        }
    }
}
