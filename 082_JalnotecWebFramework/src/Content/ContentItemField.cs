/*
 * Stores one field value of a content item, along with its persona, language, device type and
 * approval data. The value is kept in typed slots: date, decimal, int, string, bool and object.
 * SetValue clears every slot and fills only the one matching the value's runtime type. GetValue
 * reads the first non-null slot in a fixed order and converts it to the requested type.
 * IsValueEqual checks the slots in a similar order and compares the argument against the slot it
 * finds filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using JalnoTec.Library;
using Jalnotec.Data.Entities;
using JalnoTec.Model.Extensions;

namespace Jalnotec.WebFramework.Content
{
	public class ContentItemField : ModelBase<ContentItemField>
	{
		private string _fieldName = "";
		private string _deviceType = "";

		public virtual int ContentKey { get; set; }
		public virtual DateTime? PublishOn { get; set; }
		public virtual DateTime? ApprovedOn { get; set; }
		public virtual DateTime? SubmittedForApprovalOn { get; set; }
		public virtual UserProfile CreatedByUser { get; set; }
		public virtual UserProfile ApprovedByUser { get; set; }
		public virtual Persona Persona { get; set; }
		public virtual bool IsRetracted { get; set; }
		public virtual FieldType FieldType { get; set; }
		public virtual Language Language { get; set; }

		public virtual string DeviceType
		{
			get { return _deviceType; }
			set { _deviceType = value; }
		}

		public virtual string FieldName
		{
			get { return _fieldName; }
			set { _fieldName = value; }
		}

		public virtual DateTime? DateTimeValue { get; set; }
		public virtual decimal? DecimalValue { get; set; }
		public virtual int? IntValue { get; set; }
		public virtual string StringValue { get; set; }
		public virtual bool? BooleanValue { get; set; }
		public virtual object ObjectValue { get; set; }
		
		public virtual bool HasValue()
		{
			// True when any one slot is non-null. Because SetValue(null) clears all slots, a field
			// set to null reports false.
			return DateTimeValue != null || DecimalValue != null || IntValue != null || StringValue != null || BooleanValue != null || ObjectValue != null;
		}

		public virtual T GetValue<T>(T defaultValue = default(T))
		{
			// Checks slots in the order string, DateTime, bool, decimal, int, object. Enum values,
			// which SetValue stores as strings, are found in the string slot.
			var value = StringValue != null 
				? (object)StringValue 
				: DateTimeValue != null 
					? DateTimeValue 
					: BooleanValue != null 
						? BooleanValue 
						: DecimalValue != null 
							? DecimalValue 
							: IntValue != null 
								? IntValue 
								: ObjectValue != null 
									? ObjectValue 
									: (object)null;

			// only clone non-immutable types
			if (ObjectValue != null)
			{
				value = value.Clone();
			}

			// An all-empty field returns the caller's defaultValue instead of attempting a
			// conversion.
			if (value == null) return defaultValue;

			var type = typeof (T);

			if (type.IsEnum)
			{
				// Enums are rebuilt from their stored name, e.g. StringValue "Red" parses to the
				// member Red; a name with no matching member makes Enum.Parse throw.
				return (T) Enum.Parse(type, value.ToString());
			}

			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
			{
				// Unwraps Nullable so that ChangeType gets a concrete type. For example,
				// requesting int? from IntValue 5 converts to int, and the boxed int then unboxes
				// to int?.
				type = Nullable.GetUnderlyingType(type);
			}

			// IConvertible values go through Convert.ChangeType, e.g. StringValue "42" read as int
			// gives 42. Other values are cast directly and throw InvalidCastException when the
			// type does not match.
			return value is IConvertible ? (T)Convert.ChangeType(value, type) : (T)value;
		}

		/// <summary>
		/// Every slot is cleared first, so only the new value's slot is filled; a null value falls
		/// through to the object slot, leaving ObjectValue null.
		/// </summary>
		public virtual void SetValue(object value)
		{
			BooleanValue = null;
			IntValue = null;
			DecimalValue = null;
			DateTimeValue = null;
			StringValue = null;
			ObjectValue = null;

			if (value is bool)
			{
				BooleanValue = (bool) value;
				return;
			}
			
			// Enums are stored by name through ToString, which lets GetValue parse them back with
			// Enum.Parse.
			if (value is string || value is Enum)
			{
				StringValue = value.ToString();
				return;
			}
			
			if (ObjectHelper.IsIntegerType(value))
			{
				// The value is re-parsed from its text as int, so an integer outside the int range
				// makes int.Parse throw OverflowException.
				IntValue = value == null ? (int?)null : int.Parse(value.ToString());
				return;
			}
			
			if (ObjectHelper.IsNumericType(value))
			{
				// Numeric non-integer values are re-parsed from their text as decimal, e.g. a
				// double 1.5 becomes 1.5m.
				DecimalValue = value == null ? (decimal?)null : decimal.Parse(value.ToString());
				return;
			}
				
			if (value is DateTime)
			{
				DateTimeValue = (DateTime)value;
				return;
			}

			ObjectValue = value;
		}

		public virtual bool IsValueEqual<T>(T value)
		{
			// The argument is cast with "as" to the filled slot's type, so a mismatched type
			// becomes null and compares unequal, e.g. StringValue "5" against int 5 gives false.
			if (StringValue != null)
			{
				return IsValueEqual(value as string);
			}
			if (DateTimeValue.HasValue)
			{
				return IsValueEqual(value as DateTime?);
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

			return IsValueEqual(value as object);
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

		protected virtual bool IsValueEqual(DateTime? compareValue)
		{
			return Nullable.Equals(compareValue, DateTimeValue);
		}

		protected virtual bool IsValueEqual(string compareValue)
		{
			return compareValue == StringValue;
		}

		protected virtual bool IsValueEqual(object compareValue)
		{
			// Lists of strings or ints are compared element by element in order, so the same items
			// in a different order are unequal.
			if (compareValue is IList<string> && ObjectValue is IList<string>)
			{
				return (compareValue as IList<string>).SequenceEqual(ObjectValue as IList<string>);
			}
			if (compareValue != null && compareValue is IList<int> && ObjectValue is IList<int>)
			{
				return (compareValue as IList<int>).SequenceEqual(ObjectValue as IList<int>);
			}
			// Otherwise the argument's own Equals is used; a null argument matches only when
			// ObjectValue is also null.
			return compareValue != null ? compareValue.Equals(this.ObjectValue) : compareValue == ObjectValue;
		}
	}
}
