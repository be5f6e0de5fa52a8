/*
 * Finds the most recently sent message with the given subject that had the given address among its
 * addresses, or returns null when none exists.
 */
using System.Linq;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class EmailMessageRepository : Repository<EmailMessage>, IEmailMessageRepository
    {
        public EmailMessage GetLastSentEmailMessage(string toAddress, string subject)
        {
            return this.DataProvider.LinqQuery<EmailMessage>().OrderByDescending(email => email.SentDate).FirstOrDefault(email => email.Subject == subject && email.EmailMessageAddresses.Any(addr => addr.EmailAddress == toAddress));
        }
    }
}
