// Stands in for the MongoDB legacy 1.x C# driver and server, storing in SQLite.
// A database user as AddUser/FindAllUsers/RemoveUser see it. Users are kept in the store's
// admin database (collection system.users), with the MONGODB-CR hash of their password.
using System.Security.Cryptography;
using System.Text;
using MongoDB.Bson;

namespace MongoDB.Driver
{
    public class MongoUser
    {
        public MongoUser(string username, string passwordHash, bool isReadOnly)
        {
            Username = username;
            PasswordHash = passwordHash;
            IsReadOnly = isReadOnly;
        }

        public string Username { get; private set; }

        public string PasswordHash { get; private set; }

        internal bool IsReadOnly { get; private set; }

        /// <summary>
        /// The MONGODB-CR hash: hex MD5 of "username:mongo:password".
        /// </summary>
        public static string HashPassword(string username, string password)
        {
            using (var md5 = MD5.Create())
            {
                var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(username + ":mongo:" + password));
                return BsonUtils.ToHexString(bytes);
            }
        }
    }
}
