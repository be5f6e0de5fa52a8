/*
 * Builds the PunchOutSession entity from a parsed punch-out setup request and decides whether it
 * is stored. Credentials, user agent, buyer cookie and BrowserFormPost come from element text. The
 * To, From and Sender header blocks are kept whole as inner XML. The operation attribute of
 * PunchOutSetupRequest becomes the session mode string, and only the Create mode inserts the
 * entity. The extrinsic and item pipes apply the same Create test to their own rows.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutSession
{
    using System;
    using System.Xml;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class ParseAdditionalValues : IPipe<CreatePunchOutSessionParameter, CreatePunchOutSessionResult>, IDependency
    {
        private readonly IXmlHelper xmlHelper;

        public int Order => 200;

        public ParseAdditionalValues(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public CreatePunchOutSessionResult Execute(
            IUnitOfWork unitOfWork,
            CreatePunchOutSessionParameter parameter,
            CreatePunchOutSessionResult result)
        {
            // Domain is the host of the current HTTP request, so this needs an HTTP context. The
            // whole Sender block passes through EncryptSharedSecret before it is stored, while
            // SecretWord holds the SharedSecret text as read.
            result.PunchOutSession = new PunchOutSession
                                         {
                                             FromIdentity = xmlHelper.GetInnerText(
                                                 result.XmlDocument,
                                                 "cXML/Header/From/Credential/Identity"),
                                             ToIdentity =
                                                 xmlHelper.GetInnerText(
                                                     result.XmlDocument,
                                                     "cXML/Header/To/Credential/Identity"),
                                             SenderIdentity =
                                                 xmlHelper.GetInnerText(
                                                     result.XmlDocument,
                                                     "cXML/Header/Sender/Credential/Identity"),
                                             SecretWord =
                                                 xmlHelper.GetInnerText(
                                                     result.XmlDocument,
                                                     "cXML/Header/Sender/Credential/SharedSecret"),
                                             FromUserAgent =
                                                 xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/Sender/UserAgent"),
                                             BuyerCookie =
                                                 xmlHelper.GetInnerText(
                                                     result.XmlDocument,
                                                     "cXML/Request/PunchOutSetupRequest/BuyerCookie"),
                                             BrowserFormPost =
                                                 xmlHelper.GetInnerText(
                                                     result.XmlDocument,
                                                     "cXML/Request/PunchOutSetupRequest/BrowserFormPost"),
                                             Domain = HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host,
                                             ToIdentityNode = xmlHelper.GetInnerXml(result.XmlDocument, "cXML/Header/To"),
                                             FromIdentityNode =
                                                 xmlHelper.GetInnerXml(
                                                     result.XmlDocument,
                                                     "cXML/Header/From"),
                                             SenderIdentityNode =
                                                 xmlHelper.EncryptSharedSecret(
                                                     xmlHelper.GetInnerXml(result.XmlDocument, "cXML/Header/Sender"))
                                         };

            // The mode is stored as the enum member's name. Later comparisons against
            // PunchOutSessionMode.Create.ToString() therefore see "Create" with this exact casing.
            result.PunchOutSession.PunchOutSessionMode = this.ParsePunchOutMode(result.XmlDocument).ToString();
            // Only Insert is called; there is no Save in this pipe. In any other mode, Unknown
            // included, the entity still travels on the result but is not added to the repository.
            if (result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Create.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                unitOfWork.GetRepository<PunchOutSession>().Insert(result.PunchOutSession);
            }

            return result;
        }

        /// <summary>
        /// Enum.TryParse runs with ignoreCase true, so operation="create" and "CREATE" both give
        /// Create. A value that names no member, such as an empty string, gives Unknown instead of
        /// throwing.
        /// </summary>
        private PunchOutSessionMode ParsePunchOutMode(XmlDocument xmlDocument)
        {
            if (!Enum.TryParse(
                    xmlHelper.GetAttributeInnerText(xmlDocument, "cXML/Request/PunchOutSetupRequest", "operation"),
                    true,
                    out PunchOutSessionMode sessionMode))
            {
                return PunchOutSessionMode.Unknown;
            }

            return sessionMode;
        }
    }
}
