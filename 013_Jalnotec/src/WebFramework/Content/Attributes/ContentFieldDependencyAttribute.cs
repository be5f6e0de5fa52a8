/*
 * A repeatable property attribute recording that a field depends on another field, FieldName,
 * holding either a bool value or one of several string values. IsEqual gives the sense of the
 * comparison. FieldType tells readers which value to read: typeof(bool) means GetBoolValue, and
 * typeof(string) means GetStringValues.
 */
using System;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
  public class ContentFieldDependencyAttribute : Attribute
  {
    public ContentFieldDependencyAttribute(string fieldName, bool fieldValue, bool isEqual = true)
    {
      FieldType = typeof(bool);
      FieldName = fieldName;
      BoolFieldValue = fieldValue;
      IsEqual = isEqual;
    }

    public ContentFieldDependencyAttribute(string fieldName, string[] fieldValues, bool isEqual = true)
    {
      FieldType = typeof(string);
      FieldName = fieldName;
      StringFieldValues = fieldValues;
      IsEqual = isEqual;
    }

    public ContentFieldDependencyAttribute(string fieldName, string fieldValue, bool isEqual = true)
    {
      FieldType = typeof(string);
      FieldName = fieldName;
      // A single string is wrapped into a one-element array. Callers therefore read string
      // dependencies the same way whichever constructor was used.
      StringFieldValues = new string[1] { fieldValue };
      IsEqual = isEqual;
    }

    public Type GetFieldType() => FieldType;

    public bool GetBoolValue() => BoolFieldValue;

    public string[] GetStringValues() => StringFieldValues;

    public Type FieldType { get; }

    public string FieldName { get; }

    private bool BoolFieldValue { get; }

    private string[] StringFieldValues { get; }

    public bool IsEqual { get; }
  }
}
