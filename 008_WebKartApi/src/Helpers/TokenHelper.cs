/*
 * Builds a session token by passing the username, a fixed salt and the current time to the minute,
 * joined with commas, to AesCrypto.EncryptStringAes.
 */
using System;
using Briraria.Security.Cryptography;

namespace WebKartApi.Helpers
{
    public static class TokenHelper
    {
        private static readonly string salt = "SALT_PLACEHOLDER";

        public static string GenerateToken(string username)
        {
            var items = string.Join(",", username, salt, DateTime.Now.ToString("yyyyMMddHHmm"));
            return new AesCrypto().EncryptStringAes(items);
        }
    }
}
