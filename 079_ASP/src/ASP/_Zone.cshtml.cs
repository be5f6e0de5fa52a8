namespace ASP
{
	using System;
	using System.Linq;
	using System.Web;
	using System.Web.Helpers;
	using System.Web.Mvc;
	using System.Web.Mvc.Ajax;
	using System.Web.UI;
	using Jalnotec.Admin.Extensions;
	using Jalnotec.Admin.Services;
	using Jalnotec.Common;
	using Jalnotec.Common.Dependencies;
	using Jalnotec.Common.Extensions;
	using Jalnotec.Common.Helpers;
	using Jalnotec.Common.Providers;
	using Jalnotec.ContentAdmin;
	using Jalnotec.Core.EntityJoins;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.Localization;
	using Jalnotec.Core.Interfaces.Plugins.Caching;
	using Jalnotec.Core.Plugins.ContentProvider;
	using Jalnotec.Core.Providers;
	using Jalnotec.Core.SystemSetting.Groups.ContentManagement;
	using Jalnotec.Data.Entities;
	using Jalnotec.Data.Entities.Dtos;
	using Jalnotec.WebFramework.Content;
	using Jalnotec.WebFramework.Content.Interfaces;
	using Jalnotec.WebFramework.Content.Services.Interfaces;
	using Jalnotec.WebFramework.Extensions;
	using Jalnotec.WebFramework.Mvc;
	
	#line 5 "..\..\Views\Shared\_Zone.cshtml"
	
	#line default
	#line hidden
	using Jalnotec.Core.Plugins.Content;
	using System.Web.Routing;
	using System.Web.Security;
	using System.Web.WebPages;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
	[System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Zone.cshtml")]
	public class _Views_Shared__Zone_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.Mvc.ZoneViewModel>
	{
        private bool IsMismatch(AbstractWidget abstractWidget, Language language, Persona persona, string deviceType)
        {
            return ((ContentItemModel)abstractWidget).CurrentContentItemFields.Values.Any(o => IsMismatch(o, language, persona, deviceType));
        }

        private bool IsMismatch(ContentItemFieldModel contentItemFieldModel, Language language, Persona persona, string deviceType)
        {
            if (contentItemFieldModel.FieldType == FieldType.General)
            {
                return false;
            }

            if (contentItemFieldModel.LanguageId != language.Id)
            {
                return true;
            }

            if (language.HasPersonaSpecificContent && persona.Id != contentItemFieldModel.PersonaId)
            {
                return true;
            }

            if (language.HasDeviceSpecificContent && !deviceType.EqualsIgnoreCase(contentItemFieldModel.DeviceType))
            {
                return true;
            }

            return false;
        }

        public HelperResult RenderWidget(AbstractWidget widget)
        {
            return new HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, @"    ");

WriteLiteralTo(__razor_helper_writer, "\r\n");

#line 86 "..\..\Views\Shared\_Zone.cshtml"
            		        string html = DependencyLocator.Current.GetInstance<IContentItemTemplateRenderer>().RenderTemplate(widget);

                            if (!Model.SurroundWith.IsBlank())
                            {
                                html = $"<{Model.SurroundWith}>{html}</{Model.SurroundWith}>";
                            }
                            
#line default
#line hidden

	

WriteLiteralTo(__razor_helper_writer, "\r\n\r\n");

WriteLiteralTo(__razor_helper_writer, "        ");

WriteTo(__razor_helper_writer, Html.Raw(html));

WriteLiteralTo(__razor_helper_writer, "\r\n    ");

WriteLiteralTo(__razor_helper_writer, "\r\n");
});
        }
		public _Views_Shared__Zone_cshtml()
		{
		}
		public override void Execute()
		{
WriteLiteral("\r\n");

#line 7 "..\..\Views\Shared\_Zone.cshtml"
  
    var editMode = ContentMode == ContentMode.Editing && CurrentPageContentKey == Model.ContentItemModel.PageContentKey && Model.ContentItemModel.LinkedToContentKey == null;
    var widgets = Content.GetWidgets(Model.ContentItemModel.LinkedToContentKey ?? Model.ContentItemModel.ContentKey, Model.Zone);

    var perRequestCacheManager = DependencyLocator.Current.GetInstance<IPerRequestCacheManager>();

    foreach (var widget in widgets)
    {
        perRequestCacheManager.Add($"ContentItemModel_{((ContentItemModel)widget).Id}", widget);
    }
    

#line default
#line hidden

WriteLiteral("\r\n");

WriteLiteral("\r\n");

#line 23 "..\..\Views\Shared\_Zone.cshtml"
if (editMode) {

#line default
#line hidden

#line 24 "..\..\Views\Shared\_Zone.cshtml"
     
                    var language = ContentContextProvider.CurrentLanguage;
                    var persona = ContentContextProvider.CurrentPersona;
                    var deviceType = ContentContextProvider.CurrentDeviceType.ToString();
                

#line default
#line hidden

WriteLiteral("    <div");

WriteLiteral(" class=\"cms-zone clearfix cms-editMode\"");

WriteLiteral(" data-zone=\"");

#line 30 "..\..\Views\Shared\_Zone.cshtml"
                                               Write(Model.Zone);

#line default
#line hidden

WriteLiteral("\"");

WriteLiteral(" data-contentitemid=\"");

#line 30 "..\..\Views\Shared\_Zone.cshtml"
                                                                           Write(Model.ContentItemModel.Id);

#line default
#line hidden

WriteLiteral("\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" class=\"cms-zoneName\"");

WriteLiteral(">\r\n");

#line 32 "..\..\Views\Shared\_Zone.cshtml"
            
#line default
#line hidden

#line 32 "..\..\Views\Shared\_Zone.cshtml"
        
                if (editMode)
                {
                    var returnUrl = HttpUtility.UrlEncode(Request.ActualUrl().PathAndQuery);
                    var href = $"/ContentAdmin/ContentItems/Add?ParentKey={Model.ContentItemModel.ContentKey.ToString()}&returnUrl={returnUrl}&zone={Model.Zone}";

#line default
#line hidden

WriteLiteral("                <a");

WriteLiteral(" class=\"cms-addItem cms-loadSlidePanel\"");

WriteAttribute("href", Tuple.Create(" href=\"", 2708), Tuple.Create("\"", 2719), 
#line 37 "..\..\Views\Shared\_Zone.cshtml"
      Tuple.Create(Tuple.Create("", 2715), Tuple.Create<System.Object, System.Int32>(href
#line default
#line hidden
, 2715), false)
);

WriteLiteral(">Add Item</a>\r\n");

#line 38 "..\..\Views\Shared\_Zone.cshtml"
                }
            
#line default
#line hidden

WriteLiteral("            <em");

WriteAttribute("title", Tuple.Create(" title=\"", 2765), Tuple.Create("\"", 2839), 
#line 39 "..\..\Views\Shared\_Zone.cshtml"
          Tuple.Create(Tuple.Create("", 2773), Tuple.Create<System.Object, System.Int32>(Model.Label.IsBlank() ? @Model.Zone : Model.Label
#line default
#line hidden
, 2773), false)
);

WriteLiteral(">");

#line 39 "..\..\Views\Shared\_Zone.cshtml"
                                                                         Write(Model.Label.IsBlank() ? @Model.Zone : Model.Label);

#line default
#line hidden

WriteLiteral("</em>\r\n        </span>\r\n\r\n");

#line 42 "..\..\Views\Shared\_Zone.cshtml"
         
            foreach (var item in widgets)
            {
                var isMismatch = IsMismatch(item, language, persona, deviceType);
            

#line default
#line hidden

WriteLiteral("            <div");

WriteAttribute("class", Tuple.Create(" class=\"", 3117), Tuple.Create("\"", 3392), 
#line 45 "..\..\Views\Shared\_Zone.cshtml"
              Tuple.Create(Tuple.Create("", 3125), Tuple.Create("cms-contentItem", 3125), true)
            
#line 46 "..\..\Views\Shared\_Zone.cshtml"
                         , Tuple.Create(Tuple.Create(" ", 3140), Tuple.Create("clearfix", 3141), true)
                         , Tuple.Create(Tuple.Create("\r\n                 ", 3149), Tuple.Create<System.Object, System.Int32>(((ContentItemModel)item).IsTemplate || (((ContentItemModel)item).PublishOn.HasValue && !((ContentItemModel)item).CurrentContentItemFields.Values.Any(o => o.PublishOn is null)) ? "" : "cms-unpublished"
#line default
#line hidden
, 3168), false)
, Tuple.Create(Tuple.Create("\r\n                 ", 3325), Tuple.Create<System.Object, System.Int32>(isMismatch ? "cms-mismatch" : ""
#line 47 "..\..\Views\Shared\_Zone.cshtml"
                                                 , 3344), false)
            , Tuple.Create(Tuple.Create(" ", 3379), Tuple.Create("cms-editMode", 3380), true)
);

WriteLiteral("\r\n                 data-sortorder=\"");

#line 48 "..\..\Views\Shared\_Zone.cshtml"
                                         Write(((ContentItemModel)item).SortOrder);

#line default
#line hidden

WriteLiteral("\"");

WriteLiteral("\r\n                 data-contentitemid=\"");

#line 49 "..\..\Views\Shared\_Zone.cshtml"
                                             Write(((ContentItemModel)item).Id);

#line default
#line hidden

WriteLiteral("\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"cms-contentItemInfo\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" class=\"cms-displayInfo icon\"");

WriteLiteral(">d</a>\r\n                    <div");

WriteLiteral(" class=\"cms-infoPop\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"cms-closeInfo icon\"");

WriteLiteral(">c</a>\r\n                        <div");

WriteLiteral(" class=\"info-col-1\"");

WriteLiteral(">\r\n                            <strong>Widget Type</strong>\r\n                            <p>");

#line 56 "..\..\Views\Shared\_Zone.cshtml"
                           Write(item.GetType().Name);

#line default
#line hidden

WriteLiteral("</p>\r\n                            <strong>Content Key</strong>\r\n                            <p>");

#line 58 "..\..\Views\Shared\_Zone.cshtml"
                           Write(((ContentItemModel)item).ContentKey);

#line default
#line hidden

WriteLiteral("</p>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"info-col-2\"");

WriteLiteral(">\r\n                            <strong>Contexts Displayed</strong>\r\n");

WriteLiteral("\r\n");

#line 61 "..\..\Views\Shared\_Zone.cshtml"
                            
                                var fields = ((ContentItemModel)item).CurrentContentItemFields.Values.Where(o => o.FieldType == FieldType.Contextual).Select(o => new
                                {
                                    o.LanguageDescription,
                                    o.DeviceType,
                                    o.PersonaName
                                });

                                foreach (var field in fields.Distinct())
                                {
                                

#line default
#line hidden

WriteLiteral("                                <p>");

#line 71 "..\..\Views\Shared\_Zone.cshtml"
                              Write(field.LanguageDescription);

#line default
#line hidden

WriteLiteral(" ");

#line 71 "..\..\Views\Shared\_Zone.cshtml"
                                                             Write(field.PersonaName);

#line default
#line hidden

WriteLiteral(" ");

#line 71 "..\..\Views\Shared\_Zone.cshtml"
                                                                                 Write(field.DeviceType);

#line default
#line hidden

WriteLiteral("</p>\r\n");

#line 72 "..\..\Views\Shared\_Zone.cshtml"
                                }
                            

#line default
#line hidden

WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n");

#line 75 "..\..\Views\Shared\_Zone.cshtml"
                        
                    if (editMode)
                    {
                        var href = $"/ContentAdmin/ContentItems/Edit?key={((ContentItemModel)item).ContentKey}&returnUrl={HttpUtility.UrlEncode(Request.ActualUrl().PathAndQuery)}";

#line default
#line hidden

WriteLiteral("                        <a");

WriteAttribute("id", Tuple.Create(" id=\"", 5122), Tuple.Create("\"", 5167), 
#line 78 "..\..\Views\Shared\_Zone.cshtml"
    Tuple.Create(Tuple.Create("", 5127), Tuple.Create("tst_deleteWidget_", 5127), true)
    , Tuple.Create(Tuple.Create("", 5144), Tuple.Create<System.Object, System.Int32>(((ContentItemModel)item).ContentKey
#line default
#line hidden
, 5144), false)
);

WriteLiteral(" class=\"cms-deleteItem cms-loadShellModal\"");

WriteAttribute("href", Tuple.Create(" href=\"", 5210), Tuple.Create("\"", 5285), 
#line 78 "..\..\Views\Shared\_Zone.cshtml"
                                                                                                                                                                               Tuple.Create(Tuple.Create("", 5217), Tuple.Create("/ContentAdmin/ContentItems/Delete?contentKey=", 5217), true)
                               , Tuple.Create(Tuple.Create("", 5262), Tuple.Create<System.Object, System.Int32>(((ContentItemModel)item).ContentKey
#line default
#line hidden
, 5262), false)
);

WriteLiteral(">X</a>\r\n");

#line 79 "..\..\Views\Shared\_Zone.cshtml"
                        

#line default
#line hidden

WriteLiteral("                        <a");

WriteAttribute("id", Tuple.Create(" id=\"", 5320), Tuple.Create("\"", 5363), 
#line 80 "..\..\Views\Shared\_Zone.cshtml"
      Tuple.Create(Tuple.Create("", 5325), Tuple.Create("tst_editWidget_", 5325), true)
      , Tuple.Create(Tuple.Create("", 5340), Tuple.Create<System.Object, System.Int32>(((ContentItemModel)item).ContentKey
#line default
#line hidden
, 5340), false)
);

WriteLiteral(" class=\"tst_cms-editItem cms-editItem cms-loadSlidePanel\"");

WriteAttribute("href", Tuple.Create(" href=\"", 5421), Tuple.Create("\"", 5432), 
#line 80 "..\..\Views\Shared\_Zone.cshtml"
                                                                                                                                                       Tuple.Create(Tuple.Create("", 5428), Tuple.Create<System.Object, System.Int32>(href
#line default
#line hidden
, 5428), false)
);

WriteLiteral(">Edit</a>\r\n");

#line 81 "..\..\Views\Shared\_Zone.cshtml"
                        

#line default
#line hidden

WriteLiteral("                        <a");

WriteLiteral(" class=\"cms-moveHandle\"");

WriteLiteral(">Move</a>\r\n");

#line 82 "..\..\Views\Shared\_Zone.cshtml"
                    }
                

#line default
#line hidden

WriteLiteral("                    <em");

WriteAttribute("title", Tuple.Create(" title=\"", 5550), Tuple.Create("\"", 5582), 
#line 83 "..\..\Views\Shared\_Zone.cshtml"
        Tuple.Create(Tuple.Create("", 5558), Tuple.Create<System.Object, System.Int32>(((ContentItemModel)item).DisplayName()
#line default
#line hidden
, 5558), false)
);

WriteLiteral(">");

#line 83 "..\..\Views\Shared\_Zone.cshtml"
                                                               Write(((ContentItemModel)item).DisplayName());

#line default
#line hidden

WriteLiteral("</em>\r\n");

#line 84 "..\..\Views\Shared\_Zone.cshtml"
                    
                    if (isMismatch)
                    {

#line default
#line hidden

WriteLiteral("                        <a");

WriteLiteral(" class=\"cms-mismatchIcon\"");

WriteLiteral(">&#61546;</a>\r\n");

#line 87 "..\..\Views\Shared\_Zone.cshtml"
                        

#line default
#line hidden

WriteLiteral("                        <div");

WriteLiteral(" class=\"cms-mismatchPop\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" class=\"cms-closeMismatch icon\"");

WriteLiteral(">c</a>\r\n                            <span>Showing fallback content because not all " +
"fields for this widget have been defined for your currently selected context" +
".</span>\r\n                        </div>\r\n");

#line 92 "..\..\Views\Shared\_Zone.cshtml"
                    }
                    

#line default
#line hidden

WriteLiteral("                </span>\r\n");

#line 94 "..\..\Views\Shared\_Zone.cshtml"
                
                

#line default
#line hidden

WriteLiteral("                ");

#line 96 "..\..\Views\Shared\_Zone.cshtml"
Write(RenderWidget(item));

#line default
#line hidden

WriteLiteral("\r\n            </div>\r\n");

#line 98 "..\..\Views\Shared\_Zone.cshtml"
            }
            

#line default
#line hidden

WriteLiteral("    </div>\r\n");

#line 100 "..\..\Views\Shared\_Zone.cshtml"
}
else
{
    foreach (var item in widgets)
    {
        

#line default
#line hidden

#line 104 "..\..\Views\Shared\_Zone.cshtml"
   Write(RenderWidget(item));

#line default
#line hidden

#line 104 "..\..\Views\Shared\_Zone.cshtml"
                           ;
    }
}

#line default
#line hidden

WriteLiteral("\r\n");

		}
	}
}
#pragma warning restore 1591
