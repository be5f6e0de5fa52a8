/*
 * Loads the built-in Responsive theme from the embedded system resources, and a small theme
 * written to a temporary folder, through ThemeParser and FileSystemThemeProvider, then checks the
 * templates, partial views and Liquid markup they yield. Tests that parse Liquid first run
 * LoadTemplateExtensionsStartupTask to register the program's tags. They then restore DotLiquid's
 * static Template.NamingConvention, and the popup test swaps the static MessageProvider.Current
 * and puts it back in a finally block, because both are process-wide. The file system and host are
 * mocked, so no site or container is built.
 */
namespace Jalnotec.Tests.Themes
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using DotLiquid;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Providers;
    using Jalnotec.SystemResources;
    using Jalnotec.WebFramework.Templating;
    using Jalnotec.WebFramework.Theming;
    using Microsoft.Extensions.Hosting;
    using Moq;
    using Xunit;

    public class SystemThemeTests
    {
        [Fact]
        public void ResponsiveTheme_ParsesFromTheEmbeddedResources_WithItsStandardPageAndLayoutTemplates()
        {
            var resources = new LegacySystemResourceFileProvider();
            var development = new Mock<IHostEnvironment>();
            development.Setup(o => o.IsDevelopment()).Returns(true);
            var files = new Mock<IFileSystemThemeProvider>();
            // MapPath strips the leading tilde and slashes and prefixes /site/, so
            // ~/SystemResources/Themes/Responsive becomes /site/SystemResources/Themes/Responsive.
            files.Setup(o => o.MapPath(It.IsAny<string>())).Returns<string>(path => "/site/" + path.TrimStart('~', '/'));

            Assert.True(resources.ThemeExists("Responsive"));
            // Exactly three theme virtual paths must be present, so adding or removing an embedded
            // theme changes this expected count.
            Assert.Equal(3, resources.GetThemeVirtualPaths().Count);

            // As LoadCMSDataStartupTask loads a system theme; in development a missing template throws.
            var theme = new ResponsiveThemeLoader(resources).GetTheme();
            theme.ThemeLocation = "~/SystemResources/Themes/" + theme.Name;
            theme.ThemeSourceWebRoot = "~/SystemResources";
            new ThemeParser(resources, development.Object, files.Object).ParseTheme(theme, "~/");

            // Single demands exactly one Page and one Layout template; a second Page template
            // fails here even if it is named Standard.
            var page = theme.ContentItemTemplates.Single(o => o.TemplateType == ContentItemTemplateType.Page);
            Assert.Equal("Standard", page.Name);
            // The raw template keeps the theme's own markers, [% %] for tags and [[ ]] for output,
            // so the Content zone is searched for in that form.
            Assert.Contains("[% zone 'Content' %]", page.HtmlContent);
            Assert.Equal("Standard", theme.ContentItemTemplates.Single(o => o.TemplateType == ContentItemTemplateType.Layout).Name);

            // The widgets' templates, which the home page's zone renders (served at their ~/SystemResources path too).
            var carousel = theme.ContentItemTemplates.Single(o => o.TemplateType == ContentItemTemplateType.Widget && o.ContentItemClass == "Carousel");
            Assert.Contains("[% zone 'Carousel Slides' surroundWith: 'li' %]", carousel.HtmlContent);
            Assert.Contains("[[Model.Drop.ProductCarouselId]]", resources.GetContent("~/SystemResources/Themes/Responsive/Views/Widgets/ProductCarousel/Standard.cshtml"));

            // The pages SeoCatalogController renders for a search crawler.
            Assert.Equal(new[] { "SeoProductDetail", "SeoProductList" }, theme.ContentItemTemplates.Where(o => o.TemplateType == ContentItemTemplateType.SeoPage).Select(o => o.Name).OrderBy(o => o));
        }

        [Fact]
        public void ATheme_NamingADefaultPageTemplateItLacks_LoadsWithTheTemplateItHas()
        {
            var site = Path.Combine(Path.GetTempPath(), "Site" + Guid.NewGuid().ToString("N"));
            var pages = Path.Combine(site, "Themes", "Plain", "Views", "Pages", "Header");
            Directory.CreateDirectory(pages);
            // theme.json names Dark as the Header page's default template, but only
            // Standard.liquid is written, so the named default has no file.
            File.WriteAllText(Path.Combine(site, "Themes", "Plain", "theme.json"), "{ \"Name\": \"Plain\", \"Pages\": { \"Header\": \"Dark\" } }");
            File.WriteAllText(Path.Combine(pages, "Standard.liquid"), "<header></header>");
            var files = new Mock<IFileSystemThemeProvider>();
            files.Setup(o => o.MapPath(It.IsAny<string>())).Returns<string>(path => Path.Combine(site, path.TrimStart('~', '/')));
            try
            {
                // The theme is parsed from the temporary folder through the mocked MapPath, then
                // registered in a fresh provider under a random id so it can be found by name.
                var theme = new ThemeParser(new LegacySystemResourceFileProvider(), Mock.Of<IHostEnvironment>(), files.Object).ParseTheme("~/Themes/Plain", "~/");
                var provider = new FileSystemThemeProvider();

                provider.Add(theme, Guid.NewGuid());

                // The lookup still succeeds and falls back to the template the folder holds,
                // Standard.liquid, rather than the Dark one theme.json names.
                Assert.True(provider.GetByName("Plain").TryGetDefaultPageTemplate("Header", out var path));
                Assert.Equal("~/Themes/Plain/Views/Pages/Header/Standard.liquid", path);
            }
            finally
            {
                Directory.Delete(site, true);
            }
        }

        /// <summary>
        /// The directives that the theme's widgets render by alias (partialView) are its partial views, as the file
        /// system theme provider holds them for PartialViewLocator (and its front-end resources, for ThemeContentProvider),
        /// and each parses as DotLiquidRenderer maps the theme's markers, as do the widgets' templates.
        /// </summary>
        [Fact]
        public void ResponsiveTheme_HoldsTheDirectivesItsWidgetsRenderByAlias_AndEachParses()
        {
            var resources = new LegacySystemResourceFileProvider();
            var files = new Mock<IFileSystemThemeProvider>();
            files.Setup(o => o.MapPath(It.IsAny<string>())).Returns<string>(path => "/site/" + path.TrimStart('~', '/'));
            var theme = new ResponsiveThemeLoader(resources).GetTheme();
            theme.ThemeLocation = "~/SystemResources/Themes/" + theme.Name;
            theme.ThemeSourceWebRoot = "~/SystemResources";
            new ThemeParser(resources, Mock.Of<IHostEnvironment>(), files.Object).ParseTheme(theme, "~/");
            var provider = new FileSystemThemeProvider();
            provider.Add(theme, Guid.NewGuid());
            var fileSystemTheme = provider.GetByName("Responsive");

            // MyAccountAddressView's and CheckoutAddressView's (/MyAccount/Addresses, /Checkout/Addresses).
            Assert.Contains("Account-AddressEdit", fileSystemTheme.PartialViews.Keys);
            Assert.Contains("Account-AddressField", fileSystemTheme.PartialViews.Keys);
            // One content path serves both as the partial view Account-AddressEdit and as the
            // front-end resource under the DotLiquid- prefixed key.
            Assert.Equal(fileSystemTheme.PartialViews["Account-AddressEdit"], fileSystemTheme.FrontEndResources["DotLiquid-Account-AddressEdit"]);
            // The tags as the start registers them (the naming of members, which it sets too, is put back for other tests).
            var program = new ReadOnlyCollection<Assembly>(new[] { typeof(ThemeParser).Assembly });
            // The convention is saved before the startup task sets it and restored straight after,
            // so only the tag registrations remain for the parses below.
            var naming = Template.NamingConvention;
            new LoadTemplateExtensionsStartupTask(new AssemblyProvider { Assemblies = program, PotentialDependencyAssemblies = program }).Run(null, null);
            Template.NamingConvention = naming;
            // Existing {{ and }} are first turned into {|{ and }|} so they are not read as output
            // tags, then [[ ]] and [% %] become {{ }} and {% %}; for example '{{a}} [[b]]' becomes
            // '{|{a}|} {{b}}'. Doing the replacements in the other order would escape the braces
            // just created.
            string Liquid(string text) => text.Replace("{{", "{|{").Replace("}}", "}|}").Replace("[[", "{{").Replace("]]", "}}").Replace("[%", "{%").Replace("%]", "%}");
            foreach (var view in fileSystemTheme.PartialViews)
            {
                // Parse throws on syntax or a tag it does not know, which fails the test; nothing
                // is rendered.
                Template.Parse(Liquid(resources.GetContent(view.Value)));
            }

            // The widgets' templates, which their pages render the same way (MobileCart's, for the mobile cart page).
            foreach (var widget in theme.ContentItemTemplates.Where(o => o.TemplateType == ContentItemTemplateType.Widget))
            {
                Template.Parse(Liquid(widget.HtmlContent));
            }
        }

        /// <summary>
        /// The VMI cart popup writes the location-change site message into an AngularJS string literal: a message with
        /// an apostrophe comes out escaped, so the binding stays one string.
        /// </summary>
        [Fact]
        public void VmiCartPopup_WritesALocationChangeMessageWithAnApostrophe_EscapedInItsBinding()
        {
            var program = new ReadOnlyCollection<Assembly>(new[] { typeof(ThemeParser).Assembly });
            var naming = Template.NamingConvention;
            new LoadTemplateExtensionsStartupTask(new AssemblyProvider { Assemblies = program, PotentialDependencyAssemblies = program }).Run(null, null);
            Template.NamingConvention = naming;
            var popup = new LegacySystemResourceFileProvider().GetContent("~/SystemResources/Themes/Responsive/Views/Directives/Vmi/VmiCartPopup.cshtml");
            var messageProvider = MessageProvider.Current;
            // CallBase leaves every other message to the real provider; only the location-change
            // message is replaced, with one that holds an apostrophe.
            var messages = new Mock<MessageProvider> { CallBase = true };
            messages.Setup(o => o.GetMessage("Vmi_Cart_Location_Changes", It.IsAny<string>(), It.IsAny<string>())).Returns("Your cart's items are for {0}.");
            MessageProvider.SetCurrent(messages.Object);
            try
            {
                var html = Template.Parse(popup.Replace("{{", "{|{").Replace("}}", "}|}").Replace("[[", "{{").Replace("]]", "}}").Replace("[%", "{%").Replace("%]", "%}")).Render();

                // The apostrophe must come out as \' inside the single-quoted expression, which
                // keeps its escaped {|{ }|} form in the output.
                Assert.Contains(@"{|{'Your cart\'s items are for {0}.'.replace('{0}', vm.cartLocationName)}|}", html);
            }
            finally
            {
                // The process-wide provider is put back even when an assertion fails.
                MessageProvider.SetCurrent(messageProvider);
            }
        }
    }
}
