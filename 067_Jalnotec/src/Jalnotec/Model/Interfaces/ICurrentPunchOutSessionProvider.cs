namespace JalnoTec.Model.Interfaces
{
    using JalnoTec.Model.Interfaces.Dependency;
    using JalnoTec.Model.PunchOut;

    /// <summary>
    /// Holds the punch-out session tied to the current request.
    /// </summary>
    public interface ICurrentPunchOutSessionProvider :
        IDependency
    {
        PunchOutSession GetCurrentPunchOutSession();

        void SetCurrentPunchOutSession(PunchOutSession punchOutSession);

        bool HasPunchOutSession();
    }
}
