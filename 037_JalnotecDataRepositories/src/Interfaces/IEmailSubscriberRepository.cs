/*
 * EmailSubscriber repository contract with two lookups keyed by email address: one returns a bool
 * and the other returns the subscriber entity.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IEmailSubscriberRepository : IRepository<EmailSubscriber>
    {
        bool IsSubscribed(string emailAddress);

        EmailSubscriber GetByEmailAddress(string emailAddress);
    }
}
