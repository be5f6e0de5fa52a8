/*
 * Copies configured header fields from an incoming cXML order request into extrinsic records on
 * the order request entity. The comma-separated OrderCustomPropertyFields setting names child
 * paths under OrderRequestHeader. Each path that is present in result.XmlDocument becomes a
 * name/value pair added to PunchOutOrderRequestExtrinsics. Records are only attached to the
 * collection here; this pipe makes no repository insert or save.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
    public sealed class ParseCustomProperties : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>, IMultiInstanceDependency
    {
        private IXmlHelper xmlHelper;
        private PunchoutSettings punchoutSettings;

        /// <summary>
        /// Each configured field is appended to this prefix, so a field "Foo/Bar" is looked up at
        /// cXML/Request/OrderRequest/OrderRequestHeader/Foo/Bar.
        /// </summary>
        private const string OrderRequestHeaderPrefix = "cXML/Request/OrderRequest/OrderRequestHeader/";

        public ParseCustomProperties(IXmlHelper xmlHelper, PunchoutSettings punchoutSettings)
        {
            this.xmlHelper = xmlHelper;
            this.punchoutSettings = punchoutSettings;
        }

        public int Order
        {
            get
            {
                return 700;
            }
        }

        public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
        {
            // RemoveEmptyEntries turns "A,,B," into A and B. Entries are not trimmed, so a space
            // after a comma becomes part of the looked-up path.
            var orderCustomPropertyFields = this.punchoutSettings.OrderCustomPropertyFields.Split(new[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (var orderCustomPropertyField in orderCustomPropertyFields)
            {
                // The presence check keeps absent fields out of the collection rather than adding
                // them with an empty value; the configured field text itself becomes the extrinsic
                // Name.
                if (this.xmlHelper.SelectSingleNode(result.XmlDocument, OrderRequestHeaderPrefix + orderCustomPropertyField) != null)
                {
                    result.PunchOutOrderRequest.PunchOutOrderRequestExtrinsics.Add(new PunchOutOrderRequestExtrinsic()
                    {
                        Name = orderCustomPropertyField,
                        Value = xmlHelper.GetInnerText(result.XmlDocument, OrderRequestHeaderPrefix + orderCustomPropertyField),
                        PunchOutOrderRequest = result.PunchOutOrderRequest
                    });
                }
            }

            return result;
        }
    }
}
