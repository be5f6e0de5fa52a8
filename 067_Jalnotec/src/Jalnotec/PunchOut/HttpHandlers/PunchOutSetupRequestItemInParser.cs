/*
 * Reads the item ids out of a PunchOutSetupRequest and attaches each one to the session through
 * PunchOutSessionUtilities. Create sessions take them from SelectedItem elements and other modes
 * from ItemOut elements. Every ItemID with child nodes yields one entry holding its SupplierPartID
 * and SupplierPartAuxiliaryID text. The same session object is returned, now carrying those
 * entries.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
    using System.Linq;
    using System.Xml;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutSetupRequestItemInParser : IPunchOutSetupRequestItemInParser, IDependency
    {
        protected readonly IXmlHelper XmlHelper;
        protected readonly IArgumentContract ArgumentContract;
        protected readonly IPunchOutSessionUtilities PunchOutSessionUtilities;

        public PunchOutSetupRequestItemInParser(IXmlHelper xmlHelper, IArgumentContract argumentContract, IPunchOutSessionUtilities punchOutSessionUtilities)
        {
            this.ArgumentContract = argumentContract;
            this.ArgumentContract.AssertNotNull(xmlHelper, "xmlHelper");
            this.XmlHelper = xmlHelper;
            this.PunchOutSessionUtilities = punchOutSessionUtilities;
        }

        public virtual PunchOutSession ParseItemsIns(PunchOutSession punchOutSession, XmlDocument xml)
        {
            this.ArgumentContract.AssertNotNull(punchOutSession, "punchOutSession")
                .AssertNotNull(xml, "xml");

            // The paths are relative to the document node, so the root must be cXML. XPath without
            // prefixes matches only elements in no namespace.
            var selectedItemNodes = xml.SelectNodes(
                punchOutSession.PunchOutSessionMode == PunchOutSessionMode.Create.ToString()
                    ? "cXML/Request/PunchOutSetupRequest/SelectedItem/ItemID"
                    : "cXML/Request/PunchOutSetupRequest/ItemOut/ItemID");

            if (selectedItemNodes == null)
            {
                return punchOutSession;
            }

            // ItemID nodes with no child nodes are skipped. The query is lazy, so helper lookups
            // run as the loop below enumerates it.
            var punchOutSessionItemIns = selectedItemNodes
                .Cast<XmlNode>()
                .Where(selectedItem => selectedItem.HasChildNodes)
                .Select(selectedItem => new PunchOutSessionItemIn
                                            {
                                                SupplierPartId = this.XmlHelper.GetInnerTextFromProvidedNodesChild(selectedItem, "SupplierPartID"),
                                                SupplierPartAuxiliaryId = this.XmlHelper.GetInnerTextFromProvidedNodesChild(selectedItem, "SupplierPartAuxiliaryID")
                                            });
            // No matching nodes means no calls and the session comes back unchanged. Duplicate
            // ItemIDs are each added.
            foreach (var punchOutSessionItemIn in punchOutSessionItemIns)
            {
                this.PunchOutSessionUtilities.AddPunchOutSessionItemIn(punchOutSession, punchOutSessionItemIn);
            }

            return punchOutSession;
        }
    }
}
