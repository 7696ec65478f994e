/*
 * Turns a string into a lower-case hex MD5 digest; the tests pass its result to the key request as
 * the password hash.
 */
namespace Dalrivex.Uploader.IU_KeyRequester.Model.Utils
{
    internal static class MD5Hasher
    {
        /// <summary>
        /// MD5 of the UTF-16 bytes of the value, as lower-case hex.
        /// </summary>
        public static string GenerateHash(string value) {
            System.Security.Cryptography.MD5 md5Hash = System.Security.Cryptography.MD5.Create();
            md5Hash.Initialize();
            byte[] data = md5Hash.ComputeHash(System.Text.Encoding.Unicode.GetBytes(value));
            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder(data.Length * 2);
            for (int i = 0; i < data.Length; i++) {
                // "x2" pads each byte to two digits, so the output is always 32 characters long.
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
    }
}
