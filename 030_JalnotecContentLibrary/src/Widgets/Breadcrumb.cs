/*
 * Breadcrumb widget whose view model is kept per request and filled by `BreadcrumbPreparer`.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    public class Breadcrumb : ContentWidget
    {
        public virtual BreadcrumbDrop Drop
        {
            get { return this.GetPerRequestValue<BreadcrumbDrop>(); }
            set { this.SetPerRequestValue(nameof(Drop), value); }
        }
    }
}
