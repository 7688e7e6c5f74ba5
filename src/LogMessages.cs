/*
 * Defines log records and an alarm variant that carries an event number. It also defines a MediatR
 * notification that wraps one record so it can be published to notification handlers.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using System;

namespace FenbeRen.One.Shared;


public class LogMessage
{
    public DateTime Timestamp { get; set; }
    public LogLevel Level { get; set; }
    public string EventSource { get; set; } = string.Empty;
    public string EventGroup { get; set; } = "";
    public string Content { get; set; } = string.Empty;
}

public class AlarmMessage : LogMessage
{
    public string EventNumber { get; set; } = string.Empty;
}

public class UILogNotification : INotification
{
    public UILogNotification()
    {
    }

    public UILogNotification(LogMessage msg)
    {
        this.LogMessage = msg;
    }

    /// <summary>
    /// The parameterless constructor leaves this null despite the non-nullable type, so it must be
    /// assigned before the notification is used.
    /// </summary>
    public LogMessage LogMessage { get; set; } = null!;
}
