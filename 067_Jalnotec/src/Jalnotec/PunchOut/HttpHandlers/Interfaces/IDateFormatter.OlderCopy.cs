/*
 * Contract that turns a DateTime into a formatted date string.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using System;

    public interface IDateFormatter
    {
        string FormatDate(DateTime dateTime);
    }
}
