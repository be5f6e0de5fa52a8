/*
 * Defines integration connector setting choices as enums whose Description attributes hold display
 * text that differs from the member names; each enum has a zero member, which is its default
 * value.
 */
using System.ComponentModel;

namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    public enum IfsAurenaVersion
    {
        [Description("Version 10, Update 6+")]
        Ten = 0,
    }

    public enum IfsVersion
    {
        [Description("9.x")]
        Nine = 0,
    }

    /// <summary>
    /// Four treatments numbered 0 through 3; DoNotSubmitContact, as zero, is the default.
    /// </summary>
    public enum Prophet21OrderSubmitContactTreatment
    {
        [Description("Do not submit contact")]
        DoNotSubmitContact = 0,
        [Description("Use API to lookup/submit")]
        UseApiToLookupAndSubmit = 1,
        [Description("Contact from Customer")]
        ContactFromCustomer = 2,
        [Description("Contact from User")]
        ContactFromUser = 3,
    }

    public enum Prophet21Version
    {
        [Description("2017.2")]
        TwentySeventeen = 0,
        [Description("2018.1")]
        TwentyEighteen = 1,
    }

    public enum SXeVersion
    {
        [Description("6.1")]
        SixOne = 0,
        [Description("10")]
        Ten = 1,
        [Description("11")]
        Eleven = 2,
    }
}
