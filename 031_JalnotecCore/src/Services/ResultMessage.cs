/*
 * Holds a message Name and its text; the constructor sets both to empty strings, not null.
 */
namespace Jalnotec.Core.Services
{
    public class ResultMessage
    {
        public ResultMessage()
        {
            this.Name = string.Empty;
            this.Message = string.Empty;
        }

        public string Name { get; set; }

        public string Message { get; set; }
    }
}
