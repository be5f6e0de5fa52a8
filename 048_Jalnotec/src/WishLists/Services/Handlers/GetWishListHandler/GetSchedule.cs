/*
 * When the parameter asks for it, loads the current user's email schedule for the wish list and
 * fills in the choices a schedule form offers: the seven weekdays and the days 1 to 31. With the
 * flag off, it passes the result straight to the next handler untouched.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.DataAnnotation;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListHandler
{
    using System.Collections.Generic;

    using Jalnotec.Core.Context;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(GetSchedule))]
    public sealed class GetSchedule : HandlerBase<GetWishListParameter, GetWishListResult>
    {
        private ITranslationLocalizer translationLocalizer;

        public GetSchedule(ITranslationLocalizer translationLocalizer)
        {
            this.translationLocalizer = translationLocalizer;
        }

        public override int Order => 700;

        public override GetWishListResult Execute(IUnitOfWork unitOfWork, GetWishListParameter parameter, GetWishListResult result)
        {
            if (!parameter.GetSchedule)
                return NextHandler.Execute(unitOfWork, parameter, result);

            // The signed-in profile wins over the remembered one; with neither, the id is null.
            var userProfileId = (SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto)?.Id;
            // Matches on result.Id, so the result must already identify the list, which
            // GetWishList (Order 500, below this handler's 700) fills in. Schedule stays null when
            // the user has no row for this list.
            result.Schedule = unitOfWork.GetRepository<WishListEmailSchedule>()
                .GetTable()
                .FirstOrDefault(o => o.WishListId == result.Id && o.UserProfileId == userProfileId);

            // Keys stay the English day names while values are translated labels, so the key
            // "Monday" is stored whatever language the label shows; the order runs Monday to
            // Sunday.
            result.SendDayOfWeekPossibleValues = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Monday", this.translationLocalizer.TranslateLabel("Monday")),
                new KeyValuePair<string, string>("Tuesday", this.translationLocalizer.TranslateLabel("Tuesday")),
                new KeyValuePair<string, string>("Wednesday", this.translationLocalizer.TranslateLabel("Wednesday")),
                new KeyValuePair<string, string>("Thursday", this.translationLocalizer.TranslateLabel("Thursday")),
                new KeyValuePair<string, string>("Friday", this.translationLocalizer.TranslateLabel("Friday")),
                new KeyValuePair<string, string>("Saturday", this.translationLocalizer.TranslateLabel("Saturday")),
                new KeyValuePair<string, string>("Sunday", this.translationLocalizer.TranslateLabel("Sunday"))
            };

            result.SendDayOfMonthPossibleValues = new List<KeyValuePair<int, string>>();
            // Keys are the ints 1 through 31 paired with their plain text, e.g. (5, "5"), offered
            // for every month whatever its length.
            for (var i = 1; i <= 31; i++)
                result.SendDayOfMonthPossibleValues.Add(new KeyValuePair<int, string>(i, i.ToString()));

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
