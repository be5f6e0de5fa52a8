using System;
using System.Text;

namespace Jalnotec.Core.HealthCheck
{
    /// <summary>
    /// Exception and Description are informational only. Use Status for decisions.
    /// </summary>
    public class HealthCheckResult
    {
        // The exception that caused the check to fail.
        // This is only provided for informational purposes, and callers should never rely on it being
        // present. Its existence doesn't indicate the result of the check.
        public Exception Exception { get; private set; }
        
        public HealthCheckStatus Status { get; private set; }

        // If this is non null, it contains descriptive information about the check result.
        // Like the exception, this is just informational. 
        public string Description { get; private set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Unlike the other factories, this one does not set Exception on the result.
        /// </summary>
        public static HealthCheckResult Healthy(string description = null, Exception exception = null)
        {
            return new HealthCheckResult
            {
                Status = HealthCheckStatus.Healthy,
                Description = description
            };
        }

        /// <summary>
        /// The description defaults to an empty string.
        /// </summary>
        public static HealthCheckResult Degraded(string description = "", Exception exception = null)
        {
            return new HealthCheckResult
            {
                Status = HealthCheckStatus.Degraded,
                Description = description,
                Exception = exception
            };
        }

        /// <summary>
        /// A description is required here, with no default.
        /// </summary>
        public static HealthCheckResult Unhealthy(string description, Exception exception = null)
        {
            return new HealthCheckResult
            {
                Status = HealthCheckStatus.Unhealthy,
                Description = description,
                Exception = exception
            };
        }

        /// <summary>
        /// Prints one line each, skipping a blank description and a null exception.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.AppendLine($"Status: {this.Status.ToString()}");

            // A null description reaches here from Healthy(), so the blank check has to handle
            // null.
            if (!this.Description.IsBlank())
            {
                stringBuilder.AppendLine($"Description: {this.Description}");
            }

            if (this.Exception != null)
            {
                stringBuilder.AppendLine($"Exception: {this.Exception}");
            }
            
            return stringBuilder.ToString();
        }
    }
}
