/*
 * One attribute value in a facet: its id, raw and display value, the match count, a sort position,
 * a selected flag, and optional style parent and child ids.
 */
namespace Jalnotec.Core.Plugins.Search.Dtos;

using System;

public class AttributeValueFacetDto
{
  public Guid AttributeValueId { get; set; }

  public string Value { get; set; }

  public string ValueDisplay { get; set; }

  public int Count { get; set; }

  public int SortOrder { get; set; }

  public bool Selected { get; set; }

  public Guid? StyleParentId { get; set; }

  public Guid? StyleChildId { get; set; }
}
