/*
 * Tracks the current punchout session by storing its Id in a cookie and loading the entity through
 * the repository the first time it is read. The loaded session is cached in a field, so later
 * reads on the same instance skip both the cookie and the database. Setting a session writes or
 * removes the cookie, and HasPunchOutSession goes through the same lookup.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers
{
	/// <summary>
	/// Class that is intended to provide a convenient access to the current punchout session without having access to the ICurrentOrganizationsProvider (avoid duplicating code).
	/// </summary>
	public class CurrentPunchOutSessionProviderGeneric : ICurrentPunchOutSessionProvider, IDependency
	{
		/// <summary>
		/// Cached session. Null means either not loaded yet or no session, so while no session
		/// exists every call reads the cookie again.
		/// </summary>
		private PunchOutSession currentPunchOutSession;
		protected readonly IUnitOfWork UnitOfWork;
		private const string SessionIdKey = "PunchOutSessionId";
		protected readonly ICookieManager CookieManager;

		public CurrentPunchOutSessionProviderGeneric(IUnitOfWorkFactory unitOfWorkaFactory, ICookieManager cookieManager)
		{
			UnitOfWork = unitOfWorkaFactory.GetUnitOfWork();
			CookieManager = cookieManager;
		}

		public PunchOutSession GetCurrentPunchOutSession()
		{
            if (currentPunchOutSession != null)
            {
                return currentPunchOutSession;
            }

            string cookieValue = CookieManager.Get(SessionIdKey);
            // A blank or missing cookie leaves the cache null and no repository query is made.
            if (!cookieValue.IsBlank())
            {
                currentPunchOutSession = UnitOfWork.GetRepository<PunchOutSession>().Get(cookieValue);
            }
            
            return currentPunchOutSession;
        }

		public void SetCurrentPunchOutSession(PunchOutSession punchOutSession)
		{
            currentPunchOutSession = punchOutSession;

		    if (punchOutSession != null)
		    {
		        CookieManager.Add(SessionIdKey, punchOutSession.Id.ToString());
		    }
		    else
		    {
		        // Passing null clears both the cache and the cookie, which ends the session for
		        // later requests.
		        CookieManager.Remove(SessionIdKey);
		    }
		}

		public bool HasPunchOutSession()
		{
			return GetCurrentPunchOutSession() != null;
		}
	}
}
