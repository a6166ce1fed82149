/*
 * Declares the ProfileLevelAccess class, which has no members.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    public class ProfileLevelAccess
    {
    }
}
