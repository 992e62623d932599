/*
 * A currency that debts and subscriptions are kept in.
 */
namespace FinanceManagement.Core.Enitites
{
    public class Currency
    {
        public int Id { get; set; }
        public string Code { get; set; }
    }
}
