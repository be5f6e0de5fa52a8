// The Cenpos token service's responses, which the generated port type (Tokens) names and no file held,
// written from their callers: PaymentGatewayCenpos reads the result and message of each, the stored card's
// token id and last four digits, and a customer's tokens; the others are only named.
namespace Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses
{
    using System.Runtime.Serialization;
    using Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.Common;

    /// <summary>
    /// DataContractSerializer matches this type by the Name and Namespace given here. If they
    /// differ from the service's XML, the reply does not deserialize into this type.
    /// </summary>
    [DataContract(Name = "AddCardTokenResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class AddCardTokenResponse : VirtualTerminalWebServiceResponse
    {
        /// <summary>
        /// No Order is set, so DataContractSerializer expects the inherited members first and then
        /// these two alphabetically, CardLastFourDigits before TokenId. An element that arrives out
        /// of that order is skipped, and its member stays null.
        /// </summary>
        [DataMember]
        public string CardLastFourDigits { get; set; }

        /// <summary>
        /// A DataMember without a Name uses the property name, so renaming this property changes
        /// which element it reads.
        /// </summary>
        [DataMember]
        public string TokenId { get; set; }
    }

    [DataContract(Name = "GetTokenResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class GetTokenResponse : VirtualTerminalWebServiceResponse
    {
        /// <summary>
        /// An empty Tokens element reads as an empty array, while a missing one leaves null, so
        /// readers must handle both.
        /// </summary>
        [DataMember]
        public Token[] Tokens { get; set; }
    }

    /// <summary>
    /// Adds nothing to the inherited members, so only those are read from the reply.
    /// </summary>
    [DataContract(Name = "UseTokenResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class UseTokenResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// This type and the ones below also add no members. Each still carries its own DataContract
    /// name, so the serializer can match the reply element for its operation.
    /// </summary>
    [DataContract(Name = "ModifyAchTokenResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class ModifyAchTokenResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "ModifyCardTokenResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class ModifyCardTokenResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "DeleteAchTokenResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class DeleteAchTokenResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "DeleteCardTokenResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class DeleteCardTokenResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "GenerateCryptoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class GenerateCryptoResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "GenerateCheckCryptoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class GenerateCheckCryptoResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "ValidateCardResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class ValidateCardResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "ShareTokenResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class ShareTokenResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "InvalidateAccessTokenResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class InvalidateAccessTokenResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "AddAchTokenResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses")]
    public class AddAchTokenResponse : VirtualTerminalWebServiceResponse
    {
    }
}
