/*
 * Method-only marker attribute that carries no data.
 */
using System;

namespace Jalnotec.Core.Interfaces.Data
{
    [AttributeUsage(AttributeTargets.Method)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute()
        {
        }
    }
}
