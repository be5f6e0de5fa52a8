namespace Jalnotec.WebFramework.Content.Services
{
    /// <summary>
    /// The publishing states a status term of the content tree's filter names (its key).
    /// </summary>
    public enum TreeFilterStatusType
    {
        Published,
        Unpublished,
        WaitingForApproval
    }
}
