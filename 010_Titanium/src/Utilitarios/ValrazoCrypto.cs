/*
 * Encrypts and decrypts text with a Rijndael encryptor and decryptor built once per instance from
 * a key and vector whose byte 5 comes from the two constructor arguments. Criptografa turns text
 * into UTF-8 bytes, encrypts them and writes each byte as three decimal digits; Descriptografa
 * splits the digits back into bytes and decrypts. Both sides must build their instance with the
 * same chaves for the text to read back.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Titanium.Utilitarios
{
    public class ValrazoCrypto
    {
        private byte[] Key;
        private byte[] Vector;
        private ICryptoTransform EncryptorTransform, DecryptorTransform;
        private UTF8Encoding UTFEncoder;

        public ValrazoCrypto(int chave1 = 0, int chave2 = 0)
        {
            // The cast keeps only the low byte, so chave1 values of 300 and 44 give the same key.
            byte c1 = (byte)chave1;
            byte c2 = (byte)chave2;
            Key = new byte[32] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            // Only Key[5] and Vector[5] vary; every other byte is the same for every instance.
            Key[5] = c1;

            Vector = new byte[16] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            Vector[5] = c2;

            // RijndaelManaged defaults to a 128-bit block, CBC mode and PKCS7 padding, and the
            // 32-byte key selects 256-bit keys.
            RijndaelManaged RM = new RijndaelManaged();
            EncryptorTransform = RM.CreateEncryptor(Key, Vector);
            DecryptorTransform = RM.CreateDecryptor(Key, Vector);
            UTFEncoder = new UTF8Encoding();
        }

        /// <summary>
        /// Returns a fresh random key from RijndaelManaged, independent of any instance.
        /// </summary>
        public static byte[] GenerateEncryptionKey()
        {
            RijndaelManaged RM = new RijndaelManaged();
            RM.GenerateKey();
            return RM.Key;
        }

        public static byte[] GenerateEncryptionVector()
        {
            RijndaelManaged RM = new RijndaelManaged();
            RM.GenerateIV();
            return RM.IV;
        }

        public string Criptografa(string TextValue)
        {
            // Bytes 5, 42 and 200 become "005042200", so the text is three times the byte count.
            string ret = ByteArrToString(Encrypt(TextValue));
            return ret;
        }

        /// <summary>
        /// Encrypt a string.
        /// </summary>
        /// <param name="TextValue">String to be encrypted</param>
        /// <returns>Encrypted bytes</returns>
        public byte[] Encrypt(string TextValue)
        {
            //Translates our text value into a byte array.
            Byte[] bytes = UTFEncoder.GetBytes(TextValue);

            //Used to stream the data in and out of the CryptoStream.
            MemoryStream memoryStream = new MemoryStream();


            /*
            * We will have to write the unencrypted bytes to the stream,
            * then read the encrypted result back from the stream.
            */
            #region Write the decrypted value to the encryption stream
            CryptoStream cs = new CryptoStream(memoryStream, EncryptorTransform, CryptoStreamMode.Write);
            cs.Write(bytes, 0, bytes.Length);
            // FlushFinalBlock pads and writes the last block; with PKCS7 the output rounds up to
            // the next multiple of 16 bytes, so 5 UTF-8 bytes become 16 and 16 become 32.
            cs.FlushFinalBlock();
            #endregion

            #region Read encrypted value back out of the stream
            // Writing left the position at the end, so the stream is rewound before reading.
            memoryStream.Position = 0;
            byte[] encrypted = new byte[memoryStream.Length];
            memoryStream.Read(encrypted, 0, encrypted.Length);
            #endregion

            //Clean up.
            cs.Close();
            memoryStream.Close();

            return encrypted;
        }

        /// <summary>
        /// Descriptografa uma string
        /// </summary>
        /// <param name="EncryptedString">String a ser Descriptografada</param>
        /// <returns>String Descriptografada</returns>
        public string Descriptografa(string EncryptedString)
        {
            // Null or empty input returns "" without touching the cipher.
            if (string.IsNullOrEmpty(EncryptedString))
                return "";
            else
                return Decrypt(StrToByteArray(EncryptedString));
        }

        /// <summary>
        /// Descriptografa um array de bytes
        /// </summary>
        /// <param name="EncryptedValue">Bytes a serem Descriptografados</param>
        /// <returns>String Descriptografada</returns>
        public string Decrypt(byte[] EncryptedValue)
        {
            try
            {
                #region Write the encrypted value to the decryption stream
                MemoryStream encryptedStream = new MemoryStream();
                // The ciphertext is written through the crypto stream, so the plaintext ends up in
                // encryptedStream.
                CryptoStream decryptStream = new CryptoStream(encryptedStream, DecryptorTransform, CryptoStreamMode.Write);
                decryptStream.Write(EncryptedValue, 0, EncryptedValue.Length);
                // Removing the padding here throws on a wrong length or bad padding, which the
                // catch below handles.
                decryptStream.FlushFinalBlock();
                #endregion

                #region Read the decrypted value from the stream.
                encryptedStream.Position = 0;
                Byte[] decryptedBytes = new Byte[encryptedStream.Length];
                encryptedStream.Read(decryptedBytes, 0, decryptedBytes.Length);
                encryptedStream.Close();
                #endregion
                return UTFEncoder.GetString(decryptedBytes);
            }
            catch (Exception)
            {
                // Any decryption failure returns "??" rather than throwing, so callers cannot tell
                // it apart from a real "??" text.
                return "??";
            }

        }

        /// <summary>
        /// Converts a string to a byte array
        /// </summary>
        public byte[] StrToByteArray(string str)
        {
            // Descriptografa never reaches this, because it checks for empty input first.
            if (str.Length == 0)
                throw new Exception("Invalid string value in StrToByteArray");

            byte val;
            // Each group of three digits is one byte. A length that is not a multiple of 3 makes
            // Substring throw, and a group above 255 makes byte.Parse throw. Both are outside
            // Decrypt's try, so they reach the caller.
            byte[] byteArr = new byte[str.Length / 3];
            int i = 0;
            int j = 0;
            do
            {
                val = byte.Parse(str.Substring(i, 3));
                byteArr[j++] = val;
                i += 3;
            }
            while (i < str.Length);
            return byteArr;
        }

        /// <summary>
        /// Converts byte array to string
        /// </summary>
        public string ByteArrToString(byte[] byteArr)
        {
            byte val;
            string tempStr = "";
            // GetUpperBound(0) is the last index, so every byte is written. Padding each byte to
            // three digits, such as 7 to "007", is what lets StrToByteArray split the text back.
            for (int i = 0; i <= byteArr.GetUpperBound(0); i++)
            {
                val = byteArr[i];
                if (val < 10)
                    tempStr += "00" + val.ToString();
                else if (val < 100)
                    tempStr += "0" + val.ToString();
                else
                    tempStr += val.ToString();
            }
            return tempStr;
        }

    }
}
