/*
 * Creates the PunchOutSession entity from a cXML PunchOutSetupRequest. It copies the header
 * credentials, the buyer cookie, the BrowserFormPost text, the raw To, From and Sender header
 * blocks and the request host. It also works out the setup operation as a PunchOutSessionMode and
 * adds the session to the data store only when that mode is Create. The ship-to, extrinsic and
 * item pipes at Orders 300 to 500 extend this same object, and the last two check the mode set
 * here before inserting their rows.
 */
using System;

using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutSession
{
    public sealed class ParseAdditionalValues : IPipe<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>
    {
        private readonly IXmlHelper xmlHelper;

        public ParseAdditionalValues(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order
        {
            get
            {
                return 200;
            }
        }

        public CreatePunchOutSessionResult Execute(IUnitOfWork unitOfWork, CreatePunchOutSessionParameter parameter, CreatePunchOutSessionResult result)
        {
            // The To and From header blocks are kept as inner XML unchanged. The Sender block,
            // which holds the SharedSecret, passes through EncryptSharedSecret first. Domain is
            // the host of the current HTTP request, so this needs a live request context.
            result.PunchOutSession = new PunchOutSession()
            {
                FromIdentity = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/From/Credential/Identity"),
                ToIdentity = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/To/Credential/Identity"),
                SenderIdentity = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/Sender/Credential/Identity"),
                SecretWord = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/Sender/Credential/SharedSecret"),
                FromUserAgent = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/Sender/UserAgent"),
                BuyerCookie = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/BuyerCookie"),
                BrowserFormPost = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Request/PunchOutSetupRequest/BrowserFormPost"),
                Domain = HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host,
                ToIdentityNode = this.xmlHelper.GetInnerXml(result.XmlDocument, "cXML/Header/To"),
                FromIdentityNode = this.xmlHelper.GetInnerXml(result.XmlDocument, "cXML/Header/From"),
                SenderIdentityNode = this.xmlHelper.EncryptSharedSecret(this.xmlHelper.GetInnerXml(result.XmlDocument, "cXML/Header/Sender"))
            };

            // The mode is stored as the enum name string; later pipes compare against
            // PunchOutSessionMode.Create.ToString(), so that string form must stay stable.
            result.PunchOutSession.PunchOutSessionMode = this.ParsePunchOutMode(result.XmlDocument).ToString();

            // Only save general sessions
            if (result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Create.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                // Insert only registers the entity; this pipe never calls Save.
                unitOfWork.GetRepository<PunchOutSession>().Insert(result.PunchOutSession);
            }

            return result;
        }

        /// <summary>
        /// Reads the operation attribute of PunchOutSetupRequest and parses it as a
        /// PunchOutSessionMode, ignoring case, so operation="CREATE" yields Create. A missing
        /// attribute, or a name with no matching member, falls back to Unknown.
        /// </summary>
        private PunchOutSessionMode ParsePunchOutMode(System.Xml.XmlDocument xmlDocument)
        {
            if (!Enum.TryParse(this.xmlHelper.GetAttributeInnerText(xmlDocument, "cXML/Request/PunchOutSetupRequest", "operation"), true, out PunchOutSessionMode result))
            {
                return PunchOutSessionMode.Unknown;
            }

            return result;
        }
    }
}
