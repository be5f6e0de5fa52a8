// Stand-in for the unserved OWIN package (assembly Owin): the application builder that an OWIN host
// hands to the site's startup. The start only passes it on, so it declares no members.
namespace Owin
{
	public interface IAppBuilder
	{
	}
}
