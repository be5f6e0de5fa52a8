namespace Jalnotec.Core.Security
{
    /// <summary>
    /// Outcome of a change to an SSO client; Message says why it failed.
    /// </summary>
    public class SsoClientResult
    {
        public bool Success { get; set; }

        public string Message { get; set; }
    }
}
