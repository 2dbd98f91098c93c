using System.Security.Cryptography;
using System.Text;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Decrypts the listening-test songs, which are kept AES-256 encrypted (CBC, PKCS7) with the
    /// passphrase's UTF-8 bytes as key and its first 16 bytes as IV.
    /// </summary>
    public static class AesHelper
    {
        public static byte[] Decrypt(byte[] data, string pass)
        {
            byte[] key = Encoding.UTF8.GetBytes(pass);
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                byte[] iv = new byte[16];
                System.Array.Copy(key, iv, 16);
                aes.IV = iv;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    return decryptor.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
