namespace Titanium.Utilitarios
{
    /// <summary>
    /// Check digits of the fiscal documents' access keys (NF-e, NFC-e, CT-e, MDF-e): modulus 11 over the
    /// 43 digits of the key, weights 2 to 9 from the right.
    /// </summary>
    public static class DigitoValidador
    {
        /// <summary>The modulus 11 digit of a string of digits; a remainder of 0 or 1 gives 0.</summary>
        public static int DigitoModulo11(this string numero)
        {
            int soma = 0, peso = 2;
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                soma += (numero[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }

            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }
    }
}
