namespace Jalnotec.Order.Dtos
{
    /// <summary>
    /// Holds the file content as text and not as bytes.
    /// </summary>
    public class FileModel
    {
        /// <summary>
        /// Content of the file.
        /// </summary>
        public string FileContent { get; set; }

        /// <summary>
        /// Filename for the file.
        /// </summary>
        public string FileName { get; set; }
    }
}
