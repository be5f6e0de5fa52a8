/*
 * Turns a DateTime into a string, leaving the format to implementations.
 */
using System;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IDateFormatter
    {
        string FormatDate(DateTime dateTime);

    }
}
