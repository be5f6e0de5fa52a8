/*
 * Collects the item identifiers named in a punchout setup request and adds them as
 * PunchOutSessionItemIn rows to the session. It reads SupplierPartID and SupplierPartAuxiliaryID
 * beneath each ItemID element. Which elements are read depends on the mode set by the Order 200
 * pipe.
 */
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutSession
{
    public sealed class ParseItems : IPipe<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>
    {
        private readonly IXmlHelper xmlHelper;

        public ParseItems(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order
        {
            get
            {
                return 500;
            }
        }
        
        public CreatePunchOutSessionResult Execute(IUnitOfWork unitOfWork, CreatePunchOutSessionParameter parameter, CreatePunchOutSessionResult result)
        {
            // A Create session reads ItemID under SelectedItem; every other mode, Unknown
            // included, reads ItemID under ItemOut. This check uses exact string equality, which
            // matches because the mode string is produced by the enum's ToString.
            string xpath =
                (result.PunchOutSession.PunchOutSessionMode == PunchOutSessionMode.Create.ToString())
                ? "cXML/Request/PunchOutSetupRequest/SelectedItem/ItemID"
                : "cXML/Request/PunchOutSetupRequest/ItemOut/ItemID";

            // ItemID elements without child nodes are skipped. The two part lookups use XPaths
            // relative to each ItemID node.
            foreach (PunchOutSessionItemIn item in this.xmlHelper.SelectNodes(result.XmlDocument, xpath)
                                                    .Where(o => o.HasChildNodes)
                                                    .Select(o => new PunchOutSessionItemIn()
                                                    {
                                                        SupplierPartId = this.xmlHelper.GetInnerText(o, "SupplierPartID"),
                                                        SupplierPartAuxiliaryId = this.xmlHelper.GetInnerText(o, "SupplierPartAuxiliaryID"),
                                                        PunchOutSession = result.PunchOutSession
                                                    })
                                                    .Distinct())
            {
                // Items join the collection in all modes; only a Create session inserts them, as
                // with extrinsics.
                result.PunchOutSession.PunchOutSessionItemIns.Add(item);

                // Only save general sessions
                if (result.PunchOutSession.PunchOutSessionMode.EqualsIgnoreCase(PunchOutSessionMode.Create.ToString()))
                {
                    unitOfWork.GetRepository<PunchOutSessionItemIn>().Insert(item);
                }
            }

            return result;
        }
    }     
}
