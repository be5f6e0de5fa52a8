using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.PunchOut.HttpHandlers
{
	using System;
	using Jalnotec.Core.Interfaces.Dependency;

	public class ArgumentContract : IArgumentContract, IDependency
	{
        /// <summary>
        /// Assert that the item specified is not null and throw an exception if it is.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item">The object to be tested</param>
        /// <param name="name">The name of the object being tested (used for exception)</param>
        /// <returns></returns>
        public virtual IArgumentContract AssertNotNull<T>(T item, string name) where T : class
		{
			// Only a null reference fails; empty strings and other default values pass through
			// unchecked.
			if (item == null)
				throw new ArgumentNullException(name);

			// Returning this lets callers chain several checks in one statement, as the order
			// factory constructor does.
			return this;
		}
	}
}
