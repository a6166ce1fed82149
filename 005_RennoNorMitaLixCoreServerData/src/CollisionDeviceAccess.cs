

/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    public class CollisionDeviceAccess
    {
        public CollisionDeviceAccess()
        {
        }
    }
}
