/*
 * Converts classic templates into Spire layouts. Every node it makes is typed Layout, so the base
 * version step adds its page model to LayoutPageModels for later pages to link to. It also records
 * on the page which page type the layout serves, read from the template's PageType field. That
 * type is run through the page converter registered for it, so the stored name matches the node
 * types given to real pages.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using System;
using System.Linq;

namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Pages
{
    using global::Jalnotec.Common.Dependencies;

    [DependencyName("TemplatePage")]
    public class TemplatePageConverter : GenericPageConverter
    {
        public TemplatePageConverter(IUnitOfWorkFactory unitOfWorkFactory, IRetrievalService retrievalService) : base(unitOfWorkFactory, retrievalService)
        {
        }

        public override string GetNodeType(PageConvertParameter parameter, Node spireNode)
        {
            return "Layout";
        }

        protected override void PopulatePageFields(PageConvertParameter parameter, Node spireNode, Page spirePage)
        {
            base.PopulatePageFields(parameter, spireNode, spirePage);

            ContentItemField itemField = parameter.AllContentItemFields.FirstOrDefault(
                o => o.ContentKey == parameter.ClassicNode.ContentKey && o.FieldName == "PageType");

            if (itemField != null)
            {
                // Only the text after the last dot is kept, so "A.B.ProductDetailPage" becomes
                // ProductDetailPage.
                string pageType = itemField.StringValue.Split('.').Last();
                IPageConverter converter;

                try
                {
                    converter = this.GetPageConverter(pageType);
                }
                catch (Exception)
                {
                    converter = this.GetPageConverter("Generic");
                }

                // Only Class is set, which is all the generic GetNodeType reads. With the generic
                // table, ProductDetailPage yields ProductDetailsPage.
                PageConvertParameter pageConvertParameter = new PageConvertParameter
                {
                    ContentItem = new ContentItem
                    {
                        Class = pageType,
                    }
                };

                // When no PageType field exists, AllowedForPageType is left unset.
                spirePage.AllowedForPageType = converter.GetNodeType(pageConvertParameter, spireNode);
            }
        }
    }
}
