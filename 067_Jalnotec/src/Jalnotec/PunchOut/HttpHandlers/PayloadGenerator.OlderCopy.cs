/*
 * Builds a payload id from the current tick count and a domain, after checking that the domain is
 * neither null nor empty.
 */
using System;
using System.Globalization;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;

namespace JalnoTec.PunchOut.HttpHandlers
{
	public class PayloadGenerator : IPayloadGenerator, IDependency
	{
		protected readonly IArgumentContract ArgumentContract;

		public PayloadGenerator(IArgumentContract argumentContract)
		{
			this.ArgumentContract = argumentContract;
		}
		
		/// <summary>
		/// Throws for a null or empty domain, and returns ticks + "@" + domain in invariant
		/// culture.
		/// </summary>
		public virtual string GeneratePayload(string domain)
		{
			// The contract's check handles null; the empty string is rejected separately on the
			// next lines.
			this.ArgumentContract.AssertNotNull<string>(domain, "domain");

			if (domain == string.Empty)
				throw new ArgumentException("The domain name being passed into the PayloadGenerator.GeneratePayload method can not be an empty string", "domain");

			return DateTimeProvider.Current.Now.Ticks.ToString(CultureInfo.InvariantCulture) + "@" + domain;
		}
	}
}
