/*
 * Authenticates each CKFinder command by asking the application's CKFinder authentication service,
 * resolved on every call, whether the user is signed in and which roles they hold, and wraps both
 * in a connector user.
 */
using System.Threading;
using System.Threading.Tasks;
using CKSource.CKFinder.Connector.Core;
using CKSource.CKFinder.Connector.Core.Authentication;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Security;

namespace Jalnotec.Admin.CustomCKFinder
{
	public class CkFinderAuthenticator : IAuthenticator
	{
		public Task<IUser> AuthenticateAsync(ICommandRequest commandRequest, CancellationToken cancellationToken)
		{
			var authenticationService = DependencyLocator.Current.GetInstance<ICkFinderAuthenticationService>();
			var isAuthenticated = authenticationService.IsAuthenticated();
			var roles = authenticationService.GetRolesForUser();

			var user = new User(isAuthenticated, roles);
			return Task.FromResult((IUser)user);
		}
	}
}
