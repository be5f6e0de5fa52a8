/*
 * A sealed exception type with only a parameterless constructor and no data of its own.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Jalnotec.Data.Providers.EntityFramework
{
    public sealed class FormattedDbEntityValidationException : Exception
    {
        public FormattedDbEntityValidationException()
        {
        }
    }
}
