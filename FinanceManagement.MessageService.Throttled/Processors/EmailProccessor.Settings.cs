/*
 * The loop's collaborators, its stop source and its throttle: at least five seconds between
 * rounds, and a minute's pause once five e-mails went out within the current minute.
 */
using FinanceManagement.Infrastructure.Operations.Transients;

namespace FinanceManagement.MessageService.Processors
{
    internal partial class EmailProccessor
    {
        private readonly IMessageOperation _messageOperation;
        private readonly IMailSender _mailSender;
        private CancellationTokenSource _cancellationTokenSource;
        private readonly int _minMailDeliveryDelayInSec = 5;
        private readonly int _mailProcessedCountMaxSpeedPerMinute = 5;
        private readonly int _minuteMs = 60 * 1000;
        private DateTime _minuteStartedAt = DateTime.UtcNow;
        private int _mailProcessedCountInMinute;

        /// <summary>
        /// Sends counted since the current minute began; a read after the minute ended starts a new one.
        /// </summary>
        private int _mailProcessedCountFromLastMinute
        {
            get
            {
                if ((DateTime.UtcNow - _minuteStartedAt).TotalMilliseconds >= _minuteMs)
                {
                    _minuteStartedAt = DateTime.UtcNow;
                    _mailProcessedCountInMinute = 0;
                }

                return _mailProcessedCountInMinute;
            }
            set => _mailProcessedCountInMinute = value;
        }
    }
}
