/*
 * Hashes a password with the Sodium library's scrypt at Interactive strength into a single string,
 * and verifies a password against such a string. A null password fails verification without
 * calling the library.
 */
using Sodium;

namespace Pelnetor.SDK.Common.Core
{
    public static class Encryption
    {
        public static string GeneratePasswordHash(string password)
        {
            return PasswordHash.ScryptHashString(password, PasswordHash.Strength.Interactive);
        }

        public static bool VerifyPasswordHash(string password, string hash)
        {
            if(password == null)
            {
                return false;
            }

            return PasswordHash.ScryptHashStringVerify(hash, password);
        }
    }
}
