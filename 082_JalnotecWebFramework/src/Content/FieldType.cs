/*
 * Two-valued enum that classifies a field as General or Variant.
 */
namespace Jalnotec.WebFramework.Content
{
    public enum FieldType
    {
        General,
        Variant
    }
}
