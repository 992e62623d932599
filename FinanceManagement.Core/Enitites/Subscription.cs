/*
 * A subscription ending at DateTo, with its payments; status 2 is active. TaxRateRecipient is a
 * percentage added to a payment when IsSendTaxAlongTransaction is set.
 */
namespace FinanceManagement.Core.Enitites
{
    public class Subscription
    {
        public int Id { get; set; }
        public int Status { get; set; }
        public DateTime DateTo { get; set; }
        public bool IsSendTaxAlongTransaction { get; set; }
        public double TaxRateRecipient { get; set; }
        public int CurrencyId { get; set; }
        public Currency Currency { get; set; }
        public List<Payment> Payments { get; set; } = new();
    }
}
