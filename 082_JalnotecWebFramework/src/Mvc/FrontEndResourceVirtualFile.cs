/*
 * A hosting virtual file whose Open looks up its own virtual path through a theme content provider
 * taken from the dependency locator, and returns that content as a UTF-8 encoded in-memory stream.
 */
using System;
using System.Text;
using System.IO;
using System.Web.Hosting;
using Jalnotec.Common.Dependencies;
using Jalnotec.WebFramework.Theming;
using Jalnotec.WebFramework.Theming.Parameters;
using Jalnotec.WebFramework.Theming.Results;

namespace Jalnotec.WebFramework.Mvc
{
    public class FrontEndResourceVirtualFile : VirtualFile
    {
        public FrontEndResourceVirtualFile(string virtualPath) : base(virtualPath)
        {
        }

        public override Stream Open()
        {
            GetByPathResult getByPathResult = DependencyLocator.Current.GetInstance<IThemeContentProvider>().GetByPath(new GetByPathParameter {Path = VirtualPath});

            // A path with no content fails loudly rather than yielding an empty stream.
            if (getByPathResult.ThemeContentDto == null)
            {
                throw new InvalidOperationException("There was no content found for the path of '" + VirtualPath + "'");
            }

            return new MemoryStream(Encoding.UTF8.GetBytes(getByPathResult.ThemeContentDto.Content));
        }
    }
}
