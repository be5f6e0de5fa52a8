#pragma warning disable 1591
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/_FieldWrapper.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields__FieldWrapper_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields__FieldWrapper_cshtml() {
        }
        public override void Execute() {
WriteLiteral("\r\n");

  
    var list = @Model.ContentFieldDependencyAttributes as IList<Jalnotec.WebFramework.Content.Attributes.ContentFieldDependencyAttribute>;

WriteLiteral("\r\n\r\n<div");

WriteAttribute("class", Tuple.Create(" class=\"", 182), Tuple.Create("\"", 259)
            
            #line 6 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
, Tuple.Create(Tuple.Create("", 190), Tuple.Create("fieldWrapper", 190), true)
, Tuple.Create(Tuple.Create(" ", 202), Tuple.Create("fieldWrapper-", 203), true)
            
            #line 6 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
, Tuple.Create(Tuple.Create("", 216), Tuple.Create<System.Object, System.Int32>(Model.ContentItemFieldModel.FieldName
            
            #line default
            #line hidden
, 216), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 260), Tuple.Create("\"", 321)
, Tuple.Create(Tuple.Create("", 265), Tuple.Create("FieldWrapper-", 265), true)
            
            #line 6 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
, Tuple.Create(Tuple.Create("", 278), Tuple.Create<System.Object, System.Int32>(Model.ContentItemFieldModel.FieldName
            
            #line default
            #line hidden
, 278), false)
);

WriteLiteral(" ");

            
            #line 6 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                                                                                                 Write(list.Any() ? $"data-dependent-fields={string.Join(",", list.Select(o => o.FieldName))}" : "");

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 7 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
	foreach (var dependency in list.Where(o => o.GetFieldType() == typeof(string)))
    {
        
            
            #line default
            #line hidden
WriteLiteral("        ");

WriteLiteral("data-dependent-field-");

            
            #line 9 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                            Write(dependency.FieldName);

            
            #line default
            #line hidden
WriteLiteral("-type=\"string\"");

WriteLiteral("\r\n");

WriteLiteral("        ");

WriteLiteral("data-dependent-field-");

            
            #line 10 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                            Write(dependency.FieldName);

            
            #line default
            #line hidden
WriteLiteral("-values=\"");

            
            #line 10 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                                                          Write(string.Join(",", dependency.GetStringValues()));

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("\r\n");

WriteLiteral("        ");

WriteLiteral("data-dependent-field-");

            
            #line 11 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                            Write(dependency.FieldName);

            
            #line default
            #line hidden
WriteLiteral("-condition=\"");

            
            #line 11 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                                                              Write(dependency.IsEqual ? "equals" : "notequals");

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("\r\n");

            
            #line 12 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 14 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
	foreach (var dependency in list.Where(o => o.GetFieldType() == typeof(bool)))
    {
        
            
            #line default
            #line hidden
WriteLiteral("        ");

WriteLiteral("data-dependent-field-");

            
            #line 16 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                            Write(dependency.FieldName);

            
            #line default
            #line hidden
WriteLiteral("-type=\"bool\"");

WriteLiteral("\r\n");

WriteLiteral("        ");

WriteLiteral("data-dependent-field-");

            
            #line 17 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                            Write(dependency.FieldName);

            
            #line default
            #line hidden
WriteLiteral("-value=\"");

            
            #line 17 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                                                   Write(dependency.GetBoolValue().ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("\r\n");

WriteLiteral("        ");

WriteLiteral("data-dependent-field-");

            
            #line 18 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                            Write(dependency.FieldName);

            
            #line default
            #line hidden
WriteLiteral("-condition=\"");

            
            #line 18 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                                                              Write(dependency.IsEqual ? "equals" : "notequals");

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("\r\n");

            
            #line 19 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral(">\r\n");

            
            #line 21 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
      
        if(@Model.ContentPageTypeDependencyText != string.Empty)
        {

            
            #line default
            #line hidden
            
            #line 23 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
             Write(Html.Raw("<div class=\"dependency-details\">" + Model.ContentPageTypeDependencyText + "</div>"));

            
            #line default
            #line hidden
            
            #line 23 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                                                                                                      
        }
        else
        {

            
            #line default
            #line hidden
            
            #line 26 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
             Write(PartialExtensions.Partial(Html, Model.Template, Model));

            
            #line default
            #line hidden
            
            #line 26 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_FieldWrapper.cshtml"
                                                      
        }
    

            
            #line default
            #line hidden
WriteLiteral("</div>");

        }
    }
}
#pragma warning restore 1591
