// Stand-in for the ElasticLinq library, which no registry here serves: only the document marks that
// the admin's log documents (SpireLog) carry. Querying through ElasticLinq stays out (see README).
namespace ElasticLinq
{
    using System;

    /// <summary>Marks a document field that the index keeps whole, not analysed.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NotAnalyzedAttribute : Attribute
    {
    }
}

namespace ElasticLinq.Request.Visitors
{
    /// <summary>A document that carries its own id.</summary>
    public interface HasId
    {
        string Id { get; }
    }
}
