using System.Globalization;
using Jalnotec.Common.Providers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.PunchOut.HttpHandlers
{
	using System;

	/// <summary>
	/// Generates a unique payload token. Token format: {ticks}@{domain.com}
	/// </summary>
	public class PayloadGenerator : IPayloadGenerator, IDependency
	{

        protected readonly IArgumentContract ArgumentContract;

		public PayloadGenerator(IArgumentContract argumentContract)
		{
			ArgumentContract = argumentContract;
		}

		/// <summary>
		/// Generates a unique Id based off current datetime ticks and the domain.
		/// </summary>
		/// <param name="domain">The domain of the site the PayloadGenerator is invoked from.</param>
		/// <exception cref="ArgumentException">The domain is an empty string.</exception>
		/// <returns>Unique ID</returns>
		public virtual string GeneratePayload(string domain)
		{
            // Null and empty are reported separately, null as ArgumentNullException and empty as
            // ArgumentException.
            ArgumentContract.AssertNotNull(domain, "domain");
            if (domain == string.Empty)
            {
                throw new ArgumentException("The domain name being passed into the PayloadGenerator.GeneratePayload method can not be an empty string", "domain");
            }
            return DateTimeProvider.Current.Now.Ticks.ToString(CultureInfo.InvariantCulture) + "@" + domain;
        }
	}
}
