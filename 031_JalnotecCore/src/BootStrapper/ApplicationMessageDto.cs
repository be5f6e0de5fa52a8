namespace Jalnotec.Core.BootStrapper
{
    /// <summary>
    /// A default application message (its text and description) that LoadDefaultDataStartupTask
    /// adds when the message is missing.
    /// </summary>
    public class ApplicationMessageDto
    {
        public string Message { get; set; }

        public string Description { get; set; }
    }
}
