/*
 * Names a fallback page type, and the constructor throws ArgumentException for any type not
 * assignable to AbstractPage.
 */
using System;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.WebFramework.Routing
{
	public class FallbackPageAttribute : Attribute
	{
		public FallbackPageAttribute(Type type)
		{
			if (!typeof(AbstractPage).IsAssignableFrom(type))
			{
				throw new ArgumentException($"The type '{type.Name}' was not an AbstractPage and cannot be used as a FallbackPage");
			}
			this.FallbackType = type;
		}

		public Type FallbackType { get; }
	}
}
