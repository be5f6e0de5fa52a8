/*
 * Reads line-out items from an XmlDocument into the given PunchOutOrderRequest, returning a
 * PunchOutOrderRequest.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using System.Xml;
    using Jalnotec.Data.Entities;

    public interface IPunchOutOrderRequestLineOutParser
    {
        PunchOutOrderRequest ParseLineOuts(XmlDocument xml, PunchOutOrderRequest punchOutOrderRequest);
    }
}
