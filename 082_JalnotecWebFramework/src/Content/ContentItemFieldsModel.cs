/*
 * Carries a content item model and display options to a view: a page class and whether shared and
 * non-shared fields are shown, with non-shared fields shown unless the caller passes false.
 */
using System.Web;

namespace Jalnotec.WebFramework.Content
{
    public class ContentItemFieldsModel
    {
        public ContentItemFieldsModel(ContentItemModel contentItemModel, string pageClass, bool showSharedFields, bool showNonSharedFields = true)
        {
            ContentItemModel = contentItemModel;
            PageClass = pageClass;
            ShowSharedFields = showSharedFields;
            ShowNonSharedFields = showNonSharedFields;
        }

        public ContentItemModel ContentItemModel { get; set; }

        public string PageClass { get; set; }

        public bool ShowSharedFields { get; set; }

        public bool ShowNonSharedFields { get; set; }
    }
}
