/*
 * Runs the wish list service, controller and line handlers against the shared test database. Each
 * test makes its own user with NewUser, then SignedIn points the container's
 * NonHttpSiteContextService mock at that user (and optionally a bill-to) and resolves the service,
 * so SignedIn must come before any service call. The constructor swaps two settings objects in the
 * container and keeps their undo actions; Dispose resets the mock and runs the undo actions. The
 * static constructor applies the static maps once for the class.
 */
namespace Jalnotec.Tests.Quotes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Jalnotec.WishLists.Services;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.SystemSettings;
    using Jalnotec.WishLists.WebApi.V1;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Moq;
    using Xunit;

    /// <summary>
    /// The wish list service as the container builds it (its handler chains found by the handler
    /// factory), on the test database, for a signed-in shopper.
    /// </summary>
    public class WishListServiceTests : IDisposable
    {
        /// <summary>
        /// Holds one undo action for each TestDatabase.Replace call; Dispose runs them to put the
        /// container's registrations back.
        /// </summary>
        private readonly Action[] restore;

        public WishListServiceTests()
        {
            // Settings are read through the cache key provider's SQL Server text, which PostgreSQL
            // refuses (README); the list settings answer as their defaults do. The tests after these read the
            // program's own again.
            var settings = new Mock<WishlistsSettings>();
            // Only AllowMultiple is set up; every other member of this loose mock answers its
            // type's default.
            settings.Setup(o => o.AllowMultiple).Returns(true);
            // Another test registers storefront API settings that answer a default page size of 0, which the list's
            // paging divides by (RemoveWishList reads the list through it): these answer the setting's default, 8.
            this.restore = new[] { TestDatabase.Replace(settings.Object), TestDatabase.Replace(Mock.Of<Jalnotec.Core.SystemSetting.Groups.SiteConfigurations.StorefrontApiSettings>(o => o.DefaultPageSize == 8)) };
        }

        // The maps as the start's mapper tasks build them (with 048's wish list profile).
        static WishListServiceTests() => Jalnotec.Core.WebApi.Extensions.StaticMapper.Apply();

        // The shared container's site context answers no context again, as the other tests expect.
        public void Dispose()
        {
            // Clears the shared mock's setups so the next test gets no context.
            SiteContextService().Reset();
            Array.ForEach(this.restore, o => o());
        }

        /// <summary>
        /// Every call reaches the same container-held mock, so a setup made through it lasts until
        /// a reset.
        /// </summary>
        private static Mock<ISiteContextService> SiteContextService() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));

        /// <summary>
        /// Guid.Empty means no signed-in user, and the context then answers a null UserProfileDto;
        /// billTo left null gives a context with no customer. Each call gives a new website id that
        /// matches no stored website.
        /// </summary>
        private static IWishListService SignedIn(Guid userProfileId, Customer billTo = null)
        {
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid() });
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" });
            siteContext.Setup(o => o.UserProfileDto).Returns(userProfileId == Guid.Empty ? null : new UserProfileDto { Id = userProfileId });
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            SiteContextService().Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            // Resolved only after the mock is set, so the service sees this context.
            return TestDatabase.Locator.GetInstance<IWishListService>();
        }

        private static Guid NewUser()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // A new GUID in the user name keeps it unique across runs.
            var user = new UserProfile { UserName = "wish_" + Guid.NewGuid().ToString("N"), FirstName = "Wanda", LastName = "List", Email = "wanda@example.com" };
            // The user repository takes the sign-in service (042), which is not built yet.
            unitOfWork.DataProvider.Insert(user);
            // After Save the generated Id is set and is returned.
            unitOfWork.Save();
            return user.Id;
        }

        [Fact]
        public void AWishList_IsCreatedOnceByName_ForTheSignedInShopper()
        {
            var userId = NewUser();
            var service = SignedIn(userId);

            var added = service.AddWishList(new AddWishListParameter { Name = "Tools", Description = "for the shop" });
            Assert.Equal(ResultCode.Success, added.ResultCode);
            Assert.Equal(new object[] { userId, "Tools" }, new object[] { added.WishList.UserProfileId, added.WishList.Name });
            // A second add with the same name for the same user answers NameAlreadyExists, and the
            // count below shows that no second row was written.
            Assert.Equal(SubCode.NameAlreadyExists, service.AddWishList(new AddWishListParameter { Name = "Tools" }).SubCode);

            Assert.Equal(1, TestDatabase.UnitOfWork().GetRepository<WishList>().GetTable().Count(o => o.UserProfileId == userId));
        }

        [Fact]
        public void AUsersWishLists_AreTheListsItOwns_NotTheOnesItLastEdited()
        {
            var owner = NewUser();
            var editor = NewUser();
            var unitOfWork = TestDatabase.UnitOfWork();
            // Owner and last editor are different users, so the owner's navigation can only match
            // through UserProfileId.
            var list = new WishList { Name = "Owned", UserProfileId = owner, ModifiedByUserProfileId = editor };
            unitOfWork.DataProvider.Insert(list);
            unitOfWork.Save();

            var users = TestDatabase.UnitOfWork().GetRepository<UserProfile>();
            // The owner's WishLists holds just this list; the editor's is empty even though
            // ModifiedByUserProfileId names the editor.
            Assert.Equal(new[] { list.Id }, users.Get(owner).WishLists.Select(o => o.Id));
            Assert.Empty(users.Get(editor).WishLists);
        }

        [Fact]
        public void WithoutASignedInShopper_AddingAList_IsForbidden()
        {
            var result = SignedIn(Guid.Empty).AddWishList(new AddWishListParameter { Name = "Nobody's" });

            Assert.Equal(SubCode.WishListAccessIsForbidden, result.SubCode);
        }

        [Fact]
        public void TheWishListEndpoint_AsTheContainerMakesIt_ListsTheShoppersLists()
        {
            var userId = NewUser();
            SignedIn(userId).AddWishList(new AddWishListParameter { Name = "Garden" });

            // The controller takes the wish list PDF service (048, over 046's generator and the site's files).
            var controller = TestDatabase.Locator.GetInstance<WishListsV1Controller>();
            // The controller needs a configuration with the attribute routes, and a request tied
            // to it, before it can answer a negotiated result.
            controller.Configuration = new HttpConfiguration();
            controller.Configuration.MapHttpAttributeRoutes(new InheritanceDirectRouteProvider());
            controller.Configuration.EnsureInitialized();
            controller.Request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/v1/wishlists");
            controller.Request.SetConfiguration(controller.Configuration);

            // Result blocks on the task; the answer must be a 200 carrying a
            // WishListCollectionModel.
            var model = Assert.IsType<OkNegotiatedContentResult<WishListCollectionModel>>(controller.GetCollectionAsync().Result).Content;
            // Only "Garden", since the user is new and owns just that list.
            Assert.Equal(new[] { "Garden" }, model.WishListCollection.Select(o => o.Name).ToArray());
        }

        /// <summary>
        /// Changing a line (PATCH api/v1/wishlists/{id}/wishlistlines/{lineId}) sets its quantity and notes and,
        /// moved to the top, renumbers the list; removing a line closes the gap (both on PostgreSQL's statement).
        /// </summary>
        [Fact]
        public void ALineMovedToTheTop_RenumbersTheList_AndARemovedLineLeavesNoGap()
        {
            var userId = NewUser();
            var list = SignedIn(userId).AddWishList(new AddWishListParameter { Name = "Moves" }).WishList;
            var unitOfWork = TestDatabase.UnitOfWork();
            // Makes three products, each with one line, with sort orders 1, 2 and 3; each product
            // is saved before its line takes product.Id.
            var lines = Enumerable.Range(1, 3).Select(i =>
            {
                var number = "WL" + i + Guid.NewGuid().ToString("N").Substring(0, 8);
                var product = new Product { ErpNumber = number, Name = number, UrlSegment = number, UnitOfMeasure = "EA" };
                unitOfWork.DataProvider.Insert(product);
                unitOfWork.Save();
                var line = new WishListProduct { WishListId = list.Id, ProductId = product.Id, QtyOrdered = 1, UnitOfMeasure = "EA", Notes = string.Empty, SortOrder = i };
                unitOfWork.DataProvider.Insert(line);
                return line;
            }).ToArray();
            unitOfWork.Save();
            // Reads each line's stored sort order fresh, in the order of lines; a deleted line
            // finds no row, so SingleOrDefault gives 0.
            int[] SortOrders() => lines.Select(o => unitOfWork.GetRepository<WishListProduct>().GetTable().Where(p => p.Id == o.Id).Select(p => p.SortOrder).SingleOrDefault()).ToArray();

            // The chain is built by hand: the update handler, built with null, hands on to the
            // update chain's own reorder handler.
            var update = new Jalnotec.WishLists.Services.Handlers.UpdateWishListLineHandler.UpdateWishListLine(null) { NextHandler = new Jalnotec.WishLists.Services.Handlers.UpdateWishListLineHandler.ReorderWishListLines() };
            // Moves the third line to sort order 1 and sets its quantity to 4 and its notes to
            // "four"; the list is passed in through GetWishListResult.
            var updated = update.Execute(unitOfWork, new UpdateWishListLineParameter(list.Id, lines[2].Id) { Qty = 4, Notes = "four", SortOrder = 1, GetWishListResult = new GetWishListResult { WishList = list } }, new UpdateWishListLineResult());

            Assert.Equal(ResultCode.Success, updated.ResultCode);
            Assert.Equal((4m, "four"), (updated.WishListLine.QtyOrdered, updated.WishListLine.Notes));
            // Worked: the lines were 1, 2, 3; the third moves to 1, and the first two shift down
            // to 2 and 3.
            Assert.Equal(new[] { 2, 3, 1 }, SortOrders());

            // The first line, now at sort order 2, is deleted in the same unit of work before the
            // remove chain's reorder handler runs.
            unitOfWork.GetRepository<WishListProduct>().Delete(lines[0]);
            new Jalnotec.WishLists.Services.Handlers.RemoveWishListLineHandler.ReorderWishListLines().Execute(unitOfWork, new RemoveWishListLineParameter(list.Id, lines[0].Id), new RemoveWishListLineResult());

            // Worked: the deleted line reads 0, the line at 3 closes the gap to 2, and the line at
            // 1 stays at 1.
            Assert.Equal(new[] { 0, 2, 1 }, SortOrders());
        }

        [Fact]
        public void SharingAListWithAllTheCustomersUsers_TiesItToTheBillTo_AndDeletingItRemovesIt()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // The saved bill-to becomes the context's BillTo for this shopper.
            var billTo = new Customer { CustomerNumber = "W" + Guid.NewGuid().ToString("N").Substring(0, 10), CompanyName = "Listing Co", IsBillTo = true, IsActive = true };
            unitOfWork.DataProvider.Insert(billTo);
            unitOfWork.Save();
            var service = SignedIn(NewUser(), billTo);
            var list = service.AddWishList(new AddWishListParameter { Name = "Shared" }).WishList;

            var shared = service.UpdateWishList(new UpdateWishListParameter(list.Id) { Name = "Shared", ShareOption = "AllCustomerUsers", AllowEdit = true });
            Assert.Equal(ResultCode.Success, shared.ResultCode);
            var stored = TestDatabase.UnitOfWork().GetRepository<WishList>().GetTable().Single(o => o.Id == list.Id);
            // The stored list takes the context's bill-to as CustomerId, along with the share
            // option and the edit flag.
            Assert.Equal(new object[] { billTo.Id, "AllCustomerUsers", true }, new object[] { stored.CustomerId, stored.ShareOption, stored.AllowEdit });

            // Removing answers Success, and no row with the list's id is left.
            Assert.Equal(ResultCode.Success, service.RemoveWishList(new RemoveWishListParameter(list.Id)).ResultCode);
            Assert.False(TestDatabase.UnitOfWork().GetRepository<WishList>().GetTable().Any(o => o.Id == list.Id));
        }

        [Fact]
        public void ATagSentTwiceInOneRequest_IsStoredOnce()
        {
            var service = SignedIn(NewUser());
            var list = service.AddWishList(new AddWishListParameter { Name = "Tagged" }).WishList;

            // The two tags differ only in letter case; the count below expects a single stored
            // row.
            var added = service.AddWishListTagCollection(new AddWishListTagCollectionParameter { WishListId = list.Id, AddWishListTagParameterCollection = new[] { new AddWishListTagParameter { Tag = "Urgent" }, new AddWishListTagParameter { Tag = "urgent" } } });

            Assert.Equal(ResultCode.Success, added.ResultCode);
            Assert.Equal(1, TestDatabase.UnitOfWork().GetRepository<UserProfileWishListTag>().GetTable().Count(o => o.WishListId == list.Id));
        }
    }
}
