/*
 * Runs a polling loop that takes the next queued email, sends it, and pauses between rounds to
 * throttle delivery, until Stop cancels the token. The pause grows to _minuteMs once the
 * per-minute count reaches its cap.
 */
using FinanceManagement.Infrastructure.Dto;
using FinanceManagement.Infrastructure.Operations.Transients;
using FinanceManagement.MessageService.Constants;
using Microsoft.Extensions.Configuration;
using static FinanceManagement.Infrastructure.Enums.OperationsEnums;

namespace FinanceManagement.MessageService.Processors
{
    internal partial class EmailProccessor : BaseProccessor
    {
        public EmailProccessor(IMessageOperation messageOperation, IMailSender mailSender)
        {
            _messageOperation = messageOperation ?? throw new ArgumentNullException(nameof(messageOperation));
            _mailSender = mailSender ?? throw new ArgumentNullException(nameof(mailSender));
        }

        public override async Task Process()
        {
            // A new source is made on each call, so Stop cancels only the loop that started last.
            _cancellationTokenSource = new CancellationTokenSource();

            while (!_cancellationTokenSource.IsCancellationRequested)
            {
                var messageDto = await _messageOperation.GetAndChangeStatus(MessageTypeFilter.Email);

                // When nothing is queued, the loop skips sending but still waits below.
                if (messageDto != null)
                {
                    try
                    {
                        _mailSender.SendHtmlEmail(messageDto);
                        _mailProcessedCountFromLastMinute++;
                    }
                    catch (Exception ex)
                    {
                        // A failed send goes back to Pending, so a later round sends it again.
                        Console.WriteLine($"Sending message {messageDto.Id} failed: {ex.Message}");
                        await _messageOperation.ChangeStatus(messageDto, (int)MessageStatuses.Pending);
                    }

                    // After a send, the loop waits here and again below, so a 5-second minimum
                    // gives 10 seconds between sends.
                    await Task.Delay(_minMailDeliveryDelayInSec * 1000);
                }

                var waitMs = _mailProcessedCountFromLastMinute < _mailProcessedCountMaxSpeedPerMinute
                    ? _minMailDeliveryDelayInSec * 1000
                    : _minuteMs;

                await Task.Delay(waitMs);
            }
        }

        public override async Task Stop()
        {
            await Task.Run(() =>
            {
                // The loop sees cancellation only at its next check, after any current delay ends.
                _cancellationTokenSource.Cancel();
            });
        }
    }
}
