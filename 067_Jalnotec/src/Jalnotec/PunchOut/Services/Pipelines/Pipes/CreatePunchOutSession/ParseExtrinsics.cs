/*
 * Turns each Extrinsic element of a setup request into a PunchOutSessionExtrinsic linked to the
 * session built by ParseAdditionalValues. Each row is added to the session's collection and
 * inserted only when the session mode is Create.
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

    public sealed class ParseExtrinsics : IPipe<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>, IDependency
    {
        private readonly IXmlHelper xmlHelper;

        public int Order => 400;

        public ParseExtrinsics(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public CreatePunchOutSessionResult Execute(
            IUnitOfWork unitOfWork,
            CreatePunchOutSessionParameter parameter,
            CreatePunchOutSessionResult result)
        {
            // Name is the value of the element's first attribute, whatever that attribute is
            // called, or an empty string when there is none (a null collection fails the Count
            // test too). Value is the inner XML. Distinct uses the entity type's own equality to
            // drop repeats.
            foreach (var entity in
                this.xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/Extrinsic")
                    .Select(
                        o => new PunchOutSessionExtrinsic
                                 {
                                     Name = o.Attributes?.Count > 0 ? o.Attributes[0].Value : string.Empty,
                                     Value = o.InnerXml,
                                     PunchOutSession = result.PunchOutSession
                                 }).Distinct())
            {
                result.PunchOutSession.PunchOutSessionExtrinsics.Add(entity);
                // Rows join the collection in every mode but are inserted only for Create, the
                // same rule that applies to the session itself.
                if (result.PunchOutSession.PunchOutSessionMode.EqualsIgnoreCase(PunchOutSessionMode.Create.ToString()))
                {
                    unitOfWork.GetRepository<PunchOutSessionExtrinsic>().Insert(entity);
                }
            }

            return result;
        }
    }
}
