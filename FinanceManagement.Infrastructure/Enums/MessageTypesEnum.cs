/*
 * The message types under the name the second message service uses.
 */
namespace FinanceManagement.Infrastructure.Enums
{
    public enum MessageTypesEnum
    {
        Email = (int)OperationsEnums.MessageTypes.Email
    }
}
