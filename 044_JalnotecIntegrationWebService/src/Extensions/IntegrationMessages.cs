namespace Jalnotec.Integration.WebService.Extensions
{
    /// <summary>The messages that the postprocessors' parameter lookups give.</summary>
    public static class IntegrationMessages
    {
        public const string IntegrationJobRequiredExceptionMessage = "The integration job and its job definition are required.";
    }
}
