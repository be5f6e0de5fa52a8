/*
 * Reads line items from parsed XML into an order request and returns that request.
 */
using Jalnotec.Data.Entities;
using System.Xml;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutOrderRequestLineOutParser
    {
        PunchOutOrderRequest ParseLineOuts(XmlDocument xml, PunchOutOrderRequest punchOutOrderRequest);        
    }
}
