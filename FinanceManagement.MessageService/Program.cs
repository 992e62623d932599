/*
 * Starts the message service in its output folder, where appsettings.json and Templates lie.
 */
namespace FinanceManagement.MessageService
{
    internal class Program
    {
        public static async Task Main()
        {
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
            await new MessageServiceProcess().Process();
        }
    }
}
