/*
 * The settings a data type validator can report; NotSet is the first member, so it is 0 and the
 * enum's default.
 */
namespace Jalnotec.Core.ApplicationDictionary.Internal
{
    public enum DataTypeValidationValueType
    {
        NotSet,
        MinLength,
        MaxLength,
        MinValue,
        MaxValue,
        DecimalPlaces
    }
}
