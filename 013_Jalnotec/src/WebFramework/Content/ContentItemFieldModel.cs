/*
 * Holds one field entry of a content item: its keys, device, language, persona and workflow
 * timestamps, plus a value. The value is kept in one of six typed slots: date, decimal, int,
 * string, boolean or object. SetValue clears every slot and fills the one matching the value's
 * runtime type. GetValue reads the slots back in a fixed order and converts to the requested type,
 * and IsValueEqual compares against the slot in use. The obsolete persona name and language
 * description are looked up lazily from repositories obtained through the service locator.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Newtonsoft.Json;
using System;
using System.Linq;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.WebFramework.Content
{
	public class ContentItemFieldModel
	{
		/// <summary>
		/// Starts null, so the first read of PersonaName runs the lookup in SetMagicFields.
		/// </summary>
		private string _personaName;
		public virtual Guid Id { get; set; }
		public virtual int ContentKey { get; set; }
		public virtual string DeviceType { get; set; } = string.Empty;
		public virtual string FieldName { get; set; } = string.Empty;
		public virtual DateTimeOffset CreatedOn { get; set; }
		public virtual DateTimeOffset? PublishOn { get; set; }
		public virtual DateTimeOffset? ApprovedOn { get; set; }
		public virtual DateTimeOffset? SubmittedForApprovalOn { get; set; }
		public virtual Guid? CreatedById { get; set; }
		public virtual Guid? ApprovedById { get; set; }
		public virtual Guid? PersonaId { get; set; }
		[Obsolete]
		public virtual string PersonaName
		{
			get
			{
				// SetMagicFields fills both cached strings with non-null values, so later reads
				// reuse them unless the setter stores null again.
				if (_personaName == null)
				{
					SetMagicFields();
				}

				return _personaName;
			}
			set { _personaName = value; }
		}
		public virtual bool IsRetracted { get; set; }
		public virtual FieldType FieldType { get; set; }
		public virtual bool IsSharedField { get; set; }
		public virtual Guid? LanguageId { get; set; }
		[Obsolete]
		public virtual string LanguageDescription
		{
			get
			{
				if (_languageDescription == null)
				{
					SetMagicFields();
				}

				return _languageDescription;
			}
			set
			{
				_languageDescription = value;
			}
		}

		public virtual DateTimeOffset? DateTimeValue { get; set; }
		public virtual decimal? DecimalValue { get; set; }
		public virtual int? IntValue { get; set; }
		public virtual string StringValue { get; set; }
		public virtual bool? BooleanValue { get; set; }
		public virtual object ObjectValue { get; set; }
		public virtual string GroupLabel { get; set; }
		public virtual bool IsRollback { get; set; }
		/// <summary>
		/// Starts as an empty string rather than null, so LanguageDescription returns it without a
		/// lookup unless the setter has stored null or a PersonaName read has already filled it.
		/// </summary>
		private string _languageDescription = string.Empty;

		/// <summary>
		/// Indicates whether or not the field has a value.
		/// </summary>
		public virtual bool HasValue()
		{
			// False only when all six slots are empty; an empty string still counts as a value.
			if (!DateTimeValue.HasValue &&
				!DecimalValue.HasValue &&
				!IntValue.HasValue &&
				StringValue == null &&
				!BooleanValue.HasValue &&
				ObjectValue == null)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Gets the underlying value based on its type.
		/// </summary>
		public virtual T GetValue<T>(T defaultValue = default)
		{
			// Slots are read in the order string, date, boolean, decimal, int, object; SetValue
			// fills at most one, so the order matters only when slots were set directly.
			var value = (object)StringValue ??
			        DateTimeValue ??
			        BooleanValue ??
			        (object)DecimalValue ??
			        IntValue ??
			        ObjectValue;

			// in cases when object is serialize it should be deserialize first
			if (ObjectValue != null)
			{
				// Round-trips the stored object through JSON so that a loosely typed object comes
				// back as an instance of T.
				var json = JsonConvert.SerializeObject(value);
				value = JsonConvert.DeserializeObject<T>(json);
			}

			if (value == null)
			{
				return defaultValue;
			}

			var type = typeof(T);
			// For a nullable T, the conversions below target the underlying type, for example int?
			// becomes int.
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				type = Nullable.GetUnderlyingType(type);
			}

			if (type.IsEnum)
			{
				// Enums are stored by name, so a stored "Monday" read as DayOfWeek? parses to
				// DayOfWeek.Monday.
				return (T)Enum.Parse(type, value.ToString());
			}

			if (value is IConvertible)
			{
				// For example, StringValue "42" read as int gives 42; a string that cannot be
				// parsed makes ChangeType throw.
				return (T)Convert.ChangeType(value, type);
			}

			// Values that are not IConvertible, such as a deserialized list, are cast directly.
			return (T)value;
		}

		/// <summary>
		/// Sets the appropriate value to its respected location.
		/// Example: If the value is a integer, it will store it in IntValue
		/// </summary>
		public virtual void SetValue(object value)
		{
			// Every slot is cleared first, so only the matching slot below holds a value.
			BooleanValue = null;
			IntValue = null;
			DecimalValue = null;
			DateTimeValue = null;
			StringValue = null;
			ObjectValue = null;

			// Strings and enums both go to StringValue, so an enum is stored as its name and
			// GetValue can parse it back.
			if (value is bool)
			{
				var valAsBool = (bool)value;
				BooleanValue = valAsBool;
			}
			else if (value is string || value is Enum)
			{
				StringValue = value.ToString();
			}
			else if (ObjectHelper.IsIntegerType(value))
			{
				// Values the helper classes as integer types are stored as int by parsing their
				// text form.
				IntValue = value != null ? int.Parse(value.ToString()) : (int?)null;
			}
			else if (ObjectHelper.IsNumericType(value))
			{
				// Other numeric values are parsed into decimal from their text form.
				DecimalValue = value != null ? decimal.Parse(value.ToString()) : (decimal?)null;
			}
			else if (value is DateTimeOffset)
			{
				var valueAsDate = (DateTimeOffset)value;
				DateTimeValue = valueAsDate;
			}
			else
			{
				// Anything else, such as a list or another object, is kept as is in ObjectValue.
				ObjectValue = value;
			}
		}

		/// <summary>
		/// Dispatches on the first populated slot, in the same order as GetValue. The argument is
		/// converted with as, so a value of another type becomes null. For example, IntValue 5
		/// compared with 5L turns into a null int?, so the result is false.
		/// </summary>
		public virtual bool IsValueEqual<T>(T value)
		{
			if (StringValue != null)
			{
				return IsValueEqual(value as string);
			}

			if (DateTimeValue.HasValue)
			{
				return IsValueEqual(value as DateTimeOffset?);
			}

			if (BooleanValue.HasValue)
			{
				return IsValueEqual(value as bool?);
			}

			if (DecimalValue.HasValue)
			{
				return IsValueEqual(value as decimal?);
			}

			if (IntValue.HasValue)
			{
				return IsValueEqual(value as int?);
			}

			return IsValueEqual((object)value);
		}

		protected virtual bool IsValueEqual(bool? compareValue)
		{
			return compareValue == BooleanValue;
		}

		protected virtual bool IsValueEqual(int? compareValue)
		{
			return compareValue == IntValue;
		}

		protected virtual bool IsValueEqual(decimal? compareValue)
		{
			return compareValue == DecimalValue;
		}

		protected virtual bool IsValueEqual(DateTimeOffset? compareValue)
		{
			// Null matches only null, and two values match when they are the same instant, since
			// DateTimeOffset equality ignores the offset: 12:00+00:00 equals 14:00+02:00.
			if (compareValue.HasValue != DateTimeValue.HasValue)
			{
				return false;
			}

			if (compareValue == null)
			{
				return true;
			}

			return compareValue.GetValueOrDefault() == DateTimeValue.GetValueOrDefault();
		}

		protected virtual bool IsValueEqual(string compareValue)
		{
			return compareValue == StringValue;
		}

		protected virtual bool IsValueEqual(object compareValue)
		{
			if (compareValue != null)
			{ // implementation of custom comparison for specific types
				// Lists of strings or ints are compared element by element in order, because
				// Equals on a list compares references.
				if (compareValue is System.Collections.Generic.IList<string> && ObjectValue is System.Collections.Generic.IList<string>)
				{
					return (compareValue as System.Collections.Generic.IList<string>).SequenceEqual(ObjectValue as System.Collections.Generic.IList<string>);
				}

				if (compareValue is System.Collections.Generic.IList<int> && ObjectValue is System.Collections.Generic.IList<int>)
				{
					return (compareValue as System.Collections.Generic.IList<int>).SequenceEqual(ObjectValue as System.Collections.Generic.IList<int>);
				}

				return compareValue.Equals(ObjectValue);
			}

			// A null argument matches only a null ObjectValue.
			return compareValue == ObjectValue;
		}

		/// <summary>
		/// Both caches are reset to empty first, so with no LanguageId both stay empty. The persona
		/// name is filled only when the language has persona-specific content and PersonaId is set.
		/// </summary>
		private void SetMagicFields()
		{
			_personaName = string.Empty;
			_languageDescription = string.Empty;
			if (LanguageId == null)
			{
				return;
			}

			var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>()
				.GetUnitOfWork();
			var language = unitOfWork.GetRepository<Language>().Get(LanguageId.Value);
			if (language.HasPersonaSpecificContent)
			{
				if (PersonaId != null)
				{
					_personaName = unitOfWork.GetRepository<Persona>().Get(PersonaId.Value).Name;
				}
			}

			_languageDescription = language.Description;
		}
	}
}
