namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.WebPages;
    
    #line 1 "..\..\Views\Shared\_PageLayout.cshtml"
    using Jalnotec.ContentLibrary.Pages;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Shared\_PageLayout.cshtml"
    using Jalnotec.Common.Dependencies;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Shared\_PageLayout.cshtml"
    using Jalnotec.Core.WebApi.Interfaces;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Shared\_PageLayout.cshtml"
    using Jalnotec.WebFramework.Content;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Shared\_PageLayout.cshtml"
    using Jalnotec.WebFramework;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_PageLayout.cshtml")]
    public class _Views_Shared__PageLayout_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Views_Shared__PageLayout_cshtml()
        {
        }
        public override void Execute()
        {



WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n");

#line 6 "..\..\Views\Shared\_PageLayout.cshtml"
  
    Layout = null;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Views\Shared\_PageLayout.cshtml"
     var currentPage = (Model is AbstractPage) ? Model : Model.Page;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\Shared\_PageLayout.cshtml"
     if (Model is PageRenderingModel) { ViewBag.IsRootVariant = Model.IsRootVariant; }
    
    #line default
    #line hidden
    
    #line 9 "..\..\Views\Shared\_PageLayout.cshtml"
      
        TemplatePage templatePage = null;
        if (currentPage is TemplatePage)
        {
            templatePage = currentPage as TemplatePage;
            currentPage = CurrentPage;
        }

        if (currentPage == null)
        {
            throw new Exception("Unable to figure out what currentPage should be, the model was of type " + Model.ToString());
        }
    

WriteLiteral("\r\n\r\n");

#line 24 "..\..\Views\Shared\_PageLayout.cshtml"
 if (Request.IsAjaxRequest())
{
    
    #line default
    #line hidden
WriteLiteral("    <script>\r\n        $(\"body\").attr(\"data-contentKey\", \"");

#line 26 "..\..\Views\Shared\_PageLayout.cshtml"
        Write(currentPage.ContentKey);

    
    #line default
    #line hidden
WriteLiteral("\");\r\n        $(\"meta[name=keywords]\").attr(\"content\", \"");

#line 27 "..\..\Views\Shared\_PageLayout.cshtml"
                                Write(Html.Raw(HttpUtility.JavaScriptStringEncode(currentPage.MetaKeywords)));

    
    #line default
    #line hidden
WriteLiteral("\");\r\n        $(\"meta[name=description]\").attr(\"content\", \"");

#line 28 "..\..\Views\Shared\_PageLayout.cshtml"
                                    Write(Html.Raw(HttpUtility.JavaScriptStringEncode(currentPage.MetaDescription)));

    
    #line default
    #line hidden
WriteLiteral("\");\r\n        $(\"link[rel=canonical]\").attr(\"href\", \"");

#line 29 "..\..\Views\Shared\_PageLayout.cshtml"
                                  Write(currentPage.CanonicalUrl);

    
    #line default
    #line hidden
WriteLiteral("\");\r\n        var structuredPageData = \'");

#line 30 "..\..\Views\Shared\_PageLayout.cshtml"
                         Write(Html.Raw(HttpUtility.JavaScriptStringEncode(currentPage.StructuredPageData)));

    
    #line default
    #line hidden
WriteLiteral("\';\r\n        var jsonLdScript = document.querySelector(\'script[type=\"application/ld+json" +
"\"]\');\r\n        if (jsonLdScript) {\r\n            jsonLdScript.innerHTML = structuredPageD" +
"ata || \"\";\r\n        } else if (structuredPageData) {\r\n            jsonLdScript = doc" +
"ument.createElement(\"script\");\r\n            jsonLdScript.setAttribute(\"type\", \"a" +
"pplication/ld+json\");\r\n            jsonLdScript.innerHTML = structuredPageData;\r" +
"\n            document.head.appendChild(jsonLdScript);\r\n        }\r\n    </script>\r\n");

#line 40 "..\..\Views\Shared\_PageLayout.cshtml"

    
    #line default
    #line hidden
    
    #line 41 "..\..\Views\Shared\_PageLayout.cshtml"
     if (currentPage.AlternateLanguageUrls != null && currentPage.AlternateLanguageUrls.Count > 0)
    {
        foreach (var alternateLanguageUrl in currentPage.AlternateLanguageUrls)
        {

    
    #line default
    #line hidden
WriteLiteral("            <script>$(\"link[rel=alternate][hreflang=\'");

#line 44 "..\..\Views\Shared\_PageLayout.cshtml"
                                                    Write(alternateLanguageUrl.Key);

    
    #line default
    #line hidden
WriteLiteral("\']\").attr(\"href\", \"");

#line 44 "..\..\Views\Shared\_PageLayout.cshtml"
                                                                                  Write(alternateLanguageUrl.Value);

    
    #line default
    #line hidden
WriteLiteral("\");</script>\r\n");

#line 45 "..\..\Views\Shared\_PageLayout.cshtml"
        }
    }
}

    
    #line default
    #line hidden
WriteLiteral("\r\n<script>\r\n");

#line 48 "..\..\Views\Shared\_PageLayout.cshtml"

var pageTitle = Jalnotec.WebFramework.Extensions.HtmlHelperExtensions.PageTitle(Html, currentPage).ToString();
var openGraphTitle = string.IsNullOrWhiteSpace(currentPage.OpenGraphTitle) ? pageTitle : currentPage.OpenGraphTitle;

var urlHelper = DependencyLocator.Current.GetInstance<IUrlHelper>();
var openGraphUrl = urlHelper.PrepareUrl(string.IsNullOrWhiteSpace(currentPage.OpenGraphUrl) ? string.Empty : currentPage.OpenGraphUrl);

var linkValue = urlHelper.PrepareUrl(currentPage.OpenGraphImage, false).Replace(@"\", @"/");

var validCanonicalUrl = false;
if (Uri.TryCreate(openGraphUrl, UriKind.Absolute, out Uri canonicalUrl))
{
    validCanonicalUrl = canonicalUrl.Scheme == System.Uri.UriSchemeHttp || canonicalUrl.Scheme == System.Uri.UriSchemeHttps;
}

var validOpenGraphImageUrl = false;
if (Uri.TryCreate(linkValue, UriKind.Absolute, out Uri openGraphImageUri))
{
    validOpenGraphImageUrl = openGraphImageUri.Scheme == System.Uri.UriSchemeHttp || openGraphImageUri.Scheme == System.Uri.UriSchemeHttps;
}

    
    #line default
    #line hidden
WriteLiteral("\r\n\r\n    document.title = \"");

#line 75 "..\..\Views\Shared\_PageLayout.cshtml"
               Write(Html.Raw(HttpUtility.JavaScriptStringEncode(pageTitle)));

    
    #line default
    #line hidden
WriteLiteral("\".replace(/\\s/g, \"\\u00A0\");\r\n\r\n    document.getElementById(\"ogTitle\").setAttribu" +
"te(\"content\", \"");

#line 77 "..\..\Views\Shared\_PageLayout.cshtml"
                                                     Write(Html.Raw(HttpUtility.JavaScriptStringEncode(openGraphTitle)));

    
    #line default
    #line hidden
WriteLiteral("\");\r\n\r\n    if (\"");

#line 79 "..\..\Views\Shared\_PageLayout.cshtml"
      Write(linkValue);

    
    #line default
    #line hidden
WriteLiteral("\" === \"\") {\r\n        document.getElementById(\"ogImage\").setAttribute(\"conten" +
"t\", \"\");\r\n    } else if (");

#line 81 "..\..\Views\Shared\_PageLayout.cshtml"
          Write(validOpenGraphImageUrl.ToString().ToLower());

    
    #line default
    #line hidden
WriteLiteral(@") {
        document.getElementById(""ogImage"").setAttribute(""content"", """);

#line 82 "..\..\Views\Shared\_PageLayout.cshtml"
                                                                    Write(linkValue);

    
    #line default
    #line hidden
WriteLiteral("\");\r\n    } else {\r\n        document.getElementById(\"ogImage\").setAttribute(\"c" +
"ontent\", window.location.protocol.toLowerCase() + \"//\" + window.location.host" +
".toLowerCase() + \"");

#line 84 "..\..\Views\Shared\_PageLayout.cshtml"
                                                                                                  Write(linkValue);

    
    #line default
    #line hidden
WriteLiteral("\");\r\n    }\r\n\r\n    if (\"");

#line 88 "..\..\Views\Shared\_PageLayout.cshtml"
      Write(openGraphUrl);

    
    #line default
    #line hidden
WriteLiteral("\" === \"\") {\r\n        document.getElementById(\"ogUrl\").setAttribute(\"content\"" +
", \"");

#line 89 "..\..\Views\Shared\_PageLayout.cshtml"
                                                  Write(currentPage.CanonicalUrl);

    
    #line default
    #line hidden
WriteLiteral("\");\r\n    } else if (");

#line 90 "..\..\Views\Shared\_PageLayout.cshtml"
          Write(validCanonicalUrl.ToString().ToLower());

    
    #line default
    #line hidden
WriteLiteral(") {\r\n        document.getElementById(\"ogUrl\").setAttribute(\"content\", \"");

#line 91 "..\..\Views\Shared\_PageLayout.cshtml"
                                                          Write(openGraphUrl);

    
    #line default
    #line hidden
WriteLiteral("\");\r\n    } else {\r\n        document.getElementById(\"ogUrl\").setAttribute(\"cont" +
"ent\", window.location.protocol.toLowerCase() + \"//\" + window.location.host.to" +
"LowerCase() + \"");

#line 93 "..\..\Views\Shared\_PageLayout.cshtml"
                                                                                              Write(openGraphUrl);

    
    #line default
    #line hidden
WriteLiteral("\");\r\n    }\r\n</script>\r\n\r\n<span");

WriteAttribute("id", Tuple.Create(" id=\"", 4789), Tuple.Create("\"", 4830)
, Tuple.Create(Tuple.Create("", 4794), Tuple.Create("tst_page_", 4794), true)
,

#line 95 "..\..\Views\Shared\_PageLayout.cshtml"
           Tuple.Create(Tuple.Create("", 4803), Tuple.Create<System.Object, System.Int32>(currentPage.GetType().Name
, 4803), false)
);

WriteLiteral("></span>\r\n\r\n");

#line 97 "..\..\Views\Shared\_PageLayout.cshtml"
 if (templatePage != null)
{
    
    #line default
    #line hidden
    
    #line 99 "..\..\Views\Shared\_PageLayout.cshtml"
Write(Html.Raw(templatePage.Css));

    
    #line default
    #line hidden
    
    #line 99 "..\..\Views\Shared\_PageLayout.cshtml"
                               
}

    
    #line default
    #line hidden
    
    #line 100 "..\..\Views\Shared\_PageLayout.cshtml"
 if (currentPage is ContentPage)
{
    
    #line default
    #line hidden
    
    #line 102 "..\..\Views\Shared\_PageLayout.cshtml"
Write(Html.Raw((currentPage as ContentPage).Css));

    
    #line default
    #line hidden
    
    #line 102 "..\..\Views\Shared\_PageLayout.cshtml"
                                             
}

    
    #line default
    #line hidden
WriteLiteral("\r\n<div");

WriteLiteral(" class=\"cms-currentPage\">\r\n");

WriteLiteral("    ");

    
    #line default
    #line hidden
    
    #line 108 "..\..\Views\Shared\_PageLayout.cshtml"
Write(RenderBody());

    
    #line default
    #line hidden
WriteLiteral("\r\n</div>\r\n\r\n");

#line 111 "..\..\Views\Shared\_PageLayout.cshtml"
 if (templatePage != null)
{
    
    #line default
    #line hidden
    
    #line 113 "..\..\Views\Shared\_PageLayout.cshtml"
Write(Html.Raw(templatePage.JavaScript));

    
    #line default
    #line hidden
    
    #line 113 "..\..\Views\Shared\_PageLayout.cshtml"
                                       
}

    
    #line default
    #line hidden
    
    #line 114 "..\..\Views\Shared\_PageLayout.cshtml"
 if (currentPage is ContentPage)
{
    
    #line default
    #line hidden
    
    #line 116 "..\..\Views\Shared\_PageLayout.cshtml"
Write(Html.Raw((currentPage as ContentPage).JavaScript));

    
    #line default
    #line hidden
    
    #line 116 "..\..\Views\Shared\_PageLayout.cshtml"
                                                    
}

    
    #line default
    #line hidden
WriteLiteral("\r\n");

#line 118 "..\..\Views\Shared\_PageLayout.cshtml"
 if (currentPage is AbstractPage)
{
    
    #line default
    #line hidden
    
    #line 120 "..\..\Views\Shared\_PageLayout.cshtml"
Write(Html.Partial(ViewPaths.Shared("CmsShellSetupPage"), currentPage as AbstractPage));

    
    #line default
    #line hidden
WriteLiteral("    <script>\r\n        jalnotec.hideHeader = ");

#line 121 "..\..\Views\Shared\_PageLayout.cshtml"
                       Write((currentPage.HideHeader || (ViewBag.IsRootVariant != null && ViewBag.IsRootVariant)) ? "true" : "false");

    
    #line default
    #line hidden
WriteLiteral(";\r\n        jalnotec.hideFooter = ");

#line 122 "..\..\Views\Shared\_PageLayout.cshtml"
                       Write((currentPage.HideFooter || (ViewBag.IsRootVariant != null && ViewBag.IsRootVariant)) ? "true" : "false");

    
    #line default
    #line hidden
WriteLiteral(";\r\n    </script>\r\n");

#line 124 "..\..\Views\Shared\_PageLayout.cshtml"
}

    
    #line default
    #line hidden

        }
    }
}
