/*
 * Holds one field value of a content item in typed slots (string, date, decimal, int, bool,
 * object), along with publishing, persona and language metadata. SetValue clears every slot and
 * then fills the one that matches the value's runtime type. GetValue reads the first filled slot
 * and converts it to the requested type. IsValueEqual compares an incoming value with whichever
 * slot is filled. The slot order in the readers only matters when several slots are set directly
 * rather than through SetValue.
 */
namespace Jalnotec.WebFramework.Content
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Common.Helpers;
    using Jalnotec.Data.Entities;

    public class ContentItemFieldModel
    {
        public virtual Guid Id { get; set; }

        public virtual int ContentKey { get; set; }

        public virtual DateTimeOffset? PublishOn { get; set; }

        public virtual DateTimeOffset? ApprovedOn { get; set; }

        public virtual DateTimeOffset? SubmittedForApprovalOn { get; set; }

        public virtual Guid? CreatedById { get; set; }

        public virtual Guid? ApprovedById { get; set; }

        public virtual string PersonaName { get; set; } = string.Empty;

        public virtual Guid? PersonaId { get; set; }

        public virtual bool IsRetracted { get; set; }

        public virtual string LanguageDescription { get; set; } = string.Empty;

        public virtual string FieldName { get; set; } = string.Empty;

        public virtual string StringValue { get; set; }

        public virtual DateTimeOffset? DateTimeValue { get; set; }

        public virtual decimal? DecimalValue { get; set; }

        public virtual int? IntValue { get; set; }

        public virtual bool? BooleanValue { get; set; }

        public virtual object ObjectValue { get; set; }

        public virtual string DeviceType { get; set; } = string.Empty;

        public virtual FieldType FieldType { get; set; }

        public virtual bool IsSharedField { get; set; }

        public virtual Guid? LanguageId { get; set; }

        public virtual bool HasValue()
        {
            // Any filled slot counts, so an empty string makes this true.
            return this.DateTimeValue.HasValue || this.DecimalValue.HasValue || this.IntValue.HasValue || this.StringValue != null
                   || this.BooleanValue.HasValue || this.ObjectValue != null;
        }

        public virtual T GetValue<T>(T defaultValue = default(T))
        {
            // Slots are read in the order string, date, bool, decimal, int, object; for example,
            // StringValue "5" together with IntValue 7 returns "5".
            object value = this.StringValue ?? (this.DateTimeValue.HasValue ? (object)this.DateTimeValue : this.BooleanValue.HasValue ? (object)this.BooleanValue : this.DecimalValue.HasValue ? (object)this.DecimalValue : (this.IntValue.HasValue ? (object)this.IntValue : this.ObjectValue ?? null));

            // The test is on ObjectValue, but the value cloned is whichever slot was chosen above.
            if (this.ObjectValue != null)
            {
                value = value.Clone();
            }

            if (value == null)
            {
                return defaultValue;
            }

            Type type = typeof(T);
            // Enums are parsed from the value's text form, so a stored "Red" read as an enum with
            // a Red member gives that member; a name the enum lacks makes Enum.Parse throw.
            if (type.IsEnum)
            {
                return (T)Enum.Parse(type, value.ToString());
            }

            // For a target such as int? the underlying int is used, because Convert.ChangeType
            // cannot target Nullable<>; the boxed int then casts to int?.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                type = Nullable.GetUnderlyingType(type);
            }

            // Convertible values are converted to the target, for example IntValue 5 read as
            // string gives "5", and decimal 2.5 read as int gives 2 under Convert's
            // round-half-to-even.
            if (value is IConvertible)
            {
                return (T)Convert.ChangeType(value, type);
            }

            // Non-convertible values such as lists are cast directly, which throws
            // InvalidCastException when the stored type differs from T.
            return (T)value;
        }

        public virtual void SetValue(object value)
        {
            // Every slot is cleared first, so only the matching slot below holds a value; null
            // falls to the object branch and leaves every slot empty.
            this.BooleanValue = null;
            this.IntValue = null;
            this.DecimalValue = null;
            this.DateTimeValue = null;
            this.StringValue = null;
            this.ObjectValue = null;

            // The checks run in order, so bool is caught before the numeric tests, and an enum is
            // stored as its name in the string slot.
            if (value is bool)
            {
                this.BooleanValue = (bool)value;
            }
            else if (value is string || value is Enum)
            {
                this.StringValue = value.ToString();
            }
            else if (ObjectHelper.IsIntegerType(value))
            {
                // Integers go through their text form, so a value outside int's range makes
                // int.Parse throw OverflowException.
                this.IntValue = value == null ? (int?)null : int.Parse(value.ToString());
            }
            else if (ObjectHelper.IsNumericType(value))
            {
                this.DecimalValue = value == null ? (decimal?)null : decimal.Parse(value.ToString());
            }
            else if (value is DateTimeOffset)
            {
                // Only DateTimeOffset lands here; any other type not matched above is kept as-is
                // in the object slot.
                this.DateTimeValue = (DateTimeOffset)value;
            }
            else
            {
                this.ObjectValue = value;
            }
        }

        public virtual bool IsValueEqual<T>(T value)
        {
            // The incoming value is converted with as to the type of the first filled slot, so a
            // mismatched type becomes null and compares unequal; for example, IntValue 5 compared
            // with 5L gives false.
            if (this.StringValue != null)
            {
                return this.IsValueEqual(value as string);
            }

            if (this.DateTimeValue.HasValue)
            {
                return this.IsValueEqual(value as DateTimeOffset?);
            }

            if (this.BooleanValue.HasValue)
            {
                return this.IsValueEqual(value as bool?);
            }

            if (this.DecimalValue.HasValue)
            {
                return this.IsValueEqual(value as decimal?);
            }

            if (this.IntValue.HasValue)
            {
                return this.IsValueEqual(value as int?);
            }

            // This is reached when no typed slot is filled, including when every slot is empty.
            return this.IsValueEqual((object)value);
        }

        protected virtual bool IsValueEqual(bool? compareValue)
        {
            // Comparing HasValue as well keeps a null value from equalling false.
            return compareValue.GetValueOrDefault() == this.BooleanValue.GetValueOrDefault() && compareValue.HasValue == this.BooleanValue.HasValue;
        }

        protected virtual bool IsValueEqual(int? compareValue)
        {
            return compareValue.GetValueOrDefault() == this.IntValue.GetValueOrDefault() && compareValue.HasValue == this.IntValue.HasValue;
        }

        protected virtual bool IsValueEqual(decimal? compareValue)
        {
            return compareValue.GetValueOrDefault() == this.DecimalValue.GetValueOrDefault() && compareValue.HasValue == this.DecimalValue.HasValue;
        }

        protected virtual bool IsValueEqual(DateTimeOffset? compareValue)
        {
            if (compareValue.HasValue != this.DateTimeValue.HasValue)
            {
                return false;
            }

            if (!compareValue.HasValue)
            {
                return true;
            }

            return compareValue.GetValueOrDefault() == this.DateTimeValue.GetValueOrDefault();
        }

        protected virtual bool IsValueEqual(string compareValue)
        {
            return compareValue == this.StringValue;
        }

        protected virtual bool IsValueEqual(object compareValue)
        {
            if (compareValue != null)
            {
                // String and int lists are compared element by element in order; any other object
                // uses its own Equals.
                if (compareValue is IList<string> && this.ObjectValue is IList<string>)
                {
                    return (compareValue as IList<string>).SequenceEqual(this.ObjectValue as IList<string>);
                }

                if (compareValue is IList<int> && this.ObjectValue is IList<int>)
                {
                    return (compareValue as IList<int>).SequenceEqual(this.ObjectValue as IList<int>);
                }

                return compareValue.Equals(this.ObjectValue);
            }

            // A null argument is equal only when ObjectValue is also null.
            return compareValue == this.ObjectValue;
        }
    }
}
