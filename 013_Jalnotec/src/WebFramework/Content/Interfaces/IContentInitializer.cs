using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentInitializer : IDependency
    {
        /// <summary>
        /// Run does the base seeding for one website. RunOptional can be called on its own, so it
        /// must not depend on Run having just executed.
        /// </summary>
        void Run(Guid websiteId);

        /// <summary>
        /// In addition to the logic for the run method, run optional is a way to allow addition seeding of content
        /// the intent of this method was for clients or partners to have a place to create seeding without having
        /// to rerun the Run method and only have this method called
        /// </summary>
        /// <param name="websiteId"></param>
        void RunOptional(Guid websiteId);

        /// <summary>
        /// After initializing the content creators, there are things that may have prevented us from creating all of the content
        /// if we allow this to proceed, it will just complain about us not being able to resolve the parent content because we didn't create it
        /// </summary>
        /// <returns>A list of skipped content creators with valid parent content keys.</returns>
        IList<IContentCreator> FindSkippedCreators();
    }
}
