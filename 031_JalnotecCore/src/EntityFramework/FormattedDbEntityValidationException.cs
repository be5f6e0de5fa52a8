/*
 * Wraps Entity Framework's DbEntityValidationException so that Message lists each failing entity
 * and each property error. The text is built again from the inner exception on every read of
 * Message and is not cached.
 */
using System;
using System.Data.Entity.Validation;
using System.Text;

namespace Jalnotec.Core.EntityFramework
{
    public sealed class FormattedDbEntityValidationException : Exception
    {
        /// <summary>
        /// A null message makes base.Message return the runtime's default text, and that text is
        /// what the fallback at the end of Message returns.
        /// </summary>
        public FormattedDbEntityValidationException(DbEntityValidationException innerException)
            : base(null, innerException)
        {
        }

        public override string Message
        {
            get
            {
                // If null was passed to the constructor, InnerException is null here, so the check
                // fails and base.Message is returned.
                var innerException = InnerException as DbEntityValidationException;
                if (innerException != null)
                {
                    var stringBuilder = new StringBuilder();

                    // The two blank lines make the list start below any text that comes before the
                    // message.
                    stringBuilder.AppendLine();
                    stringBuilder.AppendLine();

                    foreach (var validationResult in innerException.EntityValidationErrors)
                    {
                        // Example output is a line such as: - Entity of type
                        // "Jalnotec.Data.Entities.Brand" in state "Added" has the following
                        // validation errors:, followed by one "--" line for each property error.
                        stringBuilder.AppendLine(string.Format(
                            "- Entity of type \"{0}\" in state \"{1}\" has the following validation errors:",
                            validationResult.Entry.Entity.GetType().FullName,
                            validationResult.Entry.State));

                        foreach (var validationError in validationResult.ValidationErrors)
                        {
                            stringBuilder.AppendLine("-- Property: \"" + validationError.PropertyName + "\", Error: \"" + validationError.ErrorMessage + "\"");
                        }
                    }

                    stringBuilder.AppendLine();

                    return stringBuilder.ToString();
                }

                return base.Message;
            }
        }
    }
}
