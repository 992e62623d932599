/*
 * One payment of a subscription, due at DateTo; status 2 is awaiting payment.
 */
namespace FinanceManagement.Core.Enitites
{
    public class Payment
    {
        public int Id { get; set; }
        public int SubscriptionId { get; set; }
        public int Status { get; set; }
        public DateTime DateTo { get; set; }
        public double Amount { get; set; }
    }
}
