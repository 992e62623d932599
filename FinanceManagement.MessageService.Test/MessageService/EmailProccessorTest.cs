/*
 * The message service against the database and the SMTP stand-in: a pending e-mail row is sent
 * and ends Sent, one the SMTP server refuses goes back to Pending while the loop goes on, and the
 * reset-password message carries the login and the link.
 */
using FinanceManagement.Infrastructure.Models.Generated;
using FinanceManagement.Infrastructure.Operations.Transients;
using FinanceManagement.MessageService;
using FinanceManagement.MessageService.Factories;
using FinanceManagement.MessageService.Processors;
using FinanceManagement.Operations.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using static FinanceManagement.Infrastructure.Enums.OperationsEnums;

namespace FinanceManagement.Infrastructure.Test.MessageService
{
    /// <summary>
    /// xUnit builds a new instance for every test, so SetupServices runs again before each one.
    /// </summary>
    public class EmailProccessorTest : BaseUnitTest
    {
        public EmailProccessorTest()
        {
            SetupServices();
        }

        [Fact]
        public void EmailResetPasswordMessage_HoldsLoginAndLink()
        {
            // As in Program.Main, relative file paths then resolve against the output folder.
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);

            var message = MessagesFactory.EmailResetPasswordMessage("to@finance.example", "some.login", "https://reset.example/abc");

            Assert.Contains("some.login", message.Contents);
            Assert.Contains("https://reset.example/abc", message.Contents);
            // Messages built by the factory start out Pending.
            Assert.Equal((int)MessageStatuses.Pending, message.IdMessageStatus);
        }

        [Fact]
        public async Task Process_PendingEmail_SentToStandIn()
        {
            // A fresh GUID in the subject lets the test find its own mail among files left by
            // earlier runs.
            var subject = $"test {Guid.NewGuid()}";
            // This context is separate from the processor's, so it inserts the row and later
            // reloads it independently.
            using var context = new FinanceManagementContext(Configuration);
            var row = new Message { FromEmail = "noreply@mailer.example", ToEmail = "to@finance.example", IdMessageType = (int)MessageTypes.Email,
                IdMessageStatus = (int)MessageStatuses.Pending, Subject = subject, Contents = "<p>body</p>", CreatedAt = DateTime.Now };
            context.Messages.Add(row);
            await context.SaveChangesAsync();

            var processor = new EmailProccessor(Services.GetService<IMessageOperation>(), Services.GetService<IMailSender>());
            // Process is not awaited yet, so the loop keeps running while the test polls.
            var loop = processor.Process();
            // Polls at most 40 times, 250 ms apart (about 10 seconds), reloading the row because
            // the status is changed through another context.
            for (var i = 0; i < 40 && row.IdMessageStatus != (int)MessageStatuses.Sent; i++)
            {
                await Task.Delay(250);
                await context.Entry(row).ReloadAsync();
            }
            // Stops the loop and waits for it to end before asserting.
            await processor.Stop();
            await loop;

            Assert.Equal((int)MessageStatuses.Sent, row.IdMessageStatus);
            // The mail files lie in a mails folder under STUB_DIR, or under /tmp/finance-stubs
            // when the variable is unset.
            var mails = Path.Combine(Environment.GetEnvironmentVariable("STUB_DIR") ?? "/tmp/finance-stubs", "mails");
            Assert.Contains(Directory.GetFiles(mails), file => File.ReadAllText(file).Contains(subject));
        }

        [Fact]
        public async Task Process_SmtpRefuses_MessageBackToPendingAndLoopGoesOn()
        {
            using var context = new FinanceManagementContext(Configuration);
            var row = new Message { FromEmail = "noreply@mailer.example", ToEmail = "to@finance.example", IdMessageType = (int)MessageTypes.Email,
                IdMessageStatus = (int)MessageStatuses.Pending, Subject = $"test {Guid.NewGuid()}", Contents = "<p>body</p>", CreatedAt = DateTime.Now };
            context.Messages.Add(row);
            await context.SaveChangesAsync();
            // Added after the test configuration, the in-memory value wins, so only
            // MailSettings:Port becomes 1 and the SMTP connection is refused.
            var closedPort = new ConfigurationBuilder().AddConfiguration(Configuration)
                .AddInMemoryCollection(new Dictionary<string, string> { ["MailSettings:Port"] = "1" }).Build();

            var processor = new EmailProccessor(Services.GetService<IMessageOperation>(), new MailSender(closedPort));
            var loop = processor.Process();
            await Task.Delay(2000);
            // The loop is still running after two seconds, which shows that a failed send does not
            // end it.
            Assert.False(loop.IsCompleted);
            await processor.Stop();
            await loop;

            // The reload picks up the status written by the processor, and the row is deleted
            // before the assertion so it does not stay pending for later tests.
            await context.Entry(row).ReloadAsync();
            context.Messages.Remove(row);
            await context.SaveChangesAsync();
            Assert.Equal((int)MessageStatuses.Pending, row.IdMessageStatus);
        }
    }
}
