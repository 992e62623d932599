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
                var messages = await messageOperation.GetPendingMessages((int)MessageTypes.Email);

                foreach (MessageDto message in messages)
                {
                    // Every message in the batch is moved to Sending before any of them is sent.
                    messageOperation.ChangeStatus(message, (int)MessageStatuses.Sending).Wait();
                }

                foreach (MessageDto message in messages)
                {
                    mailSender.SendHtmlEmail(message);
                    // A message is marked Sent only after SendHtmlEmail returns. If sending
                    // throws, the loop ends and that message keeps its Sending status.
                    messageOperation.SetSent(message, (int)MessageStatuses.Sent).Wait();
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
