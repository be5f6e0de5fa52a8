/*
 * Carries one message's id, subject, body and display date, plus read state, audit link and a
 * display name. The entity constructor fills only the first four, so callers set IsRead,
 * MessageAudit and DisplayName themselves.
 */
using System;
using AutoMapper;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Message.Services.Dtos
{
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    public class MessageDto
    {
        public MessageDto()
        {
        }

        /// <summary>
        /// Copies just the entity's stored text and date fields; nothing is looked up here.
        /// </summary>
        public MessageDto(Data.Entities.Message message)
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
}
