/*
 * Looks up a subscriber by exact email value, returning null when there is no match. IsSubscribed
 * is true whenever such a record exists.
 */
using System.Linq;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class EmailSubscriberRepository : Repository<EmailSubscriber>, IEmailSubscriberRepository
    {
        public bool IsSubscribed(string emailAddress)
        {
            return this.GetByEmailAddress(emailAddress) != null;
        }

        public EmailSubscriber GetByEmailAddress(string emailAddress)
        {
            return this.GetTable().FirstOrDefault(o => o.Email == emailAddress);
        }
    }
}
