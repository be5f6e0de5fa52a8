/*
 * Contract for logging integration job messages by severity, with one shortcut per level whose
 * doLogger flag defaults to true, plus a check for whether a threshold is reached.
 */
namespace Jalnotec.WIS.Broker.Plugins
{
  using Jalnotec.Integration.Enums;

  public interface IIntegrationJobLogger
  {
    void AddLogMessage(string message, bool doLogger, IntegrationJobLogType severity);

    void Debug(string message, bool doLogger = true);

    void Error(string message, bool doLogger = true);

    void Fatal(string message, bool doLogger = true);

    void Info(string message, bool doLogger = true);

    bool ThresholdReached();

    void Warn(string message, bool doLogger = true);
  }
}
