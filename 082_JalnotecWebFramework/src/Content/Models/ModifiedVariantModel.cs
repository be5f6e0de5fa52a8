/*
 * Content context model extended with a flag for submission for approval.
 */
namespace Jalnotec.WebFramework.Content.Models
{
    public class ModifiedVariantModel : ContentContextModel
    {
        public bool WasSubmittedForApproval { get; set; }
    }
}
