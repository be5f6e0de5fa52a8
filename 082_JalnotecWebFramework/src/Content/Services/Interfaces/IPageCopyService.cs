/*
 * Declares page copy operations that each take a content key and a name and return an int; the
 * experiment form takes an experiment Guid in place of a copyContent flag.
 */
namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IPageCopyService : IDependency
    {
        int CopyVariantPage(int contentKey, string variantName, bool copyContent);

        int CopyPage(int contentKey, string name, bool copyContent);

        int CopyPageForExperiment(int contentKey, string name, Guid experimentId);
    }
}
