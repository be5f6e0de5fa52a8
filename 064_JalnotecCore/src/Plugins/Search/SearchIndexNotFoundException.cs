/*
 * Exception that carries only a message, passed to the base Exception.
 */
namespace Jalnotec.Core.Plugins.Search;

using System;

[Serializable]
public class SearchIndexNotFoundException : Exception
{
  public SearchIndexNotFoundException(string message)
      : base(message)
  {
  }
}
