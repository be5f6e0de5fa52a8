/*
 * Distinguishes an entity model type from a property model type in form elements.
 */
namespace Jalnotec.Admin.FormBuilder.Elements
{
    public enum ModelType
    {
        EntityModelType,

        PropertyModelType
    }
}
