/*
 * A repeatable property attribute that names page types, either by Type.Name or by string.
 * HasDependency decides from those names whether a given page class is blocked.
 */
using System;
using System.Linq;

namespace Jalnotec.WebFramework.Content.Attributes
{
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
  public class ContentPageTypeDependencyAttribute : Attribute
  {
    public ContentPageTypeDependencyAttribute(Type pageType, bool isEqual = true)
    {
      // Only the simple type name is stored. Types with the same name in different namespaces
      // therefore compare as equal.
      PageTypeNames = new string[1] { pageType.Name };
      IsEqual = isEqual;
    }

    public ContentPageTypeDependencyAttribute(Type[] pageTypes, bool isEqual = true)
    {
      PageTypeNames = pageTypes.Select(o => o.Name).ToArray();
      IsEqual = isEqual;
    }

    public ContentPageTypeDependencyAttribute(string pageTypeName, bool isEqual = true, string dependencyDetailsText = null)
    {
      PageTypeNames = new string[1] { pageTypeName };
      IsEqual = isEqual;
      DependencyDetailsText = dependencyDetailsText;
    }

    public ContentPageTypeDependencyAttribute(string[] pageTypeNames, bool isEqual = true, string dependencyDetailsText = null)
    {
      PageTypeNames = pageTypeNames;
      IsEqual = isEqual;
      DependencyDetailsText = dependencyDetailsText;
    }

    /// <summary>
    /// When IsEqual is true, the result is true if pageClass matches none of the names, and
    /// dependencyText stays null. For example, with names {"HomePage"}, "HomePage" gives false and
    /// "ProductPage" gives true. When IsEqual is false, the result is true if pageClass matches a
    /// name, and only then is dependencyText set to DependencyDetailsText.
    /// </summary>
    public bool HasDependency(string pageClass, out string dependencyText)
    {
      dependencyText = null;
      if (IsEqual)
        return PageTypeNames.All(o => o != pageClass);
      var hasDependency = PageTypeNames.Any(o => o == pageClass);
      if (hasDependency)
        dependencyText = DependencyDetailsText;
      return hasDependency;
    }

    public string[] PageTypeNames { get; }

    public bool IsEqual { get; }

    public string DependencyDetailsText { get; set; }
  }
}
