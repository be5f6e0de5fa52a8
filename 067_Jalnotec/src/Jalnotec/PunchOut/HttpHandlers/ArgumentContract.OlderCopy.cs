/*
 * Fluent null check that returns the same contract for a non-null item, so checks chain, and
 * otherwise throws ArgumentNullException with the name.
 */
using System;

using Jalnotec.Core.Interfaces.Dependency;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;

namespace JalnoTec.PunchOut.HttpHandlers
{
	public class ArgumentContract : IArgumentContract, IDependency
	{
		public virtual IArgumentContract AssertNotNull<T>(T item, string name)
			where T : class
		{
			if (item != null)
				return this;

			throw new ArgumentNullException(name);
		}
	}
}
