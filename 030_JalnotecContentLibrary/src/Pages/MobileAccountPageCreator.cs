/*
 * Builds the mobile Account page: a root page flagged as a mobile app page, four MobileLinkList
 * widgets in its "Content" zone, and seven MobileLinkListAction children spread over those lists
 * as three, one, two and one. Each action's Type is the name of a MobileLinkListActionType value.
 * All lists are initialized before any is saved, and likewise all actions. The page is saved
 * before the lists and the lists before the actions, all with one timestamp.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Pages
{
    public class MobileAccountPageCreator : AbstractContentCreator<MobileAccountPage>
    {
        protected override MobileAccountPage Create()
        {
            var page = this.InitializePage<MobileAccountPage>(null);
            // Title's setter on MobileAccountPage discards the value, but a C# chained assignment
            // yields the assigned value, so Name still becomes "Account".
            page.Name = page.Title = "Account";
            page.IsMobileAppPage = true;


            var date = DateTimeProvider.Current.Now;

            this.SaveItem(page, date);

            // Starts at -1 so that the pre-increments give the lists SortOrder 0, 1, 2 and 3 in
            // creation order.
            int sortOrder = -1;

            var list1Widget = this.InitializeWidget<MobileLinkList>("Content", page);
            list1Widget.Layout = "List";
            list1Widget.SortOrder = ++sortOrder;

            var list2Widget = this.InitializeWidget<MobileLinkList>("Content", page);
            list2Widget.Layout = "List";
            list2Widget.SortOrder = ++sortOrder;

            var list3Widget = this.InitializeWidget<MobileLinkList>("Content", page);
            list3Widget.Layout = "List";
            list3Widget.SortOrder = ++sortOrder;

            var list4Widget = this.InitializeWidget<MobileLinkList>("Content", page);
            list4Widget.Layout = "List";
            list4Widget.SortOrder = ++sortOrder;

            this.SaveItem(list1Widget, date);
            this.SaveItem(list2Widget, date);
            this.SaveItem(list3Widget, date);
            this.SaveItem(list4Widget, date);

            var list1Action1 = this.InitializeWidget<MobileLinkListAction>("Mobile Link List Actions", list1Widget);
            // ToString stores the enum member's name, for example "OrderHistory", as the Type
            // string.
            list1Action1.Type = MobileLinkListActionType.OrderHistory.ToString();

            var list1Action2 = this.InitializeWidget<MobileLinkListAction>("Mobile Link List Actions", list1Widget);
            list1Action2.Type = MobileLinkListActionType.Lists.ToString();

            var list1Action3 = this.InitializeWidget<MobileLinkListAction>("Mobile Link List Actions", list1Widget);
            list1Action3.Type = MobileLinkListActionType.SavedOrders.ToString();

            var list2Action1 = this.InitializeWidget<MobileLinkListAction>("Mobile Link List Actions", list2Widget);
            list2Action1.Type = MobileLinkListActionType.ChangeCustomer.ToString();

            var list3Action1 = this.InitializeWidget<MobileLinkListAction>("Mobile Link List Actions", list3Widget);
            list3Action1.Type = MobileLinkListActionType.ViewAccountOnWebsite.ToString();

            var list3Action2 = this.InitializeWidget<MobileLinkListAction>("Mobile Link List Actions", list3Widget);
            list3Action2.Type = MobileLinkListActionType.Settings.ToString();

            var list4Action1 = this.InitializeWidget<MobileLinkListAction>("Mobile Link List Actions", list4Widget);
            list4Action1.Type = MobileLinkListActionType.SignOut.ToString();

            // Saved only after all four lists, which are the parents these actions were
            // initialized against.
            this.SaveItem(list1Action1, date);
            this.SaveItem(list1Action2, date);
            this.SaveItem(list1Action3, date);
            this.SaveItem(list2Action1, date);
            this.SaveItem(list3Action1, date);
            this.SaveItem(list3Action2, date);
            this.SaveItem(list4Action1, date);

            return page;
        }
    }
}
