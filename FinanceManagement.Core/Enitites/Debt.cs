/*
 * A debt with its amount, its optional due date and its status; status 3 is settled.
 */
namespace FinanceManagement.Core.Enitites
{
    public class Debt
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public int Status { get; set; }
        public DateTime? Due { get; set; }
        public double Amount { get; set; }
        public int CurrencyId { get; set; }
        public Currency Currency { get; set; }
    }
}
