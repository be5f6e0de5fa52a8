/*
 * EmailList repository contract that adds a by-name lookup which also takes a default subject and
 * an optional default description.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Repositories.Interfaces
{
    public interface IEmailListRepository : IRepository<EmailList>
    {
        EmailList GetOrCreateByName(string name, string defaultSubject, string defaultDescription = "");
    }
}
