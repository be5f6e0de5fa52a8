/*
 * Carries the unit of work, an optional language id and a reviewer flag for a language change; the
 * id defaults to null and the flag to false.
 */
using System;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class SetLanguageParameter
    {
        public SetLanguageParameter(IUnitOfWork unitOfWork, Guid? languageId = null, bool isReviewer = false)
        {
            UnitOfWork = unitOfWork;
            LanguageId = languageId;
            IsReviewer = isReviewer;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public Guid? LanguageId { get; set; }

        public bool IsReviewer { get; set; }
    }
}
