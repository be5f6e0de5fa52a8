/*
 * Gets, sets and tests for the current punch-out session; every filter, preparer and handler shown
 * here branches on HasPunchOutSession.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
  public interface ICurrentPunchOutSessionProvider : IDependency
  {
    PunchOutSession GetCurrentPunchOutSession();

    void SetCurrentPunchOutSession(PunchOutSession punchOutSession);

    bool HasPunchOutSession();
  }
}
