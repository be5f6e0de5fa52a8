/*
 * Configuration converter between Type objects and their assembly-qualified names: ConvertTo
 * writes Type.AssemblyQualifiedName and ConvertFrom loads the type back with Type.GetType.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;

namespace Jalnotec.Plugins.IOC.Unity
{
	public class AssemblyQualifiedTypeNameConverter : ConfigurationConverterBase
	{
		public override object ConvertTo(
			ITypeDescriptorContext context,
			CultureInfo culture,
			object value,
			Type destinationType)
		{
			if (value == null)
			{
				return null;
			}

			// A null value maps to null, and any other value that is not a Type throws.
			if (!(value is Type type))
			{
				throw new ArgumentException("Cannot convert type", typeof(Type).Name);
			}

			return type.AssemblyQualifiedName;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			var typeName = (string)value;

			if (string.IsNullOrEmpty(typeName))
			{
				return null;
			}

			// Type.GetType returns null for an unknown name, which becomes an ArgumentException
			// here; null or empty strings give null instead, and a value that is not a string
			// fails the cast above.
			var resultType = Type.GetType(typeName);
			if (resultType == null)
			{
				throw new ArgumentException("Invalid type", nameof(value));
			}

			return resultType;
		}
	}
}
