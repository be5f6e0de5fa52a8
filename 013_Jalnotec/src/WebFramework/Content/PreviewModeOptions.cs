/*
 * Options for previewing content by language, persona, content mode, publish time and device type.
 * Every option may be left unset, and DeviceType starts as an empty string rather than null.
 */
using System;
using Jalnotec.Core.Plugins.Content;

namespace Jalnotec.WebFramework.Content
{
  public class PreviewModeOptions
  {
    public PreviewModeOptions() => DeviceType = string.Empty;

    public Guid? LanguageId { get; set; }

    public Guid? PersonaId { get; set; }

    public ContentMode? ContentMode { get; set; }

    public DateTimeOffset? PublishedDateTime { get; set; }

    public string DeviceType { get; set; }
  }
}
