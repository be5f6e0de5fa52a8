/*
 * Collects the ItemID elements of a setup request into PunchOutSessionItemIn rows on the session.
 * It reads the supplier part id and auxiliary id from each and inserts the rows only in Create
 * mode.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutSession
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class ParseItems : IPipe<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>, IDependency
    {
        private readonly IXmlHelper xmlHelper;

        public int Order => 500;

        public ParseItems(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public CreatePunchOutSessionResult Execute(
            IUnitOfWork unitOfWork,
            CreatePunchOutSessionParameter parameter,
            CreatePunchOutSessionResult result)
        {
            // Create reads SelectedItem/ItemID, and every other mode, Unknown included, reads
            // ItemOut/ItemID. The exact == match works because the mode string comes from the
            // enum's ToString in ParseAdditionalValues.
            var itemXPath = result.PunchOutSession.PunchOutSessionMode == PunchOutSessionMode.Create.ToString()
                                ? "cXML/Request/PunchOutSetupRequest/SelectedItem/ItemID"
                                : "cXML/Request/PunchOutSetupRequest/ItemOut/ItemID";

            // ItemID nodes with no child nodes are skipped. Both ids are read by paths relative to
            // each ItemID node, not from the document root. Distinct relies on the entity type's
            // equality to drop repeats.
            foreach (var entity in
                this.xmlHelper.SelectNodes(result.XmlDocument, itemXPath).Where(o => o.HasChildNodes).Select(
                    o => new PunchOutSessionItemIn
                             {
                                 SupplierPartId = this.xmlHelper.GetInnerText(o, "SupplierPartID"),
                                 SupplierPartAuxiliaryId =
                                     this.xmlHelper.GetInnerText(
                                         o,
                                         "SupplierPartAuxiliaryID"),
                                 PunchOutSession = result.PunchOutSession
                             }).Distinct())
            {
                result.PunchOutSession.PunchOutSessionItemIns.Add(entity);
                if (result.PunchOutSession.PunchOutSessionMode.EqualsIgnoreCase(PunchOutSessionMode.Create.ToString()))
                {
                    unitOfWork.GetRepository<PunchOutSessionItemIn>().Insert(entity);
                }
            }

            return result;
        }
    }
}
