namespace Jalnotec.WIS.Broker.Plugins
{
    /// <summary>
    /// The processors' shared texts (written from their callers: the SAP query processor's missing step parameter).
    /// </summary>
    public static class Constants
    {
        public static class Messages
        {
            public const string ParameterNotFoundMessage = "The step parameter {0} was not found.";
        }
    }
}
