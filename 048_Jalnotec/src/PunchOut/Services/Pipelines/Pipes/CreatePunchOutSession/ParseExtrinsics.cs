/*
 * Turns each Extrinsic element of a punchout setup request into a PunchOutSessionExtrinsic
 * attached to the session from the Order 200 pipe. It reads that session's mode to decide whether
 * to insert each row.
 */
using System.Linq;

using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutSession
{
    public sealed class ParseExtrinsics : IPipe<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>
    {
        private readonly IXmlHelper xmlHelper;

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

        public CreatePunchOutSessionResult Execute(IUnitOfWork unitOfWork, CreatePunchOutSessionParameter parameter, CreatePunchOutSessionResult result)
        {
            // Name comes from the element's first attribute, whatever that attribute is called, or
            // is empty when there are none; Value is the inner XML. Distinct relies on the entity
            // type's own equality.
            foreach (PunchOutSessionExtrinsic extrinsic in xmlHelper.SelectNodes(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/Extrinsic").Select(o => new PunchOutSessionExtrinsic()
            {
                Name = o.Attributes != null ? o.Attributes.Count > 0 ? o.Attributes[0].Value : string.Empty : string.Empty,
                Value = o.InnerXml,
                PunchOutSession = result.PunchOutSession
            }).Distinct())
            {
                // Every extrinsic joins the session's collection in any mode, but only a Create
                // session also inserts it as its own row.
                result.PunchOutSession.PunchOutSessionExtrinsics.Add(extrinsic);

                // Only save general sessions
                if (result.PunchOutSession.PunchOutSessionMode.EqualsIgnoreCase(PunchOutSessionMode.Create.ToString()))
                {
                    unitOfWork.GetRepository<PunchOutSessionExtrinsic>().Insert(extrinsic);
                }
            }

            return result;
        }
    }     
}
