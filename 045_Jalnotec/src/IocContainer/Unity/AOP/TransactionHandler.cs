/*
 * Wraps an intercepted call in a unit-of-work transaction. The target's immediate base class must
 * hold an instance field named UnitOfWork. A transaction is begun only if none is active, and only
 * that outermost call saves and commits. Failures roll back and clear the unit of work before
 * rethrowing.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.IocContainer.Unity.AOP;

using Unity.Interception.PolicyInjection.Pipeline;

namespace Jalnotec.IocContainer.Unity.AOP
{
    public class TransactionHandler : ICallHandler
    {
        public int Order { get; set; }

        public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
        {
            // The field is looked up on the immediate base type only, but is read regardless of
            // whether it is public or non-public.
            var manager = (IUnitOfWork)input.Target.GetType().BaseType.GetField("UnitOfWork", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(input.Target);
            var transactionActive = manager.DataProvider.TransactionActive;
            if (!transactionActive)
            {
                manager.BeginTransaction();
            }

            var result = getNext()(input, getNext);
            // A failed inner call rolls back even a transaction begun by an outer call. It then
            // clears the unit of work and rethrows with the original stack trace.
            if (result.Exception != null)
            {
                manager.RollbackTransaction();
                manager.Clear(true);
                ExceptionDispatchInfo.Capture(result.Exception).Throw();
            }

            // Nested calls leave saving and committing to the call that began the transaction. If
            // Save or Commit throws, the transaction is rolled back and the same exception
            // propagates.
            if (!transactionActive)
            {
                try
                {
                    manager.Save();
                    manager.CommitTransaction();
                }
                catch
                {
                    manager.RollbackTransaction();
                    manager.Clear(true);
                    throw;
                }
            }

            return result;
        }
    }
}
