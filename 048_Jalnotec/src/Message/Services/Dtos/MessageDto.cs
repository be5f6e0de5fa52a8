/*
 * Carries a message's id, body, subject and display date, copied from a Message entity. Read
 * state, audit and display name are left for the caller to set.
 */
namespace Jalnotec.Message.Services.Dtos;

using System;
using Jalnotec.Data.Entities;

public class MessageDto
{
	public MessageDto()
	{
	}

	public MessageDto(Message message)
	{
		Id = message.Id;

		Body = message.Body;

		Subject = message.Subject;

		DateToDisplay = message.DateToDisplay;
	}

	public Guid Id { get; set; }

	public string Body { get; set; }

	public string Subject { get; set; }

	public DateTimeOffset DateToDisplay { get; set; }

	public bool IsRead { get; set; }

	public MessageAudit MessageAudit { get; set; }

	public string DisplayName { get; set; }
}
