/*
 * Time units used to express how often a job recurs.
 */
namespace Jalnotec.Integration.Enums
{
    public enum IntegrationRecurringType
    {
        Minutes = 0,
        Hours = 1,
        Days = 2,
        Months = 3
    }
}
