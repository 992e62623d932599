/*
 * Polls every half second for pending e-mail messages. It marks the whole batch as Sending, then
 * sends each message and marks it Sent, and repeats until Stop clears the run flag.
 */
using FinanceManagement.Infrastructure.Dto;
using FinanceManagement.Infrastructure.Operations.Transients;
using static FinanceManagement.Infrastructure.Enums.OperationsEnums;

namespace FinanceManagement.MessageService.Processors
{
    internal class EmailProccessor : BaseProccessor
    {
        private readonly IMessageOperation messageOperation;
        private readonly IMailSender mailSender;
        private bool shouldRun = true;

        public EmailProccessor(IMessageOperation messageOperation, IMailSender mailSender)
        {
            this.messageOperation = messageOperation;
            this.mailSender = mailSender;
        }

        public override async Task Process()
        {
            while (shouldRun)
            {
                try
                {
                    var messages = await messageOperation.GetPendingMessages((int)MessageTypes.Email);

                    foreach (MessageDto message in messages)
                    {
                        // Every message in the batch is moved to Sending before any of them is sent.
                        messageOperation.ChangeStatus(message, (int)MessageStatuses.Sending).Wait();
                    }

                    foreach (MessageDto message in messages)
                    {
                        try
                        {
                            mailSender.SendHtmlEmail(message);
                        }
                        catch (Exception ex)
                        {
                            // A failed send goes back to Pending, so a later poll sends it again.
                            Console.WriteLine($"Sending message {message.Id} failed: {ex.Message}");
                            messageOperation.ChangeStatus(message, (int)MessageStatuses.Pending).Wait();
                            continue;
                        }

                        // A message is marked Sent only after SendHtmlEmail returns.
                        messageOperation.SetSent(message, (int)MessageStatuses.Sent).Wait();
                    }
                }
                catch (Exception ex)
                {
                    // The loop goes on with the next poll, so the service keeps listening.
                    Console.WriteLine($"Sending e-mails failed: {ex.Message}");
                }

                await Task.Delay(500);
            }
        }

        public override async Task Stop()
        {
            shouldRun = false;
            // The flag is checked only before each poll, so this delay gives a loop waiting
            // between polls time to see it.
            await Task.Delay(500);
        }
    }
}
