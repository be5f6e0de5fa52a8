/*
 * Finds the user profile that a PunchOut session acts as, by matching the session's From identity
 * to a user name.
 */
using Jalnotec.Core.Interfaces.Dependency;
namespace Jalnotec.PunchOut.HttpHandlers
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutUserProfileProvider : IPunchOutUserProfileProvider, IDependency
    {
        #region Fields

        protected readonly IUnitOfWork UnitOfWork;

        protected readonly IArgumentContract ArgumentContract;

        #endregion

        #region Constructors

        public PunchOutUserProfileProvider(IArgumentContract argumentContract, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.ArgumentContract = argumentContract;
            this.ArgumentContract.AssertNotNull(unitOfWorkFactory, "unitOfWorkFactory");

            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the first UserProfile whose UserName equals the session's FromIdentity, or null
        /// when none does; on null the setup request service refuses to open a session.
        /// </summary>
        public virtual UserProfile GetUserProfile(PunchOutSession punchOutSession)
        {
            return this.UnitOfWork.GetRepository<UserProfile>().GetTable().FirstOrDefault(x => x.UserName == punchOutSession.FromIdentity);
        }
        #endregion
    }
}
