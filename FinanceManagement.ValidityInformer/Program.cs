/*
 * Runs the reminder job once and exits.
 */
namespace FinanceManagement.ValidityInformer
{
    class Program
    {
        static void Main()
        {
            new ValidityInformerProcess().ValidateProcess();
        }
    }
}
