/*
 * Address roles on an email message, with None as the last explicit value, 5.
 */
namespace Jalnotec.Data.Entities
{
    public enum EmailMessageAddressType
    {
        To = 0,
        From = 1,
        CC = 2,
        BCC = 3,
        ReplyTo = 4,
        None = 5,
    }
}
