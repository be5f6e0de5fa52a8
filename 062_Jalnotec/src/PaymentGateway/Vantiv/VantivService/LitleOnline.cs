// The Vantiv (Litle) online API's types (the SDK's generated schema types, which no registry serves)
// that the gateway uses, with the members its callers use, and LitleOnlineClient, which posts a
// litleOnlineRequest to the configured address and reads the litleOnlineResponse.
namespace Jalnotec.PaymentGateway.Vantiv.VantivService
{
    using System;
    using System.IO;
    using System.Net.Http;
    using System.Text;
    using System.Xml.Serialization;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;

    /// <summary>
    /// Base of every transaction that can go in a litleOnlineRequest. The XmlInclude list tells
    /// XmlSerializer about the five derived types, so it can write and read them through this base
    /// type.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    [XmlInclude(typeof(authorization))]
    [XmlInclude(typeof(sale))]
    [XmlInclude(typeof(capture))]
    [XmlInclude(typeof(credit))]
    [XmlInclude(typeof(voidTxn))]
    public class transactionRequest
    {
        [XmlAttribute]
        public string id { get; set; }

        /// <summary>
        /// Send overwrites this with the configured report group, so any value a caller sets is
        /// replaced.
        /// </summary>
        [XmlAttribute]
        public string reportGroup { get; set; }

        [XmlAttribute]
        public string customerId { get; set; }
    }

    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class authorization : transactionRequest
    {
        public string orderId { get; set; }

        /// <summary>
        /// A value type, so it is always written; an amount left unset goes out as 0.
        /// </summary>
        public long amount { get; set; }

        /// <summary>
        /// Left unset, this is ecommerce, because an enum defaults to its zero member, the first
        /// one declared.
        /// </summary>
        public orderSourceType orderSource { get; set; }

        /// <summary>
        /// Reference types, so a null address or card is left out of the XML altogether.
        /// </summary>
        public contact billToAddress { get; set; }

        public contact shipToAddress { get; set; }

        public cardType card { get; set; }
    }

    /// <summary>
    /// Has the same members as authorization; only the element name, sale rather than
    /// authorization, tells the two apart in a request.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class sale : transactionRequest
    {
        public string orderId { get; set; }

        public long amount { get; set; }

        public orderSourceType orderSource { get; set; }

        public contact billToAddress { get; set; }

        public contact shipToAddress { get; set; }

        public cardType card { get; set; }
    }

    /// <summary>
    /// Refers to an earlier transaction through litleTxnId, the id carried back in a
    /// transactionResponse, and sends its own amount.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class capture : transactionRequest
    {
        public long litleTxnId { get; set; }

        public long amount { get; set; }
    }

    /// <summary>
    /// Shaped like capture: an earlier transaction's litleTxnId plus an amount.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class credit : transactionRequest
    {
        public long litleTxnId { get; set; }

        public long amount { get; set; }
    }

    /// <summary>
    /// Named voidTxn because void is a C# keyword; the Item mapping of litleOnlineRequest writes it
    /// as a void element.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class voidTxn : transactionRequest
    {
        public long litleTxnId { get; set; }
    }

    /// <summary>
    /// Name, address and contact details used for both billToAddress and shipToAddress; null
    /// strings are omitted from the element.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class contact
    {
        public string name { get; set; }

        public string addressLine1 { get; set; }

        public string addressLine2 { get; set; }

        public string city { get; set; }

        public string state { get; set; }

        public string zip { get; set; }

        /// <summary>
        /// A value type, so it is always written; left unset, it goes out as AD, the first member
        /// of countryTypeEnum.
        /// </summary>
        public countryTypeEnum country { get; set; }

        public string email { get; set; }

        public string phone { get; set; }
    }

    /// <summary>
    /// The card sent with authorization and sale; expDate and cardValidationNum are plain strings
    /// written exactly as given.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class cardType
    {
        /// <summary>
        /// Written by member name; when unset, it is MC, the first member.
        /// </summary>
        public methodOfPaymentTypeEnum type { get; set; }

        public string number { get; set; }

        public string expDate { get; set; }

        public string cardValidationNum { get; set; }
    }

    /// <summary>
    /// Common part of every transaction answer. XmlInclude registers the five derived types, so the
    /// Item of litleOnlineResponse can be read as any of them.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    [XmlInclude(typeof(authorizationResponse))]
    [XmlInclude(typeof(saleResponse))]
    [XmlInclude(typeof(captureResponse))]
    [XmlInclude(typeof(creditResponse))]
    [XmlInclude(typeof(voidResponse))]
    public class transactionResponse
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string reportGroup { get; set; }

        /// <summary>
        /// The gateway's id for this transaction, the same value that capture, credit and voidTxn
        /// carry in their litleTxnId.
        /// </summary>
        public long litleTxnId { get; set; }

        public string orderId { get; set; }

        /// <summary>
        /// The transaction's own result code, with its text in message. Send checks only the outer
        /// response attribute, so these are left for the caller to read.
        /// </summary>
        public string response { get; set; }

        /// <summary>
        /// Parsed by XmlSerializer as an xs:dateTime; when the element is absent, it stays
        /// DateTime.MinValue.
        /// </summary>
        public DateTime responseTime { get; set; }

        public string message { get; set; }

        public string authCode { get; set; }
    }

    /// <summary>
    /// Adds nothing to transactionResponse; the separate type lets the element name pick the class
    /// and lets Authorize cast the result of Send.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class authorizationResponse : transactionResponse
    {

    }

    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class saleResponse : transactionResponse
    {

    }

    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class captureResponse : transactionResponse
    {

    }

    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class creditResponse : transactionResponse
    {

    }

    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class voidResponse : transactionResponse
    {

    }

    /// <summary>
    /// Filled in Send from the configured username and password, and sent inside every request.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    public class authentication
    {
        public string user { get; set; }

        public string password { get; set; }
    }

    /// <summary>
    /// Root element of every posted body: version and merchantId are attributes, and authentication
    /// and the one transaction are child elements.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    [XmlRoot(Namespace = "http://www.litle.com/schema", IsNullable = false)]
    public class litleOnlineRequest
    {
        [XmlAttribute]
        public string version { get; set; }

        [XmlAttribute]
        public string merchantId { get; set; }

        public authentication authentication { get; set; }

        /// <summary>
        /// When writing, the CLR type of Item picks the element name; when reading, the element
        /// name picks the type. A transactionRequest of any other type cannot be written.
        /// </summary>
        [XmlElement("authorization", typeof(authorization))]
        [XmlElement("sale", typeof(sale))]
        [XmlElement("capture", typeof(capture))]
        [XmlElement("credit", typeof(credit))]
        [XmlElement("void", typeof(voidTxn))]
        public transactionRequest Item { get; set; }
    }

    [XmlType(Namespace = "http://www.litle.com/schema")]
    [XmlRoot(Namespace = "http://www.litle.com/schema", IsNullable = false)]
    public class litleOnlineResponse
    {
        [XmlAttribute]
        public string version { get; set; }

        /// <summary>
        /// Outer result code; Send accepts the answer only when this is "0" and an Item is present.
        /// </summary>
        [XmlAttribute]
        public string response { get; set; }

        [XmlAttribute]
        public string message { get; set; }

        /// <summary>
        /// Read as whichever of the five answer types the element name matches, or null when none
        /// of them is present.
        /// </summary>
        [XmlElement("authorizationResponse", typeof(authorizationResponse))]
        [XmlElement("saleResponse", typeof(saleResponse))]
        [XmlElement("captureResponse", typeof(captureResponse))]
        [XmlElement("creditResponse", typeof(creditResponse))]
        [XmlElement("voidResponse", typeof(voidResponse))]
        public transactionResponse Item { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes and reads enum values by member name, so each name must match the
    /// schema's text exactly, and a received name not listed here makes deserialization throw.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    public enum orderSourceType
    {
        ecommerce,
        installment,
        mailorder,
        recurring,
        retail,
        telephone
    }

    /// <summary>
    /// Member names are sent as they stand; some of the same two-letter names occur in
    /// countryTypeEnum, but the two enums are separate types.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    public enum methodOfPaymentTypeEnum
    {
        MC,
        VI,
        AX,
        DC,
        DI,
        PP,
        JC,
        BL,
        EC,
        GC
    }

    /// <summary>
    /// Written by member name through contact.country; as a value type, it is never omitted from a
    /// contact.
    /// </summary>
    [XmlType(Namespace = "http://www.litle.com/schema")]
    public enum countryTypeEnum
    {
        AD,
        AE,
        AF,
        AG,
        AI,
        AL,
        AM,
        AO,
        AQ,
        AR,
        AS,
        AT,
        AU,
        AW,
        AX,
        AZ,
        BA,
        BB,
        BD,
        BE,
        BF,
        BG,
        BH,
        BI,
        BJ,
        BL,
        BM,
        BN,
        BO,
        BQ,
        BR,
        BS,
        BT,
        BV,
        BW,
        BY,
        BZ,
        CA,
        CC,
        CD,
        CF,
        CG,
        CH,
        CI,
        CK,
        CL,
        CM,
        CN,
        CO,
        CR,
        CU,
        CV,
        CW,
        CX,
        CY,
        CZ,
        DE,
        DJ,
        DK,
        DM,
        DO,
        DZ,
        EC,
        EE,
        EG,
        EH,
        ER,
        ES,
        ET,
        FI,
        FJ,
        FK,
        FM,
        FO,
        FR,
        GA,
        GB,
        GD,
        GE,
        GF,
        GG,
        GH,
        GI,
        GL,
        GM,
        GN,
        GP,
        GQ,
        GR,
        GS,
        GT,
        GU,
        GW,
        GY,
        HK,
        HM,
        HN,
        HR,
        HT,
        HU,
        ID,
        IE,
        IL,
        IM,
        IN,
        IO,
        IQ,
        IR,
        IS,
        IT,
        JE,
        JM,
        JO,
        JP,
        KE,
        KG,
        KH,
        KI,
        KM,
        KN,
        KP,
        KR,
        KW,
        KY,
        KZ,
        LA,
        LB,
        LC,
        LI,
        LK,
        LR,
        LS,
        LT,
        LU,
        LV,
        LY,
        MA,
        MC,
        MD,
        ME,
        MF,
        MG,
        MH,
        MK,
        ML,
        MM,
        MN,
        MO,
        MP,
        MQ,
        MR,
        MS,
        MT,
        MU,
        MV,
        MW,
        MX,
        MY,
        MZ,
        NA,
        NC,
        NE,
        NF,
        NG,
        NI,
        NL,
        NO,
        NP,
        NR,
        NU,
        NZ,
        OM,
        PA,
        PE,
        PF,
        PG,
        PH,
        PK,
        PL,
        PM,
        PN,
        PR,
        PS,
        PT,
        PW,
        PY,
        QA,
        RE,
        RO,
        RS,
        RU,
        RW,
        SA,
        SB,
        SC,
        SD,
        SE,
        SG,
        SH,
        SI,
        SJ,
        SK,
        SL,
        SM,
        SN,
        SO,
        SR,
        SS,
        ST,
        SV,
        SX,
        SY,
        SZ,
        TC,
        TD,
        TF,
        TG,
        TH,
        TJ,
        TK,
        TL,
        TM,
        TN,
        TO,
        TR,
        TT,
        TV,
        TW,
        TZ,
        UA,
        UG,
        UM,
        US,
        UY,
        UZ,
        VA,
        VC,
        VE,
        VG,
        VI,
        VN,
        VU,
        WF,
        WS,
        YE,
        YT,
        ZA,
        ZM,
        ZW
    }

    /// <summary>Sends one transaction in a litleOnlineRequest and returns its answer.</summary>
    public class LitleOnlineClient
    {
        /// <summary>
        /// Building an XmlSerializer is costly, so both are created once and shared by all clients;
        /// Serialize and Deserialize may be called from several threads at once.
        /// </summary>
        private static readonly XmlSerializer RequestSerializer = new XmlSerializer(typeof(litleOnlineRequest));

        private static readonly XmlSerializer ResponseSerializer = new XmlSerializer(typeof(litleOnlineResponse));

        /// <summary>
        /// Supplies the URL, merchant id, credentials and report group used for every request.
        /// </summary>
        private readonly LitleOnlineConfig config;

        /// <summary>
        /// Consulted in Send to choose the address the request is finally posted to.
        /// </summary>
        private readonly ITokenExUtilities tokenExUtilities;

        public LitleOnlineClient(LitleOnlineConfig config, ITokenExUtilities tokenExUtilities)
        {
            this.config = config;
            this.tokenExUtilities = tokenExUtilities;
        }

        /// <summary>
        /// Each public call goes through Send and casts the answer; if the response element is of
        /// another kind, the cast throws InvalidCastException.
        /// </summary>
        public authorizationResponse Authorize(authorization request) => (authorizationResponse)this.Send(request, TransactionType.Authorization);

        public saleResponse Sale(sale request) => (saleResponse)this.Send(request, TransactionType.Sale);

        public captureResponse Capture(capture request) => (captureResponse)this.Send(request, TransactionType.Capture);

        public voidResponse DoVoid(voidTxn request) => (voidResponse)this.Send(request, TransactionType.Void);

        public creditResponse Credit(credit request) => (creditResponse)this.Send(request, TransactionType.Credit);

        /// <summary>
        /// Wraps one transaction in a litleOnlineRequest, serializes it to XML, posts it, and
        /// returns the transaction answer only when the outer response code is "0". Every failure
        /// surfaces as an exception rather than as a return value.
        /// </summary>
        private transactionResponse Send(transactionRequest transaction, TransactionType transactionType)
        {
            // Modifies the caller's transaction object in place before it is wrapped.
            transaction.reportGroup = this.config.ReportGroup;
            var request = new litleOnlineRequest
            {
                version = "9.14",
                merchantId = this.config.MerchantId,
                authentication = new authentication { user = this.config.Username, password = this.config.Password },
                Item = transaction
            };

            string body;
            using (var writer = new StringWriter())
            {
                RequestSerializer.Serialize(writer, request);
                body = writer.ToString();
            }

            // Posted as UTF-8 text/xml to the configured URL; the next line may replace that
            // address.
            var message = new HttpRequestMessage(HttpMethod.Post, this.config.Url) { Content = new StringContent(body, Encoding.UTF8, "text/xml") };
            // SetUpTokenExIfNecessary receives the message, the configured URL and the transaction
            // type and returns the address to use. That string must be an absolute URI, or the Uri
            // constructor throws UriFormatException.
            message.RequestUri = new Uri(this.tokenExUtilities.SetUpTokenExIfNecessary(message, this.config.Url, transactionType), UriKind.Absolute);
            // Blocks on the send through Result, so network failures arrive wrapped in an
            // AggregateException; the HttpClient is obtained for the final request URI.
            var answer = new HttpClientProvider().GetHttpClient(message.RequestUri).SendAsync(message).Result;
            // A non-success HTTP status throws HttpRequestException before any of the body is
            // read.
            answer.EnsureSuccessStatusCode();
            using (var stream = answer.Content.ReadAsStreamAsync().Result)
            {
                // XmlSerializer throws InvalidOperationException when the body is not a
                // litleOnlineResponse in the schema namespace.
                var response = (litleOnlineResponse)ResponseSerializer.Deserialize(stream);
                // For example, response "1" with message "Bad input" throws with the text "The
                // request was refused: Bad input"; response "0" with no transaction element is
                // refused in the same way.
                if (response.response != "0" || response.Item == null)
                {
                    throw new InvalidOperationException("The request was refused: " + response.message);
                }

                return response.Item;
            }
        }
    }
}
