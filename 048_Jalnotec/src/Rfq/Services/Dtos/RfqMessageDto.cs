/*
 * One message on a quote thread, with sender display name and time.
 */
namespace Jalnotec.Rfq.Services.Dtos
{
  using System;

  public class RfqMessageDto
  {
    public DateTimeOffset CreatedDate { get; set; }

    public string Body { get; set; }

    public string DisplayName { get; set; }
  }
}
