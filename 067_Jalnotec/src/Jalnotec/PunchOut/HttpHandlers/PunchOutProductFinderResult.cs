/*
 * Carries the outcome of a punch-out product lookup: the matched Product, which kind of lookup
 * produced it, and a message that starts as an empty string.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using Jalnotec.Data.Entities;

    public class PunchOutProductFinderResult
    {
        public virtual Product Product { get; set; }

        public virtual PunchOutProductFinderResultType ResultType { get; set; }

        public virtual string Message
        {
            get
            {
                return _message;
            }

            set
            {
                _message = value;
            }
        }

        private string _message = "";
    }
}
