/*
 * Finds the buyer's purchase order number among the OrderRequestHeader Extrinsic elements and
 * stores it as CustomerPo on the order request entity built by the Order 200 pipe.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
    public sealed class ParseCustomerPo : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>
    {
        private readonly IXmlHelper xmlHelper;

        public ParseCustomerPo(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order
        {
            get
            {
                return 300;
            }
        }

        public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
        {
            var extrinsicNode =
                (System.Xml.XmlNode)
                this.xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Extrinsic")
                .FirstOrDefault(o =>
                {
                    // The match is on the name attribute, compared without regard to case, so
                    // name="customerpo" also matches; FirstOrDefault keeps only the first such
                    // element.
                    return o.Attributes["name"].Value.Equals("CustomerPO", System.StringComparison.OrdinalIgnoreCase);
                });

            // InnerXml keeps any markup inside the element. With no match, the property is the
            // empty string instead of null.
            result.PunchOutOrderRequest.CustomerPo = (extrinsicNode != null ? extrinsicNode.InnerXml : null) ?? string.Empty;

            return result;
        }
    }
}
