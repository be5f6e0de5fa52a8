/*
 * Builds the choices for a mobile link list action drop-down. Each MobileLinkListActionType value
 * becomes a key and label pair, computed once per attribute instance. The Options getter filters
 * that list by PageClass on every read, and assigning Options has no effect.
 */
namespace Jalnotec.ContentLibrary.ContentFields
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Common.Extensions;

    public class MobileLinkListActionDropDownContentFieldAttribute : DropDownContentFieldAttribute
    {
        public KeyValuePair<string, string>[] PossibleValues { get; set; }

        public override Type GenericType => typeof(DropDownContentFieldAttribute);

        public MobileLinkListActionDropDownContentFieldAttribute()
            : base()
        {
            // The key is the enum name and the label is its Display name, so QuickOrder gives
            // "Quick Order"; names without one go through SplitCamelCase. Pairs are sorted by key,
            // not by enum order.
            this.PossibleValues = Enum.GetValues(typeof(MobileLinkListActionType))
                .Cast<MobileLinkListActionType>().Select(o => new KeyValuePair<string, string>(o.ToString(), o.GetAttribute<DisplayAttribute>()?.Name ?? o.ToString().SplitCamelCase())).OrderBy(o => o.Key).ToArray();
        }

        public override KeyValuePair<string, string>[] Options
        {
            get
            {
                var options = this.PossibleValues.AsQueryable();

                // On the mobile shop page ViewAccountOnWebsite is removed, matching the key
                // without regard to case.
                if (this.PageClass == "MobileShopPage")
                {
                    options = options.Where(o => !o.Key.EqualsIgnoreCase("ViewAccountOnWebsite"));
                }                

                return options.ToArray();
            }
            set
            {
            }
        }
    }
}
