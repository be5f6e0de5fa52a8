namespace Jalnotec.Tests.Content
{
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Providers;
    using Xunit;

    public class ListPagesTests
    {
        /// <summary>
        /// The theme's links (urlForPage) and the wish list share mails (RedirectTo/MyListDetailPage) name the list pages by
        /// their class: each is a page type that the content start makes through its creator.
        /// </summary>
        [Fact]
        public void TheListPagesTheThemeAndMailsName_ArePageTypesWithCreators()
        {
            var types = TestDatabase.Locator.GetInstance<IContentItemTypeProvider>();
            var creators = TestDatabase.Locator.GetInstance<IContentCreatorFactory>();

            foreach (var name in new[] { "MyListsPage", "MyListDetailPage", "StaticListPage" })
            {
                var type = types.GetTypeForClassName(name);
                Assert.NotNull(typeof(IContentCreatorFactory).GetMethod("GetCreator").MakeGenericMethod(type).Invoke(creators, null));
            }
        }
    }
}
