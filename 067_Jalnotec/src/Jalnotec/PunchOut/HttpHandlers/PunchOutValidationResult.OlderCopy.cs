/*
 * Outcome of validating a parsed punch-out session; the setup service branches on IsValid and
 * sends Message as the error text.
 */
namespace JalnoTec.PunchOut.HttpHandlers
{
    using Jalnotec.Data.Entities;

    public class PunchOutValidationResult
    {
        public virtual bool IsValid { get; set; }
        public virtual string Message { get; set; }
        public virtual UserProfile UserProfile { get; set; }
               
    }
}
