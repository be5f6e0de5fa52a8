/*
 * Declares an authentication check, creation of an authentication cookie for a user name, a
 * parameterless role lookup returning a string set, and cookie removal.
 */
using System.Collections.Generic;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;

namespace Jalnotec.Core.Security
{
    public interface ICkFinderAuthenticationService : IDependency
    {
        bool IsAuthenticated();

        void CreateAuthenticationCookie(string userName);

        ISet<string> GetRolesForUser();

        void RemoveAuthenticationCookie();
    }
}
