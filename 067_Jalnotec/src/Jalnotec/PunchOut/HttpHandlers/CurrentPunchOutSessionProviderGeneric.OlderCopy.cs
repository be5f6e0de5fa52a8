using System.Web;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using JalnoTec.Model.Managers;

namespace JalnoTec.PunchOut.HttpHandlers
{
	/// <summary>
	/// This version of <see cref="ICurrentPunchOutSessionProvider" /> attempts to abstract dependencies
	/// on HttpContext for integration purposes.
	/// </summary>
	public class CurrentPunchOutSessionProviderGeneric : ICurrentPunchOutSessionProvider, IDependency
	{
		private const string sessionIdKey = "PunchOutSessionId";
		private PunchOutSession currentPunchOutSession;
		protected readonly IUnitOfWork UnitOfWork;
		protected readonly ICookieManager CookieManager;

		public CurrentPunchOutSessionProviderGeneric(IUnitOfWork unitOfWork, ICookieManager cookieManager)
		{
			UnitOfWork = unitOfWork;
			CookieManager = cookieManager;
		}

		/// <summary>
		/// Get the current PunchOutSession, if one exists.
		/// </summary>
		/// <returns>The current customer session, or <c>null</c> if one does not exist.</returns>
		public PunchOutSession GetCurrentPunchOutSession()
		{
			// The session is cached for this instance's lifetime, so later calls skip the cookie
			// and the repository lookup.
			if (currentPunchOutSession != null) return currentPunchOutSession;

			var sessionId = CookieManager.Get(sessionIdKey);
		    // With no cookie, or a blank one, the result stays null and nothing is cached.
		    if (!sessionId.IsBlank())
            {
                currentPunchOutSession = UnitOfWork.GetRepository<PunchOutSession>().Get(sessionId);
            }

			return currentPunchOutSession;
		}

		/// <summary>
		/// Sets the current PunchOutSession.
		/// </summary>
		public void SetCurrentPunchOutSession(PunchOutSession punchOutSession)
		{
			// The cookie keeps the session id across requests; passing null clears both the cache
			// and the cookie.
			currentPunchOutSession = punchOutSession;
			if (punchOutSession != null)
				CookieManager.Add(sessionIdKey, punchOutSession.Id.ToString());
			else
				CookieManager.Remove(sessionIdKey);
		}

		public bool HasPunchOutSession()
		{
			// This triggers the cookie and repository lookup on the first call.
			return GetCurrentPunchOutSession() != null;
		}
	}
}
