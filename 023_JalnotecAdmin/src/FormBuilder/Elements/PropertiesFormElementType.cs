/*
 * Distinguishes control-type entries from data-validator entries among property form elements.
 */
namespace Jalnotec.Admin.FormBuilder.Elements
{
    public enum PropertiesFormElementType
    {
        ControlType,

        DataValidator
    }
}
