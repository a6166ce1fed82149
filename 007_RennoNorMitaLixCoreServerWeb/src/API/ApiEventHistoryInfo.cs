/*
 * Declares ApiEventHistoryInfo with no members, so any instance carries no data.
 */
namespace RennoNor.MitaLix.CoreServerWeb.API
{
    public class ApiEventHistoryInfo
    {
    }
}
