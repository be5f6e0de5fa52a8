/*
 * Choices for handling a deleted record; each member's number is fixed explicitly.
 */
namespace Jalnotec.Integration.Enums
{
    public enum DeleteAction
    {
        SetField = 0,
        DeleteRecord = 1,
        Ignore = 2,
        Update = 3,
        DeleteFromWebsiteForAddedRecords = 4,
        AutoDisable = 5
    }
}
