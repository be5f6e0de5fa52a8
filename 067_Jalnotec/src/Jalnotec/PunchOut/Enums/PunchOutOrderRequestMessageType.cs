/*
 * Severity levels for order request messages; the logger stores their names as text.
 */
namespace Jalnotec.Punchout.Enums
{
    public enum PunchOutOrderRequestMessageType
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
