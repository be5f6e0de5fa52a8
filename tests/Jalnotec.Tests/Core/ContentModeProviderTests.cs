/*
 * Checks how ContentModeProvider picks the content mode. With no signed cookie the visitor only
 * views. A preview mode, or a page context's mode once one is set, decides whether unpublished
 * content shows. None of this may write a cookie.
 */
namespace Jalnotec.Tests.Core
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.Utilities;
    using Moq;
    using Xunit;

    public class ContentModeProviderTests
    {
        [Fact]
        public void WithoutTheSignedCookie_TheVisitorViews_AndSeesNoUnpublishedContent()
        {
            // The mock has no setup, so the provider finds no cookie and no CMS signature.
            var cookieManager = new Mock<ICookieManager>();
            var provider = new ContentModeProvider(cookieManager.Object);

            Assert.Equal(ContentMode.Viewing, provider.CurrentContentMode);
            Assert.False(provider.DisplayUnpublishedContent);
            Assert.False(provider.HasValidCmsSignature);
        }

        [Fact]
        public void APreviewOrThePageContextsMode_ShowsUnpublishedContent_WithoutWritingACookie()
        {
            var cookieManager = new Mock<ICookieManager>();
            var provider = new ContentModeProvider(cookieManager.Object);

            // Previewing in Editing mode turns on unpublished content for this provider.
            provider.PreviewMode(ContentMode.Editing);
            Assert.Equal(ContentMode.Editing, provider.CurrentContentMode);
            Assert.True(provider.DisplayUnpublishedContent);

            // The page context's mode is asked instead of the provider's own.
            provider.SetGetPageContextContentMode(() => ContentMode.Viewing);
            // Once a page context function is set it overrides the preview, and Viewing hides
            // unpublished content again.
            Assert.False(provider.DisplayUnpublishedContent);
            // Preview and mode changes never add a cookie.
            cookieManager.Verify(o => o.Add(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<System.DateTimeOffset?>()), Times.Never());
        }
    }
}
