/*
 * Finds the Extrinsic element named CustomerPO in the order header, matching the name
 * case-insensitively. It copies that element's inner XML onto the PunchOutOrderRequest built by
 * ParseAdditionalValues, or an empty string when there is no match.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class ParseCustomerPo : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>, IDependency
    {
        private readonly IXmlHelper xmlHelper;

        public int Order => 300;

        public ParseCustomerPo(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public CreatePunchOutOrderRequestResult Execute(
            IUnitOfWork unitOfWork,
            CreatePunchOutOrderRequestParameter parameter,
            CreatePunchOutOrderRequestResult result)
        {
            // Nodes are tested in document order and the first match wins, so name="customerpo"
            // also matches. Each Extrinsic checked up to the match must carry a name attribute,
            // since its Value is read without a null check.
            var customerPoXml =
                this.xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/OrderRequest/OrderRequestHeader/Extrinsic")
                    .FirstOrDefault(o => o.Attributes["name"].Value.Equals("CustomerPO", StringComparison.OrdinalIgnoreCase));

            // InnerXml keeps any markup inside the element, not only its text.
            result.PunchOutOrderRequest.CustomerPo = customerPoXml?.InnerXml ?? string.Empty;

            return result;
        }
    }
}
