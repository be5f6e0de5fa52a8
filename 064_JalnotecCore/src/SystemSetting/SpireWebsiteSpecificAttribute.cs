/*
 * An attribute carrying an action and an optional list of values. It stores both unchanged, and
 * Values stays null when none are given.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.SystemSetting
{
    public class SpireWebsiteSpecificAttribute : Attribute
    {
        public SpireWebsiteSpecificAttribute(ActionType action, string[] values = null)
        {
            this.Action = action;
            this.Values = values;
        }

        public ActionType Action { get; set; }

        public ICollection<string> Values { get; set; }

        public enum ActionType
        {
            NotSet,
            ShowOnlyProvidedValues,
            Hide,
            Approval
        }
    }

}
