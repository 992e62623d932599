/*
 * Debts of the database.
 */
using FinanceManagement.Core.Enitites;
using FinanceManagement.Infrastructure.Operations.Transients;
using FinanceManagement.Operations.Data;
using FinanceManagement.Operations.Operations.Repository;

namespace FinanceManagement.Operations.Operations
{
    /// <summary>
    /// All data access comes from BaseRepository&lt;Debt&gt; over the injected context; the class
    /// adds only the IDebtOperation contract it is registered under.
    /// </summary>
    public class DebtOperation(FinanceManagementContext context) : BaseRepository<Debt>(context), IDebtOperation
    {
    }
}
