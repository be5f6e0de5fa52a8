/*
 * Kinds of source for a mapped integration field's value, numbered zero to six.
 */
namespace Jalnotec.Integration.Enums
{
    public enum IntegrationFieldType
    {
        Field = 0,
        StaticValue = 1,
        SystemSetting = 2,
        Lookup = 3,
        ChildCollection = 4,
        Content = 5,
        FieldTranslation = 6
    }
}
