namespace Jalnotec.Common.Helpers
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Globalization;
	using System.Linq;
	using System.Reflection;

	/// <summary>
	/// Moves values between entities and the data sets exchanged with the ERP jobs. Only simple
	/// properties take part: strings, numbers, booleans, dates, Guids and enums (and their
	/// nullable forms), never navigation properties or collections.
	/// </summary>
	public static class ObjectHelper
	{
		public static bool IsSimpleProperty(PropertyInfo property)
		{
			return IsSimpleType(property.PropertyType);
		}

		public static bool IsIntegerType(object value)
		{
			return value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint || value is long || value is ulong;
		}

		public static bool IsNumericType(object value)
		{
			return IsIntegerType(value) || value is float || value is double || value is decimal;
		}

		/// <summary>
		/// Converts text (a setting's stored value) to T with the invariant culture; Guids, enums
		/// (by name, any case) and TimeSpans included. False when it doesn't convert.
		/// </summary>
		public static bool TryConvertValue<T>(string value, out T result)
		{
			result = default(T);
			if (value == null)
			{
				return false;
			}

			try
			{
				result = (T)ConvertValue(value, typeof(T));
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Copies each column of the row into the writable simple property of the same name (any
		/// case), converting the value to the property's type. Columns in excludedColumns, columns
		/// with no such property and DBNull values are left alone.
		/// </summary>
		public static void CopyDataRowToObject(DataRow row, object target, IList<string> excludedColumns = null)
		{
			foreach (DataColumn column in row.Table.Columns)
			{
				if (excludedColumns != null && excludedColumns.Contains(column.ColumnName, StringComparer.OrdinalIgnoreCase))
				{
					continue;
				}

				var property = target.GetType().GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				var value = row[column];
				if (property == null || !property.CanWrite || !IsSimpleProperty(property) || value == DBNull.Value)
				{
					continue;
				}

				property.SetValue(target, ConvertValue(value, property.PropertyType));
			}
		}

		/// <summary>
		/// One row per item of the list with a column per simple property of type (nullable
		/// columns take DBNull). With a foreign key name, a column of that name holding
		/// foreignKeyValue is added to every row, to join the table to its parent.
		/// </summary>
		public static DataTable GetDataTableFromList(IList list, Type type, string foreignKeyName = null, object foreignKeyValue = null)
		{
			var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(o => o.CanRead && o.GetIndexParameters().Length == 0 && IsSimpleProperty(o)).ToList();
			var table = new DataTable(type.Name);
			foreach (var property in properties)
			{
				table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
			}

			if (foreignKeyName != null && !table.Columns.Contains(foreignKeyName))
			{
				table.Columns.Add(foreignKeyName, foreignKeyValue?.GetType() ?? typeof(object));
			}

			foreach (var item in list)
			{
				var row = table.NewRow();
				foreach (var property in properties)
				{
					row[property.Name] = property.GetValue(item) ?? DBNull.Value;
				}

				if (foreignKeyName != null)
				{
					row[foreignKeyName] = foreignKeyValue ?? DBNull.Value;
				}

				table.Rows.Add(row);
			}

			return table;
		}

		/// <summary>
		/// Copies every readable simple property of source to the writable one of the same name
		/// on target; with excludeId the Id stays the target's own, so a new entity can be filled
		/// from an existing one.
		/// </summary>
		public static void SimplePropertyCopyObject(object source, object target, bool excludeId)
		{
			foreach (var property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(o => o.CanRead && o.GetIndexParameters().Length == 0 && IsSimpleProperty(o)))
			{
				if (excludeId && property.Name == "Id")
				{
					continue;
				}

				var targetProperty = target.GetType().GetProperty(property.Name, BindingFlags.Public | BindingFlags.Instance);
				if (targetProperty != null && targetProperty.CanWrite && targetProperty.PropertyType.IsAssignableFrom(property.PropertyType))
				{
					targetProperty.SetValue(target, property.GetValue(source));
				}
			}
		}

		private static bool IsSimpleType(Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid);
		}

		private static object ConvertValue(object value, Type type)
		{
			var targetType = Nullable.GetUnderlyingType(type) ?? type;
			if (value is string text)
			{
				if (targetType != typeof(string) && Nullable.GetUnderlyingType(type) != null && string.IsNullOrWhiteSpace(text))
				{
					return null;
				}

				if (targetType.IsEnum)
				{
					return Enum.Parse(targetType, text, true);
				}

				return TypeDescriptor.GetConverter(targetType).ConvertFromInvariantString(text);
			}

			if (targetType.IsInstanceOfType(value))
			{
				return value;
			}

			if (targetType.IsEnum)
			{
				return Enum.ToObject(targetType, value);
			}

			if (targetType == typeof(Guid))
			{
				return new Guid(value.ToString());
			}

			return Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
		}
	}
}
