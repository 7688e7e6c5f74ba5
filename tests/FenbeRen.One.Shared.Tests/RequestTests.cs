/*
 * Tests two behaviours of the shared request types. Under data-annotation validation, each missing
 * required member yields exactly one result, whose message is the member name followed by a fixed
 * suffix. Under MediatR publishing, a UILogNotification reaches a handler that assembly scanning
 * finds.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace FenbeRen.One.Shared.Tests;

public class RequestTests
{
    /// <summary>
    /// Each case pairs a request with the member names expected to fail, in result order; an empty
    /// array means the request must validate.
    /// </summary>
    public static TheoryData<object, string[]> ValidationCases => new()
    {
        { new ForgetPasswordParams(), new[] { "Account" } },
        { new ForgetPasswordParams { Account = "admin" }, new string[0] },
        { new ResetPasswordParams(), new[] { "UserName", "Password" } },
        { new ResetPasswordParams { UserName = "admin", Password = "secret" }, new string[0] },
    };

    [Theory]
    [MemberData(nameof(ValidationCases))]
    public void Validator_RunsValidate_OneResultPerEmptyMember(object request, string[] invalidMembers)
    {
        var results = new List<ValidationResult>();

        // Passing true for validateAllProperties checks every attribute on every property, not
        // only Required.
        var valid = Validator.TryValidateObject(request, new ValidationContext(request), results, true);

        Assert.Equal(invalidMembers.Length == 0, valid);
        // Single() asserts that each result names exactly one member, and comparing sequences also
        // checks their order.
        Assert.Equal(invalidMembers, results.Select(r => r.MemberNames.Single()));
        Assert.All(results, r => Assert.Equal(r.MemberNames.Single() + "不可为空！", r.ErrorMessage));
    }

    /// <summary>
    /// Registered through RegisterServicesFromAssemblyContaining rather than explicitly; its list
    /// is the same singleton instance the test adds and then inspects.
    /// </summary>
    public class UILogRecorder : INotificationHandler<UILogNotification>
    {
        private readonly List<LogMessage> received;

        public UILogRecorder(List<LogMessage> received) => this.received = received;

        public Task Handle(UILogNotification notification, CancellationToken cancellationToken)
        {
            received.Add(notification.LogMessage);
            return Task.CompletedTask;
        }
    }

    [Fact]
    public async Task Mediator_PublishesUILogNotification_CarryingAlarmMessage()
    {
        var received = new List<LogMessage>();
        var services = new ServiceCollection()
            .AddSingleton(received)
            .AddMediatR(cfg => cfg.RegisterServicesFromAssemblyContaining<RequestTests>());
        using var provider = services.BuildServiceProvider();

        await provider.GetRequiredService<IMediator>()
            .Publish(new UILogNotification(new AlarmMessage { EventNumber = "E042", Content = "温度过高" }));

        var alarm = Assert.IsType<AlarmMessage>(Assert.Single(received));
        Assert.Equal("E042", alarm.EventNumber);
    }
}
