// Stand-in for the maker's Briraria.Security library (not to be had): only AesCrypto.EncryptStringAes, which the
// API uses to make its tokens. Real AES-256-CBC with a key made at random once per process and a fresh IV per call;
// the result is the IV followed by the cipher text, Base64-encoded.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Briraria.Security.Cryptography
{
    public class AesCrypto
    {
        private static readonly byte[] Key = NewKey();

        private static byte[] NewKey()
        {
            using (var aes = Aes.Create())
            {
                aes.KeySize = 256;
                aes.GenerateKey();
                return aes.Key;
            }
        }

        public string EncryptStringAes(string plainText)
        {
            if (plainText == null) throw new ArgumentNullException("plainText");
            using (var aes = Aes.Create())
            {
                aes.Key = Key;
                aes.GenerateIV();
                using (var encryptor = aes.CreateEncryptor())
                {
                    var plain = Encoding.UTF8.GetBytes(plainText);
                    var cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    var result = new byte[aes.IV.Length + cipher.Length];
                    Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                    Buffer.BlockCopy(cipher, 0, result, aes.IV.Length, cipher.Length);
                    return Convert.ToBase64String(result);
                }
            }
        }
    }
}
