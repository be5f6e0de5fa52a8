/*
 * Distinguishes a plain form from a wizard in the form builder.
 */
namespace Jalnotec.Admin.FormBuilder
{
    public enum FormType
    {
        Form,

        Wizard
    }
}
