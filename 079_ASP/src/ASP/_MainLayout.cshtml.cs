#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Linq;
    using System.Web.Mvc.Html;
    using Jalnotec.Common.Extensions;
    using Jalnotec.WebFramework.Extensions;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_MainLayout.cshtml")]
    public class _Views_Shared__MainLayout_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public System.Web.WebPages.HelperResult RenderScripts(System.Collections.Generic.IList<Jalnotec.WebFramework.Theming.ThemeBundle> themeBundles)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                
            #line 526 "..\..\Views\Shared\_MainLayout.cshtml"
                
                foreach (var themeBundle in themeBundles)
                {
                    if (themeBundle.BundlePath != null)
                    {

            #line default
            #line hidden

            #line 529 "..\..\Views\Shared\_MainLayout.cshtml"
                                       WriteTo(__razor_helper_writer, Html.Partial(Jalnotec.WebFramework.ViewPaths.Shared("ScriptBundle"), themeBundle.BundlePath));

            #line default
            #line hidden

            #line 529 "..\..\Views\Shared\_MainLayout.cshtml"
                                                                                                                                    
                    }
                    else
                    {
                        foreach (var resourcePath in themeBundle.ResourcePaths)
                        {

            #line default
            #line hidden
            #line 533 "..\..\Views\Shared\_MainLayout.cshtml"
                      WriteTo(__razor_helper_writer, Html.Raw("<script src=\"" + resourcePath + "\"></script>"));

            #line default
            #line hidden
            #line 533 "..\..\Views\Shared\_MainLayout.cshtml"
                                                                                                             
                        }
                    }
                }
            
            #line default
            #line hidden
            });

        }
        public _Views_Shared__MainLayout_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral(" ");

WriteLiteral("\r\n");

WriteLiteral("\r\n");

WriteLiteral("<!DOCTYPE html>\r\n");


            
            #line 1 "..\..\Views\Shared\_MainLayout.cshtml"
  
    var language = Jalnotec.Core.Context.SiteContext.Current.LanguageDto;
    var culture = !string.IsNullOrWhiteSpace(language.CultureCode) ? language.CultureCode : language.LanguageCode;
    var searchPath = Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<Jalnotec.Core.Plugins.Catalog.ISearchPathBuilder>().GetSearchPath();
    var contentItemTemplateRenderer = Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<Jalnotec.WebFramework.Content.Services.Interfaces.IContentItemTemplateRenderer>();
    var themeBundleCollection = Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<Jalnotec.WebFramework.Theming.IThemeBundler>().GetForCurrentWebsite();
    var page = Model is Jalnotec.WebFramework.IPage ? Model as Jalnotec.WebFramework.IPage : ((dynamic)Model).Page as Jalnotec.WebFramework.IPage;
    if (page is Jalnotec.ContentLibrary.Pages.TemplatePage)
    {
        page = CurrentPage;
    }
    var contentKey = page is Jalnotec.WebFramework.Content.ContentItemModel ? ((Jalnotec.WebFramework.Content.ContentItemModel)page).ContentKey : 0;
    var isPunchOutSession = Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<Jalnotec.PunchOut.Services.Pipelines.IPunchOutPipeline>().GetPunchOutSession(new Jalnotec.PunchOut.Services.Pipelines.Parameters.GetPunchOutSessionParameter()).PunchOutSession != null;
    var pageTitle = Html.PageTitle(page);
    var analyticsSettings = Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.ContentLibrary.SystemSettings.AnalyticsSettings>();
    bool GoogleTrackingExists = analyticsSettings.GoogleTrackedDomains.Split(',').Any(o => o.EqualsIgnoreCase(Jalnotec.Common.HttpUtilities.HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host));
    var openGraphTitle = (pageTitle.ToString()).Replace("\"", "\\x22").Replace("'", "\\x27");
    var openGraph = string.IsNullOrWhiteSpace(page.OpenGraphTitle) ? openGraphTitle : page.OpenGraphTitle.Replace("\"", "\\x22").Replace("'", "\\x27");

    var urlHelper = Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<Jalnotec.Core.WebApi.Interfaces.IUrlHelper>();
    var openGraphUrl = urlHelper.PrepareUrl(!string.IsNullOrWhiteSpace(page.OpenGraphUrl) ? page.OpenGraphUrl : string.Empty, absoluteUrl: true);
    var openGraphImageUrl = urlHelper.PrepareUrl(page.OpenGraphImage, absoluteUrl: false);

    Uri uriResult;
    var openGraphUrlIsAbsolute = false;
    if (Uri.TryCreate(openGraphUrl, UriKind.Absolute, out uriResult))
    {
        openGraphUrlIsAbsolute = uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps;
    }

    var openGraphImageUrlIsAbsolute = false;
    if (Uri.TryCreate(openGraphImageUrl, UriKind.Absolute, out uriResult))
    {
        openGraphImageUrlIsAbsolute = uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps;
    }

    var securitySettings = Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.SystemSettings.SecuritySettings>();
    var googleCaptchaEnabled = securitySettings.EnableReCaptcha && securitySettings.ReCaptchaSiteKey.IsNotBlank();    
    var user = Jalnotec.Core.Context.SiteContext.Current.UserProfileDto ?? Jalnotec.Core.Context.SiteContext.Current.RememberedUserProfileDto;

#line default
#line hidden
WriteLiteral("\r\n\r\n<html");

WriteLiteral(" class=\"\"");

WriteAttribute("lang", Tuple.Create(" lang=\"", 4004), Tuple.Create("\"", 4028)
, Tuple.Create(Tuple.Create("", 4011), Tuple.Create<System.Object, System.Int32>(culture
, 4011), false)
);

WriteLiteral(" data-isCustomErrorEnabled=\"");

            
            #line 82 "..\..\Views\Shared\_MainLayout.cshtml"
                                      Write(Html.IsCustomErrorEnabled());

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n<head>\r\n");

WriteLiteral("    ");

            
            #line 84 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.Raw(contentItemTemplateRenderer.RenderLayoutSection(Jalnotec.WebFramework.Theming.LayoutSection.StyleTop)));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("    ");

            
            #line 87 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.Partial(Jalnotec.WebFramework.ViewPaths.Shared("ApplicationInsights")));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 89 "..\..\Views\Shared\_MainLayout.cshtml"
    if (GoogleTrackingExists)
    {

            
            #line default
            #line hidden
WriteLiteral("        <script>\r\n            dataLayer = window.dataLayer || [];\r\n            var" +
" authenticationState = \'");

            
            #line 92 "..\..\Views\Shared\_MainLayout.cshtml"
                                Write(Jalnotec.Core.Context.SiteContext.Current.UserProfileDto != null ? "Logged In" : "Not Logged In");

            
            #line default
            #line hidden
WriteLiteral("\';\r\n            var userId = \'");

            
            #line 93 "..\..\Views\Shared\_MainLayout.cshtml"
                     Write(Jalnotec.Core.Context.SiteContext.Current.UserProfileDto != null ? Jalnotec.Core.Context.SiteContext.Current.UserProfileDto.Id.ToString() : string.Empty);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n            if (dataLayer.length > 0) {\r\n                dataLayer[0][\'Authen" +
"tication State\'] = authenticationState;\r\n                dataLayer[0][\'User ID" +
"\'] = userId;\r\n            } else {\r\n                dataLayer.push({\r\n               " +
"     \'Authentication State\': authenticationState,\r\n                    \'User ID" +
"\': userId\r\n                });\r\n            }\r\n        </script>\r\n");

            
            #line 107 "..\..\Views\Shared\_MainLayout.cshtml"
        if (analyticsSettings.GoogleTrackingType == Jalnotec.ContentLibrary.SystemSettings.GoogleTrackingTypes.GoogleTagManager)
        {

            
            #line default
            #line hidden
WriteLiteral("            <script>\r\n                (function(w,d,s,l,i){w[l]=w[l]||[];w[l].push(" +
"{\'gtm.start\':\r\n                        new Date().getTime(),event:\'gtm.js\'})" +
";var f=d.getElementsByTagName(s)[0],\r\n                        j=d.createElement" +
"(s),dl=l!=\'dataLayer\'?\'&l=\'+l:\'\';j.async=true;j.src=\r\n                        \'//" +
"www.googletagmanager.com/gtm.js?id=\'+i+dl;f.parentNode.insertBefore(j,f);\r\n     " +
"           })(window, document, \'script\', \'dataLayer\', \'");

            
            #line 114 "..\..\Views\Shared\_MainLayout.cshtml"
                                                                                                                                      Write(analyticsSettings.GoogleTrackingAccountId);

            
            #line default
            #line hidden
WriteLiteral("\');\r\n            </script>\r\n");

            
            #line 116 "..\..\Views\Shared\_MainLayout.cshtml"
        }
        else if (analyticsSettings.GoogleTrackingType == Jalnotec.ContentLibrary.SystemSettings.GoogleTrackingTypes.GoogleAnalytics)
        {

            
            #line default
            #line hidden
WriteLiteral("            <!-- I believe that you cannot have both GTM and gtag on the same page. " +
"-->\r\n");

WriteLiteral("            <script async");

WriteAttribute("src", Tuple.Create(" src=\"", 5880), Tuple.Create("\"", 5972)
, Tuple.Create(Tuple.Create("", 5886), Tuple.Create("https://www.googletagmanager.com/gtag/js?id=", 5886), true)
, Tuple.Create(Tuple.Create("", 5930), Tuple.Create<System.Object, System.Int32>(analyticsSettings.GoogleTrackingAccountId
, 5930), false)
);

WriteLiteral("></script>\r\n");

WriteLiteral("            <script>\r\n                window.dataLayer = window.dataLayer || [];\r" +
"\n                function gtag(){dataLayer.push(arguments);}\r\n               " +
" gtag(\'js\', new Date());\r\n\r\n                gtag(\'config\', \'");

            
            #line 127 "..\..\Views\Shared\_MainLayout.cshtml"
                            Write(analyticsSettings.GoogleTrackingAccountId);

            
            #line default
            #line hidden
WriteLiteral("\');\r\n            </script>\r\n");

            
            #line 129 "..\..\Views\Shared\_MainLayout.cshtml"
        }
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n    <title>");

            
            #line default
            #line hidden
            
            #line 131 "..\..\Views\Shared\_MainLayout.cshtml"
         Write(pageTitle);

            
            #line default
            #line hidden
WriteLiteral("</title>\r\n    <meta");

WriteLiteral(" property=\"og:type\"");

WriteLiteral(" content=\"website\"");

WriteLiteral(" />\r\n\r\n    ");

WriteLiteral("\r\n    <meta");

WriteLiteral(" id=\"ogTitle\"");

WriteLiteral(" property=\"og:title\"");

WriteAttribute("content", Tuple.Create(" content=\"", 6516), Tuple.Create("\"", 6551)
            
            #line 135 "..\..\Views\Shared\_MainLayout.cshtml"
, Tuple.Create(Tuple.Create("", 6526), Tuple.Create<System.Object, System.Int32>(Html.Raw(openGraph)
, 6526), false)
);

WriteLiteral(" />\r\n    <meta");

WriteLiteral(" id=\"ogImage\"");

WriteLiteral(" property=\"og:image\"");

WriteAttribute("content", Tuple.Create(" content=\"", 6599), Tuple.Create("\"", 6773)
            
            #line 136 "..\..\Views\Shared\_MainLayout.cshtml"
, Tuple.Create(Tuple.Create("", 6609), Tuple.Create<System.Object, System.Int32>((openGraphImageUrl.IsBlank() ? string.Empty : openGraphImageUrlIsAbsolute ? openGraphImageUrl : Request.ActualUrl().GetLeftPart(UriPartial.Authority) + openGraphImageUrl)
, 6609), false)
);

WriteLiteral(" />\r\n    <meta");

WriteLiteral(" id=\"ogUrl\"");

WriteLiteral(" property=\"og:url\"");

WriteAttribute("content", Tuple.Create(" content=\"", 6817), Tuple.Create("\"", 6995)
            
            #line 137 "..\..\Views\Shared\_MainLayout.cshtml"
, Tuple.Create(Tuple.Create("", 6827), Tuple.Create<System.Object, System.Int32>((openGraphUrl.IsBlank() ? page.CanonicalUrl : openGraphUrlIsAbsolute ? openGraphUrl : Request.ActualUrl().GetLeftPart(UriPartial.Authority) + openGraphUrl)
, 6827), false)
);

WriteLiteral(" />\r\n\r\n");

            
            #line 139 "..\..\Views\Shared\_MainLayout.cshtml"
     if (Jalnotec.Core.Context.SiteContext.Current.WebsiteDto.WebsiteFavicon != null && !Jalnotec.Core.Context.SiteContext.Current.WebsiteDto.WebsiteFavicon.IsBlank())
    {
        var iconUrl = string.Format("{0}?t={1}", Jalnotec.Core.Context.SiteContext.Current.WebsiteDto.WebsiteFavicon, Jalnotec.Core.Context.SiteContext.Current.WebsiteDto.ModifiedOn.Ticks);

            
            #line default
            #line hidden
WriteLiteral("        <link");

WriteLiteral(" rel=\"icon\"");

WriteAttribute("href", Tuple.Create(" href=\"", 7253), Tuple.Create("\"", 7272)
, Tuple.Create(Tuple.Create("", 7260), Tuple.Create<System.Object, System.Int32>(iconUrl
, 7260), false)
);

WriteLiteral(" type=\"image/x-icon\"");

WriteLiteral(" />\r\n");

WriteLiteral("        <link");

WriteLiteral(" rel=\"apple-touch-icon image_src\"");

WriteAttribute("href", Tuple.Create(" href=\"", 7344), Tuple.Create("\"", 7363)
, Tuple.Create(Tuple.Create("", 7351), Tuple.Create<System.Object, System.Int32>(iconUrl
, 7351), false)
);

WriteLiteral(">\r\n");

WriteLiteral("        <!--[if IE]><link rel=\"shortcut icon\" href=\"");

            
            #line 143 "..\..\Views\Shared\_MainLayout.cshtml"
                                                 Write(iconUrl);

            
            #line default
            #line hidden
WriteLiteral("\"/><![endif]-->\r\n");

            
            #line 144 "..\..\Views\Shared\_MainLayout.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    <meta");

WriteLiteral(" name=\"keywords\"");

WriteAttribute("content", Tuple.Create(" content=\"", 7480), Tuple.Create("\"", 7515)
            
            #line 145 "..\..\Views\Shared\_MainLayout.cshtml"
      , Tuple.Create(Tuple.Create("", 7490), Tuple.Create<System.Object, System.Int32>(page.MetaKeywords
, 7490), false)
);

WriteLiteral(" />\r\n    <meta");

WriteLiteral(" name=\"description\"");

WriteAttribute("content", Tuple.Create(" content=\"", 7549), Tuple.Create("\"", 7587)
            
            #line 146 "..\..\Views\Shared\_MainLayout.cshtml"
      , Tuple.Create(Tuple.Create("", 7559), Tuple.Create<System.Object, System.Int32>(page.MetaDescription
, 7559), false)
);

WriteLiteral(" />\r\n");

            
            #line 147 "..\..\Views\Shared\_MainLayout.cshtml"
     if (page.DisallowInRobotsTxt)
    {

            
            #line default
            #line hidden
WriteLiteral("        <meta");

WriteLiteral(" name=\"robots\"");

WriteLiteral(" content=\"noindex\"");

WriteLiteral(" />\r\n");

            
            #line 149 "..\..\Views\Shared\_MainLayout.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 150 "..\..\Views\Shared\_MainLayout.cshtml"
     if (!page.CanonicalUrl.IsBlank())
    {

            
            #line default
            #line hidden
WriteLiteral("        <link");

WriteLiteral(" rel=\"canonical\"");

WriteAttribute("href", Tuple.Create(" href=\"", 7783), Tuple.Create("\"", 7815)
, Tuple.Create(Tuple.Create("", 7790), Tuple.Create<System.Object, System.Int32>(page.CanonicalUrl
, 7790), false)
);

WriteLiteral("/>\r\n");

            
            #line 152 "..\..\Views\Shared\_MainLayout.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 153 "..\..\Views\Shared\_MainLayout.cshtml"
     if (page.AlternateLanguageUrls != null && page.AlternateLanguageUrls.Count > 0)
    {
        foreach (var altLanguageUrl in page.AlternateLanguageUrls)
        {

            
            #line default
            #line hidden
WriteLiteral("            <link");

WriteLiteral(" rel=\"alternate\"");

WriteAttribute("hreflang", Tuple.Create(" hreflang=\"", 8033), Tuple.Create("\"", 8052)
            
            #line 156 "..\..\Views\Shared\_MainLayout.cshtml"
     , Tuple.Create(Tuple.Create("", 8044), Tuple.Create<System.Object, System.Int32>(altLanguageUrl.Key
, 8044), false)
);

WriteAttribute("href", Tuple.Create(" href=\"", 8053), Tuple.Create("\"", 8070)
            
            #line 156 "..\..\Views\Shared\_MainLayout.cshtml"
                               , Tuple.Create(Tuple.Create("", 8060), Tuple.Create<System.Object, System.Int32>(altLanguageUrl.Value
, 8060), false)
);

WriteLiteral("/>\r\n");

            
            #line 157 "..\..\Views\Shared\_MainLayout.cshtml"
        }
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 159 "..\..\Views\Shared\_MainLayout.cshtml"
     if (page.StructuredPageData.IsNotBlank())
    {

            
            #line default
            #line hidden
WriteLiteral("        <script");

WriteLiteral(" type=\"application/ld+json\"");

WriteLiteral(">");

            
            #line 161 "..\..\Views\Shared\_MainLayout.cshtml"
       Write(Html.Raw(page.StructuredPageData));

            
            #line default
            #line hidden
WriteLiteral("</script>\r\n");

            
            #line 162 "..\..\Views\Shared\_MainLayout.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n    <meta");

WriteLiteral(" charset=\"utf-8\"");

WriteLiteral(" />\r\n    <meta");

WriteLiteral(" name=\"viewport\"");

WriteLiteral(" content=\"width=device-width, initial-scale=1, minimum-scale=1, maximum-scale=1, " +
"user-scalable=no\"");

WriteLiteral("/>\r\n\r\n");

            
            #line 165 "..\..\Views\Shared\_MainLayout.cshtml"
     foreach (var styleBundle in themeBundleCollection.StyleBundles)
    {
        if (styleBundle.BundlePath != null)
        {

            
            #line default
            #line hidden
            
            #line 168 "..\..\Views\Shared\_MainLayout.cshtml"
       Write(Html.Partial(Jalnotec.WebFramework.ViewPaths.Shared("StyleBundle"), styleBundle.BundlePath));

            
            #line default
            #line hidden
            
            #line 168 "..\..\Views\Shared\_MainLayout.cshtml"
                                                                                                        
        }
        else
        {
            foreach (var resourcePath in styleBundle.ResourcePaths)
            {

            
            #line default
            #line hidden
WriteLiteral("                <link");

WriteAttribute("href", Tuple.Create(" href=\"", 8769), Tuple.Create("\"", 8781)
            
            #line 172 "..\..\Views\Shared\_MainLayout.cshtml"
, Tuple.Create(Tuple.Create("", 8776), Tuple.Create<System.Object, System.Int32>(resourcePath
, 8776), false)
);

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" />\r\n");

            
            #line 173 "..\..\Views\Shared\_MainLayout.cshtml"
            }
        }
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 175 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.Partial(Jalnotec.WebFramework.ViewPaths.Shared("StyleBundle"), "~/bundles/css/incontext/global.min.css"));

            
            #line default
            #line hidden
WriteLiteral("\r\n    \r\n    <base");

WriteLiteral(" href=\"/\"");

WriteLiteral(">\r\n\r\n    <style>\r\n        [ng\\:cloak], [ng-cloak], [data-ng-cloak], [x-ng-clo" +
"ak], .ng-cloak, .x-ng-cloak {\r\n            display: none !important;\r\n        }" +
"\r\n    </style>\r\n\r\n");

            
            #line 183 "..\..\Views\Shared\_MainLayout.cshtml"
     if (GoogleTrackingExists && analyticsSettings.GoogleTrackingType == Jalnotec.ContentLibrary.SystemSettings.GoogleTrackingTypes.GoogleAnalyticsUniversal)
    {

            
            #line default
            #line hidden
WriteLiteral("        <script>\r\n            (function (i, s, o, g, r, a, m) {\r\n                i[\'G" +
"oogleAnalyticsObject\'] = r; i[r] = i[r] || function () {\r\n                 " +
"   (i[r].q = i[r].q || []).push(arguments)}, i[r].l = 1 * new Date(); a = s.cre" +
"ateElement(o),\r\n                    m = s.getElementsByTagName(o)[0]; a.async = " +
"1; a.src = g; m.parentNode.insertBefore(a, m)})\r\n            (window, document, " +
"\'script\', \'//www.google-analytics.com/analytics.js\', \'ga\');\r\n        ga(\'cre" +
"ate\', \'");

            
            #line 190 "..\..\Views\Shared\_MainLayout.cshtml"
               Write(analyticsSettings.GoogleTrackingAccountId);

            
            #line default
            #line hidden
WriteLiteral("\', \'auto\');\r\n        ga(\'send\', \'pageview\');\r\n    </script>\r\n");
            
            #line 192 "..\..\Views\Shared\_MainLayout.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 194 "..\..\Views\Shared\_MainLayout.cshtml"
     if (isPunchOutSession && Jalnotec.Common.HttpUtilities.HttpContextProvider.Current.HttpContext.User != null )
    {
        var jsonWebToken = Html.GetCurrentJsonWebToken();

        if (!jsonWebToken.IsBlank())
        {

            
            #line default
            #line hidden
WriteLiteral("            ");

WriteLiteral("\r\n                <script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n                    window.localStorage.setItem(\"accessToken\", \"");

            
            #line 198 "..\..\Views\Shared\_MainLayout.cshtml"
Write(jsonWebToken);

            
            #line default
            #line hidden
WriteLiteral("\");\r\n                </script>\r\n            ");

WriteLiteral("\r\n");

            
            #line 199 "..\..\Views\Shared\_MainLayout.cshtml"
        }
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 201 "..\..\Views\Shared\_MainLayout.cshtml"
     if (googleCaptchaEnabled)
    {
        if (user == null || user.IsGuest)
        {

            
            #line default
            #line hidden
WriteLiteral("        <script");

WriteLiteral(" src=\"https://www.google.com/recaptcha/api.js\"");

WriteLiteral("></script>\r\n");

            
            #line 204 "..\..\Views\Shared\_MainLayout.cshtml"
        }
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n    <script>\r\n        var jalnotec = jalnotec || {};\r\n        jalnotec.hideHeader = tr" +
"ue;\r\n        jalnotec.hideFooter = true;\r\n    </script>\r\n\r\n");

WriteLiteral("    ");

            
            #line 214 "..\..\Views\Shared\_MainLayout.cshtml"
Write(RenderScripts(themeBundleCollection.ScriptHeadBundles));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("    ");

            
            #line 215 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.Raw(contentItemTemplateRenderer.RenderLayoutSection(Jalnotec.WebFramework.Theming.LayoutSection.Head)));

            
            #line default
            #line hidden
WriteLiteral("\r\n</head>\r\n\r\n");

WriteLiteral("\r\n");

WriteLiteral("<body");

WriteLiteral(" ng-app=\"jalnotec\"");

WriteLiteral(" ng-strict-di");

WriteLiteral(" data-contentKey=\"");

            
            #line 217 "..\..\Views\Shared\_MainLayout.cshtml"
                                                    Write(contentKey);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n");

            
            #line 218 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.Raw(contentItemTemplateRenderer.RenderLayoutSection(Jalnotec.WebFramework.Theming.LayoutSection.BodyTop)));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 219 "..\..\Views\Shared\_MainLayout.cshtml"
     if (GoogleTrackingExists && analyticsSettings.GoogleTrackingType == Jalnotec.ContentLibrary.SystemSettings.GoogleTrackingTypes.GoogleTagManager)
    {

            
            #line default
            #line hidden
WriteLiteral("    <noscript>\r\n        <iframe");

WriteAttribute("src", Tuple.Create(" src=\"", 11469), Tuple.Create("\"", 11555)
, Tuple.Create(Tuple.Create("", 11475), Tuple.Create("//www.googletagmanager.com/ns.html?id=", 11475), true)
            
            #line 222 "..\..\Views\Shared\_MainLayout.cshtml"
, Tuple.Create(Tuple.Create("", 11513), Tuple.Create<System.Object, System.Int32>(analyticsSettings.GoogleTrackingAccountId
, 11513), false)
);

WriteLiteral(" height=\"0\"");

WriteLiteral(" width=\"0\"");

WriteLiteral(" style=\"display:none;visibility:hidden\"");

WriteLiteral("></iframe>\r\n    </noscript>\r\n");

            
            #line 224 "..\..\Views\Shared\_MainLayout.cshtml"
    }

            
            #line default
            #line hidden
            
            #line 225 "..\..\Views\Shared\_MainLayout.cshtml"
Write(RenderScripts(themeBundleCollection.ScriptBodyStartBundles));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("<div");

WriteLiteral(" style=\"display: none;\"");

WriteLiteral(" class=\"cms-shell-controls\"");

WriteLiteral(">\r\n    <button");

WriteLiteral(" data-bind=\"click: $root.ToggleShell\"");

WriteLiteral("><span");

WriteLiteral(" class=\"cms-control-decoration\"");

WriteLiteral("></span></button><span");

WriteLiteral(" class=\"cms-control-label\"");

WriteLiteral("></span>\r\n</div>\r\n");

            
            #line 227 "..\..\Views\Shared\_MainLayout.cshtml"
Write(RenderBody());

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n        var jalnotec = jalnotec || {};\r\n    </script>\r\n");

            
            #line 231 "..\..\Views\Shared\_MainLayout.cshtml"
Write(RenderScripts(themeBundleCollection.ScriptBodyEndBundles));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 233 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.Partial(Jalnotec.WebFramework.ViewPaths.Shared("ScriptBundle"), "~/bundles/js/incontext/global.min.js"));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n<script>\r\n    jQuery.event.special.touchstart = {\r\n        setup: function (_, n" +
"s, handle) {\r\n            this.addEventListener(\"touchstart\", handle, { passi" +
"ve: !ns.includes(\"noPreventDefault\") });\r\n        }\r\n    };\r\n    jQuery.even" +
"t.special.touchmove = {\r\n        setup: function (_, ns, handle) {\r\n          " +
"  this.addEventListener(\"touchmove\", handle, { passive: !ns.includes(\"noPreven" +
"tDefault\") });\r\n        }\r\n    };\r\n    jQuery.event.special.wheel = {\r\n    " +
"    setup: function (_, ns, handle) {\r\n            this.addEventListener(\"whee" +
"l\", handle, { passive: true });\r\n        }\r\n    };\r\n    jQuery.event.special" +
".mousewheel = {\r\n        setup: function (_, ns, handle) {\r\n            this" +
".addEventListener(\"mousewheel\", handle, { passive: true });\r\n        }\r\n    " +
"};\r\n</script>\r\n\r\n\r\n<script>\r\n        var lodash = _.noConflict();\r\n    </scri" +
"pt>\r\n\r\n");

WriteLiteral("\r\n\r\n");

            
            #line 273 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.RequireScriptIfItExists(Url.ThemedContent("/Scripts/Libraries/angular-i18n/" +
        (themeBundleCollection.AngularVersion.IsBlank() ? "1.3.15" : themeBundleCollection.AngularVersion) + "/angular-locale_" + @culture +
        ".js"), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 275 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.RequireScriptIfItExists(Url.ThemedContent("/Scripts/Libraries/pickadate/3.5.0-custo" +
        "m/translations/" + @culture.Replace("-", "_") + ".js"), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("\r\n");

WriteLiteral("\r\n");

WriteLiteral("    <script>window.foo = function () {};</script>\r\n");

            
            #line 281 "..\..\Views\Shared\_MainLayout.cshtml"
    
        var siteConfigurationsGeneralSettings = Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Account.SystemSettings.SiteConfigurationsGeneralSettings>();
        if (!siteConfigurationsGeneralSettings.DisableGoogleScriptsInclusion)
        {
            string googleApiKey = siteConfigurationsGeneralSettings.GoogleApiKey;
            string librariesToLoad = Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.SiteConfigurations.MapsSettings>().GoogleMapsLibraries;

            
            #line default
            #line hidden
WriteLiteral("        <script");

WriteAttribute("src", Tuple.Create(" src=\"", 13960), Tuple.Create("\"", 14105)
, Tuple.Create(Tuple.Create("", 13966), Tuple.Create("//maps.googleapis.com/maps/api/js?libraries=", 13966), true)
            
            #line 287 "..\..\Views\Shared\_MainLayout.cshtml"
, Tuple.Create(Tuple.Create("", 14010), Tuple.Create<System.Object, System.Int32>(librariesToLoad
, 14010), false)
, Tuple.Create(Tuple.Create("", 14022), Tuple.Create("&language=en", 14022), true)
            
            #line 287 "..\..\Views\Shared\_MainLayout.cshtml"
, Tuple.Create(Tuple.Create("", 14034), Tuple.Create<System.Object, System.Int32>((googleApiKey.IsNotBlank() ? "&key=" + googleApiKey : "")
, 14034), false)
, Tuple.Create(Tuple.Create("", 14092), Tuple.Create("&callback=foo", 14092), true)
);

WriteLiteral("></script>\r\n");

WriteLiteral("        <script");

WriteLiteral(" src=\"/SystemResources/Scripts/Libraries/richMarker/0.0.0/richmarker.min.js\"");

WriteLiteral("></script>\r\n");

            
            #line 288 "..\..\Views\Shared\_MainLayout.cshtml"
    }

            
            #line default
            #line hidden
            
            #line 289 "..\..\Views\Shared\_MainLayout.cshtml"
     string allowed360ImageHosts = Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.SystemSettings.SecuritySettings>().Allowed360ImageHosts;

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(">\r\n    jalnotec.core.signInUrl = \"");

            
            #line 292 "..\..\Views\Shared\_MainLayout.cshtml"
                       Write(Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<Jalnotec.WebFramework.Routing.IUrlProvider>().GetUrl<Jalnotec.Account.Content.SignInPage>());

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    jalnotec.core.generalErrorText = \"");

            
            #line 293 "..\..\Views\Shared\_MainLayout.cshtml"
                              Write(Jalnotec.Core.Providers.MessageProvider.Current.General_Error);

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    jalnotec.core.dateTimeFormat = \"");

            
            #line 294 "..\..\Views\Shared\_MainLayout.cshtml"
                            Write(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    jalnotec.core.enableTokenAuthentication = ");

            
            #line 295 "..\..\Views\Shared\_MainLayout.cshtml"
                                      Write(securitySettings.EnableTokenAuthentication ? "true" : "false");

            
            #line default
            #line hidden
WriteLiteral(";\r\n    if (Array.isArray(jalnotec.core.uriHostsForResourceWhitelist)) {\r\n       " +
" jalnotec.core.uriHostsForResourceWhitelist = jalnotec.core.uriHostsForResourceWhit" +
"elist.concat(\"");

            
            #line 297 "..\..\Views\Shared\_MainLayout.cshtml"
                                                              Write(allowed360ImageHosts);

            
            #line default
            #line hidden
WriteLiteral("\".split(\",\"));\r\n    }\r\n    jalnotec.core.searchPath = \"");

            
            #line 299 "..\..\Views\Shared\_MainLayout.cshtml"
                        Write(searchPath);

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var jalnotecMicrositeUriPrefix = \"\";\r\n    var jalnotecBasicAuthHeader = \"");

            
            #line 301 "..\..\Views\Shared\_MainLayout.cshtml"
                             Write(Html.Raw("CLIENT_ID:CLIENT_SECRET"));

            
            #line default
            #line hidden
WriteLiteral("\";\r\n    var jalnotecScope = \"iscapi\";\r\n");

            
            #line 303 "..\..\Views\Shared\_MainLayout.cshtml"
    if (!Jalnotec.Core.Context.SiteContext.Current.Microsite.IsBlank())
    {

            
            #line default
            #line hidden
WriteLiteral("        ");

WriteLiteral("\r\n                jalnotecMicrositeUriPrefix = \"/");

            
            #line 305 "..\..\Views\Shared\_MainLayout.cshtml"
                        Write(Jalnotec.Core.Context.SiteContext.Current.Microsite);

            
            #line default
            #line hidden
WriteLiteral("\";\r\n            ");

WriteLiteral("\r\n");

            
            #line 307 "..\..\Views\Shared\_MainLayout.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n    $(window).load(function () {\r\n        jalnotec.core.setup();\r\n        jalnotec" +
".responsive.setup();\r\n        jalnotec.nav.setup();\r\n    });\r\n</script>\r\n\r\n");

            
            #line 319 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.RenderDeferredScripts());

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 321 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Core-Pager"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 322 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Catalog-UnitOfMeasureDisplay"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 323 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Catalog-UnitOfMeasureSelectList"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 324 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Catalog-AvailabilityMessage"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 325 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Catalog-ProductThumb"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 326 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Catalog-ProductName"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 327 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Catalog-ProductPrice"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 328 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Catalog-BreadCrumb"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 329 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Catalog-QuantityBreakPricing"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 330 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Catalog-SortedAttributeValueList"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 331 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Core-Spinner"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 332 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Catalog-ProductPriceSaving"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 333 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Catalog-ProductSalePriceLabel"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 334 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Brands-ProductBrand"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 335 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.PartialViewTemplate("Core-CookiePrivacyPolicyPopup"));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 337 "..\..\Views\Shared\_MainLayout.cshtml"
Write(Html.Raw(contentItemTemplateRenderer.RenderLayoutSection(Jalnotec.WebFramework.Theming.LayoutSection.BodyEnd)));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 339 "..\..\Views\Shared\_MainLayout.cshtml"
     var paymentSettings = Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.OrderManagement.PaymentSettings>();
    if (paymentSettings.UsePaymentSettingsIFrame == Jalnotec.Core.SystemSetting.Groups.OrderManagement.PaymentGatewayIFrameType.Paymetric)
    {
            var paymetricJsLibraryLocation = paymentSettings.PaymetricTestMode
                ? Jalnotec.Core.Plugins.PaymentGateway.PaymetricUtilities.TestPaymetricJavaScriptUrl
                : Jalnotec.Core.Plugins.PaymentGateway.PaymetricUtilities.ProdPaymetricJavaScriptUrl;

            
            #line default
            #line hidden
WriteLiteral("        ");

WriteLiteral("\r\n            <script");

WriteAttribute("src", Tuple.Create(" src=\"", 16860), Tuple.Create("\"", 16891)
            
            #line 342 "..\..\Views\Shared\_MainLayout.cshtml"
, Tuple.Create(Tuple.Create("", 16866), Tuple.Create<System.Object, System.Int32>(paymetricJsLibraryLocation
, 16866), false)
);

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" charset=\"utf-8\"");

WriteLiteral("></script>\r\n        ");

WriteLiteral("\r\n");

            
            #line 343 "..\..\Views\Shared\_MainLayout.cshtml"
        }

            
            #line default
            #line hidden
            
            #line 344 "..\..\Views\Shared\_MainLayout.cshtml"
     var squareSettings = Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.PaymentGateway.Square.SquareSettings>();
    if (paymentSettings.Gateway.EqualsIgnoreCase("Square"))
    {
            var squareUrl = squareSettings.Live
                ? "https://web.squarecdn.com/v1/square.js"
                : "https://sandbox.web.squarecdn.com/v1/square.js";

            
            #line default
            #line hidden
WriteLiteral("        ");

WriteLiteral("\r\n            <script");

WriteAttribute("src", Tuple.Create(" src=\"", 17297), Tuple.Create("\"", 17321)
            
            #line 347 "..\..\Views\Shared\_MainLayout.cshtml"
, Tuple.Create(Tuple.Create("", 17303), Tuple.Create<System.Object, System.Int32>(squareUrl
, 17303), false)
);

WriteLiteral(" type=\"text/javascript\"");

WriteLiteral(" charset=\"utf-8\"");

WriteLiteral("></script>\r\n        ");

WriteLiteral("\r\n");

            
            #line 348 "..\..\Views\Shared\_MainLayout.cshtml"
        }

            
            #line default
            #line hidden
            
            #line 349 "..\..\Views\Shared\_MainLayout.cshtml"
     if (Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.Catalog.CatalogGeneralSettings>().ImageProvider == Jalnotec.Core.SystemSetting.Groups.Catalog.ImageProvider.Sirv)
    {

            
            #line default
            #line hidden
WriteLiteral("        <script");

WriteLiteral(" src=\"https://scripts.sirv.com/sirv.js\"");

WriteLiteral("></script>\r\n");

            
            #line 351 "..\..\Views\Shared\_MainLayout.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n</body>\r\n<!-- ");

            
            #line 354 "..\..\Views\Shared\_MainLayout.cshtml"
Write(System.Environment.MachineName);

            
            #line default
            #line hidden
WriteLiteral(" -->\r\n<!-- Personas: ");

            
            #line 355 "..\..\Views\Shared\_MainLayout.cshtml"
            Write(Jalnotec.Core.Context.SiteContext.Current.PersonaDtos != null 
        ? string.Join(",", Jalnotec.Core.Context.SiteContext.Current.PersonaDtos.Select(o => o.Name))
        : "");

            
            #line default
            #line hidden
WriteLiteral(" -->\r\n</html>");

        }
    }
}
#pragma warning restore 1591
