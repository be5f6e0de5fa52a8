/*
 * Contract for reading, replacing and testing for a current PunchOutSession;
 * PunchOutSubmitPoRequisitionService reads the session through GetCurrentPunchOutSession.
 */
namespace JalnoTec.Model.Interfaces
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface ICurrentPunchOutSessionProvider :
        IDependency
    {
        PunchOutSession GetCurrentPunchOutSession();

        void SetCurrentPunchOutSession(PunchOutSession punchOutSession);

        bool HasPunchOutSession();
    }
}
