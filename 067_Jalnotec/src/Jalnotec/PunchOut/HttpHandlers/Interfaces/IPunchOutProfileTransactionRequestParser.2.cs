namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using JalnoTec.Model.PunchOut;

    /// <summary>
    /// Parses a profile transaction request from XML.
    /// </summary>
    public interface IPunchOutProfileTransactionRequestParser
    {
        PunchOutProfileTransactionRequest CreateProfileTransactionRequestFromXml(string xmlRequest);
    }
}
