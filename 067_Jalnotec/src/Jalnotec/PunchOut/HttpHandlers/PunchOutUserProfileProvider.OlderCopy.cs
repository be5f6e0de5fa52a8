/*
 * Finds the user profile whose user name equals the punch-out session's sender identity by
 * querying the unit of work's UserProfile repository.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using System.Linq;
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using JalnoTec.PunchOut.HttpHandlers.Interfaces;

    public class PunchOutUserProfileProvider :
        IPunchOutUserProfileProvider, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IArgumentContract ArgumentContract;

        public PunchOutUserProfileProvider(IArgumentContract argumentContract, IUnitOfWork unitOfWork)
        {
            ArgumentContract = argumentContract;
            // Only the unit of work is checked, through the contract stored on the line before.
            ArgumentContract.AssertNotNull(unitOfWork, "unitOfWork");
            UnitOfWork = unitOfWork;
        }

        /// <summary>
        /// Matches the session's sender identity to a user name exactly; returns null when no user
        /// matches.
        /// </summary>
        public virtual UserProfile GetUserProfile(PunchOutSession punchOutSession)
        {
            // If several profiles share that name, whichever one the query returns first is used.
            return UnitOfWork.GetRepository<UserProfile>().GetTable().FirstOrDefault(x => x.UserName == punchOutSession.FromIdentity);
        }


    }
}
