/*
 * The throttled message service against the database and the SMTP stand-in, on its appsettings.json: the
 * loop sends a pending e-mail, one the SMTP server refuses goes back to Pending while the loop goes
 * on, and with IsSendNotificationsService false nothing is sent.
 */
using FinanceManagement.Infrastructure.Dto;
using FinanceManagement.Infrastructure.Models.Generated;
using FinanceManagement.MessageService;
using FinanceManagement.MessageService.Processors;
using FinanceManagement.Operations.Data;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using static FinanceManagement.Infrastructure.Enums.OperationsEnums;

namespace FinanceManagement.Infrastructure.Test.MessageService;
/// <summary>
/// Unlike the other test class, the constructor loads this project's appsettings.json into
/// Configuration before SetupServices, so the services are built from it.
/// </summary>
public class EmailProccessorTest : BaseUnitTest
{
    /// <summary>
    /// The mails folder lies under STUB_DIR, or under /tmp/finance-stubs when the variable is
    /// unset.
    /// </summary>
    private static readonly string Mails = Path.Combine(Environment.GetEnvironmentVariable("STUB_DIR") ?? "/tmp/finance-stubs", "mails");

    public EmailProccessorTest()
    {
        Configuration = new ConfigurationBuilder().SetBasePath(AppContext.BaseDirectory).AddJsonFile("appsettings.json").Build();
        SetupServices();
    }

    [Fact]
    public async Task Process_PendingEmail_SentToStandIn()
    {
        var subject = $"test {Guid.NewGuid()}";
        // The context is disposed right after the insert, because this test checks the mail files
        // rather than the row.
        using (var context = new FinanceManagementContext(Configuration))
        {
            context.Messages.Add(new Message { FromEmail = "noreply@mailer.example", ToEmail = "to@finance.example", IdMessageType = (int)MessageTypes.Email,
                IdMessageStatus = (int)MessageStatuses.Pending, Subject = subject, Contents = "<p>body</p>", CreatedAt = DateTime.Now });
            await context.SaveChangesAsync();
        }

        // The sender is built straight from the loaded configuration rather than resolved from the
        // services.
        var processor = new EmailProccessor(Services.GetRequiredService<IMessageOperation>(), new MailSender(Configuration));
        var loop = processor.Process();
        // Up to 60 polls, 250 ms apart (about 15 seconds), which leaves room for the loop's
        // minimum five-second gap between rounds and its per-minute cap.
        for (var i = 0; i < 60 && !Sent(subject); i++) await Task.Delay(250);
        await processor.Stop();
        await loop;

        Assert.True(Sent(subject));
    }

    [Fact]
    public async Task Process_SmtpRefuses_MessageBackToPendingAndLoopGoesOn()
    {
        using var context = new FinanceManagementContext(Configuration);
        // The oldest pending e-mail, so the loop takes it first.
        var row = new Message { FromEmail = "noreply@mailer.example", ToEmail = "to@finance.example", IdMessageType = (int)MessageTypes.Email,
            IdMessageStatus = (int)MessageStatuses.Pending, Subject = $"test {Guid.NewGuid()}", Contents = "<p>body</p>", CreatedAt = new DateTime(2000, 1, 1) };
        context.Messages.Add(row);
        await context.SaveChangesAsync();
        // Added after the loaded configuration, the in-memory value wins, so only
        // MailSettings:Port becomes 1 and the SMTP server refuses the connection.
        var closedPort = new ConfigurationBuilder().AddConfiguration(Configuration)
            .AddInMemoryCollection(new Dictionary<string, string> { ["MailSettings:Port"] = "1" }).Build();

        var processor = new EmailProccessor(Services.GetRequiredService<IMessageOperation>(), new MailSender(closedPort));
        var loop = processor.Process();
        // The loop gets three seconds to take the old row and fail to send it before the row is
        // reloaded.
        await Task.Delay(3000);
        await context.Entry(row).ReloadAsync();
        // The row is deleted before the assertions so it does not stay pending for later runs.
        context.Messages.Remove(row);
        await context.SaveChangesAsync();

        // The loop is still running after the refused send, which shows that a failure does not
        // end it.
        Assert.False(loop.IsCompleted);
        Assert.Equal((int)MessageStatuses.Pending, row.IdMessageStatus);
        await processor.Stop();
        await loop;
    }

    [Fact]
    public void SendHtmlEmail_NotificationsOff_SendsNothing()
    {
        var subject = $"test {Guid.NewGuid()}";
        // Only IsSendNotificationsService changes, so the sender is otherwise set up as in the
        // sending test.
        var configuration = new ConfigurationBuilder().AddConfiguration(Configuration)
            .AddInMemoryCollection(new Dictionary<string, string> { ["IsSendNotificationsService"] = "false" }).Build();

        // SendHtmlEmail returns synchronously, so the check can run right after it.
        new MailSender(configuration).SendHtmlEmail(new MessageDto { To = "to@finance.example", Subject = subject, Content = "<p>body</p>" });

        Assert.False(Sent(subject));
    }

    /// <summary>
    /// Returns false while the mails folder does not exist yet, so a check before any mail has been
    /// written does not throw.
    /// </summary>
    private static bool Sent(string subject) =>
        Directory.Exists(Mails) && Directory.GetFiles(Mails).Any(file => File.ReadAllText(file).Contains(subject));
}
