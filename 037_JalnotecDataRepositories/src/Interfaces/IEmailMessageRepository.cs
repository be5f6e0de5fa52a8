/*
 * EmailMessage repository contract that adds one lookup by recipient address and subject,
 * returning a single EmailMessage.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IEmailMessageRepository : IRepository<EmailMessage>
    {
        EmailMessage GetLastSentEmailMessage(string toAddress, string subject);
    }
}
