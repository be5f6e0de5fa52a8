/*
 * Stores each ItemDetail/Extrinsic element of one cXML ItemOut node as an extrinsic row of the
 * item-out entity on the result. Every node becomes a PunchOutOrderRequestItemOutExtrinsic that is
 * inserted through the unit of work and added to the entity's collection. One Save after the loop
 * persists them.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequestItemOut
{
    public sealed class ParseExtrinsics : IPipe<CreatePunchOutOrderRequestItemOutParameter, CreatePunchOutOrderRequestItemOutResult>, IMultiInstanceDependency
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
                return 400;
            }
        }

        public CreatePunchOutOrderRequestItemOutResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestItemOutParameter parameter, CreatePunchOutOrderRequestItemOutResult result)
        {
            var extrinsicNodes = this.xmlHelper.SelectNodes(parameter.XmlNode, "ItemDetail/Extrinsic");
            // A null node list ends the pipe with the result unchanged and nothing saved.
            if (extrinsicNodes == null)
            {
               return result; 
            }

            // Name is the first attribute's value, or empty if the node has no attributes. Value
            // is InnerXml, so nested markup is kept as it appears. Unlike the order-level
            // extrinsic pipe, no Distinct is applied here.
            foreach (var punchOutOrderRequestItemOutExtrinsic in extrinsicNodes.Select(node => new PunchOutOrderRequestItemOutExtrinsic { Name = node.Attributes != null ? node.Attributes.Count > 0 ? node.Attributes[0].Value : string.Empty : string.Empty, Value = node.InnerXml, PunchOutOrderRequestItemOut = result.PunchOutOrderRequestItemOut }))
            {
                unitOfWork.GetRepository<PunchOutOrderRequestItemOutExtrinsic>().Insert(punchOutOrderRequestItemOutExtrinsic);
                result.PunchOutOrderRequestItemOut.PunchOutOrderRequestItemOutExtrinsics.Add(punchOutOrderRequestItemOutExtrinsic);
            }

            unitOfWork.Save();

            return result;
        }
    }
}
