/*
 * Static helpers that reduce a string to fixed text: an MD5 or SHA1 digest written as hex, or an
 * eight-digit numeric code from a weighted character sum.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Titanium.Utilitarios
{
    public static class GeradorHash
    {
        public static string GerarMd5(string input)
        {
            MD5 md5Hash = MD5.Create();
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits, so the result is always 32
                // characters.
                sBuilder.Append(data[i].ToString("x2"));
            }

            return sBuilder.ToString();

        }

        public static string GerarSHA1(String text)
        {

            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            Byte[] encodedBytes = ascii.GetBytes(text);

            SHA1CryptoServiceProvider cryptoTransformSHA1 = new SHA1CryptoServiceProvider();
            // BitConverter writes uppercase pairs joined by dashes; removing the dashes leaves 40
            // uppercase hex characters.
            return BitConverter.ToString(cryptoTransformSHA1.ComputeHash(encodedBytes)).Replace("-", "");


        }
        public static string GerarCodigoNumerico8Posicoes(string value)
        {
            int soma = 0;

            for (int i = 0; i < value.Length; i++)
                soma += (value[i] * 31) ^ (value.Length - (i + 1));

            // Sums longer than eight digits keep only their first eight.
            return soma.ToString().PadLeft(8, '0').Substring(0, 8);
        }
    }
}
