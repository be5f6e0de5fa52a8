/*
 * Outcomes that trigger a linked job; each member admits one more outcome than the one before it.
 */
namespace Jalnotec.Integration.Enums
{
    public enum IntegrationJobLinkedJobCondition
    {
        SuccessOnly = 0,
        SuccessOrWarning = 1,
        SuccessWarningOrError = 2,
        SuccessWarningErrorOrFailure = 3
    }
}
