/*
 * Builds a list of content tree node models from filter terms, and loads template nodes.
 */
using System.Collections.Generic;
using Jalnotec.ContentAdmin.Models.Shell;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Content.Services;

namespace Jalnotec.WebFramework.ContentAdmin.Services.Interfaces
{
    public interface ITreeBuilderService : IDependency
    {
        /// <summary>
        /// Builds the specified filter terms.
        /// </summary>
        /// <param name="filterTerms">The filter terms.</param>
        IList<ContentTreeNodeModel> Build(IList<TreeFilterSearchTerm> filterTerms);

        /// <summary>
        /// A yes/no query declared alongside the tree-building methods.
        /// </summary>
        bool IsMobileApp();

        /// <summary>
        /// LoadTemplates returns a single node, while LoadTemplateNodes returns a list of nodes.
        /// </summary>
        ContentTreeNodeModel LoadTemplates();

        IList<ContentTreeNodeModel> LoadTemplateNodes();
    }
}
