/*
 * Adds the items named in a cXML setup request to a punch-out session. The session's mode picks
 * which list is read. In Create mode that is the SelectedItem ItemID elements, and in any other
 * mode it is the ItemOut ItemID elements. Each ItemID that has child nodes becomes one item-in
 * entry holding the SupplierPartID and SupplierPartAuxiliaryID text. The session that was passed
 * in is returned after the entries are added, so the mode must already be set before this runs.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    using System.Xml;

    public class PunchOutSetupRequestItemInParser : IPunchOutSetupRequestItemInParser
    {
        protected readonly IXmlHelper XmlHelper;

        protected readonly IArgumentContract ArgumentContract;

        public PunchOutSetupRequestItemInParser(IXmlHelper xmlHelper, IArgumentContract argumentContract)
        {
            this.ArgumentContract = argumentContract;
            this.ArgumentContract.AssertNotNull(xmlHelper, "xmlHelper");

            this.XmlHelper = xmlHelper;
        }

        public virtual PunchOutSession ParseItemsIns(PunchOutSession punchOutSession, XmlDocument xml)
        {
            // Both checks run before the mode is read, so a null session fails here with a clear
            // argument name.
            this.ArgumentContract.AssertNotNull(punchOutSession, "punchOutSession").AssertNotNull(xml, "xml");

            // Create sessions list items under SelectedItem; every other mode, including Edit,
            // Inspect and Unknown, reads ItemOut instead.
            var selectedItemsNodes =
                xml.SelectNodes(punchOutSession.PunchOutSessionMode == PunchOutSessionMode.Create
                                    ? "cXML/Request/PunchOutSetupRequest/SelectedItem/ItemID"
                                    : "cXML/Request/PunchOutSetupRequest/ItemOut/ItemID");

            // If there is no node list, the session goes back unchanged with no items added.
            if (selectedItemsNodes == null)
            {
                return punchOutSession;
            }

            // This query is lazy and runs only in the foreach below. An empty <ItemID/> has no
            // child nodes, so it is skipped and adds no entry.
            var itemsIns = (from XmlNode selectedItem in selectedItemsNodes
                            where selectedItem.HasChildNodes
                            select new PunchOutSessionItemIn
                                       {
                                           SupplierPartId =
                                               this.XmlHelper.GetInnerTextFromProvidedNodesChild(selectedItem, "SupplierPartID"),
                                           SupplierPartAuxiliaryId =
                                               this.XmlHelper.GetInnerTextFromProvidedNodesChild(selectedItem, "SupplierPartAuxiliaryID")
                                       });

            // Entries are added in document order, one for each ItemID that has child nodes.
            foreach (var itemIn in itemsIns)
            {
                punchOutSession.AddPunchOutSessionItemIn(itemIn);
            }

            return punchOutSession;
        }
    }
}
