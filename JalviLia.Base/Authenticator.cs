/*
 * Hashes and checks passwords with PBKDF2 (Rfc2898DeriveBytes, 18562 iterations). Each stored
 * password is the Base64 text of a 36-byte block: a 16-byte random salt followed by a 20-byte
 * derived hash. CreateUser writes one fixed user row with such a value into Security.User inside a
 * transaction. Authenticate reads the stored value for a username, derives a hash again from the
 * stored salt and the given password, and compares the two.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using JalviLia.Data;
using JalviLia.Data.Condition;
using JalviLia.Data.Parts;
using JalviLia.Data.Query;

namespace JalviLia.Base
{
    public static class Authenticator
    {
        public static string HashPassword(string password)
        {
            byte[] salt;
            // A fresh 16-byte random salt on each call means hashing the same password twice gives
            // different strings.
            new RNGCryptoServiceProvider().GetBytes(salt = new byte[16]);

            var pbkdf2 = new Rfc2898DeriveBytes(password, salt, 18562);
            byte[] hash = pbkdf2.GetBytes(20);

            // Layout is bytes 0–15 salt and bytes 16–35 hash. Authenticate splits the stored value
            // at these same offsets, so the sizes and the iteration count must stay equal in both
            // methods.
            byte[] combinedHash = new byte[36];

            Array.Copy(salt, 0, combinedHash, 0, 16);
            Array.Copy(hash, 0, combinedHash, 16, 20);

            return Convert.ToBase64String(combinedHash);
        }

        public static void CreateUser(string password)
        {
            string passwordHash = HashPassword(password);
            // UserID 1 and the username are literal values, so each call builds the same row and
            // only the password hash differs.
            InsertQuery createUserQuery = new InsertQuery(new Table("Security", "User"), new Dictionary<Field, object>()
                {
                    {new Field("User", "UserID"), 1 },
                    {new Field("User", "Username"), "DemoUser1" },
                    {new Field("User", "Password"), passwordHash }
                });
            Transaction transaction = new Transaction();
            try
            {
                createUserQuery.Execute(transaction);
                transaction.Commit();
            }
            finally
            {
                // Dispose runs whether Execute or Commit throws. Commit is reached only after
                // Execute returns.
                transaction.Dispose();
            }
        }

        public static long Authenticate(string user, string password, out byte[] passwordHash)
        {
            var authenticationResults = new SelectQuery()
            {
                Fields = new List<Select>()
                {
                    new Select("User", new Field("User", "Password")),
                    new Select("User", new Field("User", "UserID"))
                },
                Table = new Table("Security", "User"),
                WhereCondition = new WhereStatement(new Field("User", "Username"), WhereStatement.Operations.Equal, user),
            }.Execute();

            // A DBNull in the first value of the first row is rejected as a failed login before
            // any Base64 decoding is tried.
            if (authenticationResults.First().Values.First().GetType() == typeof(DBNull))
            {
                throw new UnauthorizedAccessException();
            }

            byte[] hashBytes = Convert.FromBase64String((string)authenticationResults[0]["Password"]);

            byte[] salt = new byte[16];

            Array.Copy(hashBytes, 0, salt, 0, 16);

            var pbkdf2 = new Rfc2898DeriveBytes(password, salt, 18562);

            byte[] hash = pbkdf2.GetBytes(20);

            // Each of the 20 derived bytes must equal the stored byte at offset i + 16. The first
            // difference throws UnauthorizedAccessException.
            for (int i = 0; i < 20; i++)
            {
                if (hashBytes[i + 16] != hash[i])
                {
                    throw new UnauthorizedAccessException();
                }
            }

            // On success the caller gets the whole 36-byte stored block, salt included, not just
            // the 20 hash bytes.
            passwordHash = hashBytes;

            // The unboxing cast needs UserID to be a boxed long. Any other numeric type throws
            // InvalidCastException.
            return (long)authenticationResults[0]["UserID"];
        }
    }
}
