namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// The first step in content creation is you looking at the code and creating all the content creator objects we have for our core content types.
    /// These are objects we use for initializing content types like MyAccountHomepage, RequisitionApprovalList, B2BCompanies, etc.
    /// We use this methodology for any content types we know our clients will want to use (that they can't be notified about before they install the platform).
    /// We have what we call "Content Creators" – These are classes that define a content type and specials rules on how that type works as a singleton.
    /// </summary>
    /// <remarks>
    /// Since we don’t want ALL of those content types being created for anyone who installs the application, we have ALSO created another CREATOR <see cref="IContentCreator"/> object called an OptionalContentCreator.
    /// The idea here is this: “We will only create the optional content if all the parent content exists.”
    /// If we initialize the content types for you (like what was included in DEMO UG 4.5.1 installs), you cannot initialize the optional content for that content type.
    /// </remarks>
    public interface IOptionalContentCreatorV2 : IOptionalContentCreator
    {
        /// <summary>
        /// Implements the logic that determines whether the object being created already exists
        /// </summary>
        bool ExistsForWebsite(out string message);
    }
}
