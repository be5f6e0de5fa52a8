/*
 * Passes each intercepted call to the next Unity pipeline handler and, if it throws, rethrows a
 * HandlerException carrying the name and order read from attributes on the method's declaring
 * type.
 */
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Exceptions;
using Unity.Interception.PolicyInjection.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.IocContainer.Unity.AOP
{
  public class ChainOfResponsibilityHandler : ICallHandler
  {
    public IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext)
    {
      try
      {
        // Calling getNext() returns the next handler, which receives the same input and delegate
        // so the chain continues.
        return getNext()(input, getNext);
      }
      catch (Exception ex)
      {
        // These stay 0 and empty when the declaring type is null or lacks these attributes; if an
        // attribute repeats, the last one enumerated wins.
        int order = 0;
        string handlerName = string.Empty;
        Type type = input.MethodBase.DeclaringType;
        if (type != null)
        {
          foreach (object attribute in Enumerable.Select<object, object>(Enumerable.Where<object>((IEnumerable<object>)type.GetCustomAttributes(true), (Func<object, bool>)(x => x is DependencyName || x is DependencyOrder)), x => x))
          {
            if (attribute != null && attribute is DependencyOrder)
              order = ((DependencyOrder)attribute).Order;
            else if (attribute != null && attribute is DependencyName)
              handlerName = ((DependencyName)attribute).Name;
          }
        }
        // The original exception becomes the inner exception.
        throw new HandlerException(handlerName, order, ex.Message, ex);
      }
    }

    public int Order { get; set; }
  }
}
