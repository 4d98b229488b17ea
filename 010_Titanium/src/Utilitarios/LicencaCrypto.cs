/*
 * Builds a seven-character release password from a five-digit code and a license count, and reads
 * such a password back into a Liberacao. VerificaLiberacao regenerates the expected password with
 * GeraSenha and compares only the positions that do not carry the count, then decodes the count
 * from the other two. Liberacao keeps each value beside a ValrazoCrypto text form that is
 * refreshed whenever the property is set.
 */
using System;
using System.Windows;

namespace Titanium.Utilitarios
{
    public class LicencaCrypto
    {
        #region Métodos estáticos

        static string GeraSenha(string cadeia, int numeroLicencas)
        {
            if (cadeia.Length != 5) return null;

            // A non-digit in cadeia makes int.Parse throw, and the catch returns null, the same as
            // a wrong length.
            try
            {
                char[] senha = new char[7];
                // Positions 0, 2, 4, 5 and 6 each take the first digit of a product of
                // neighbouring digits plus the first digit; for "12345", position 0 is 1 * 2 + 1 =
                // 3, giving '3'.
                senha[0] = (((int.Parse(cadeia[0].ToString()) * int.Parse(cadeia[1].ToString())) + int.Parse(cadeia[0].ToString())).ToString())[0];
                // Positions 1 and 3 hold the two digits of 90 plus senha[0] minus the count; with
                // '3' and 2 licenses that is 91, so '9' and '1'.
                senha[1] = ((90 + int.Parse(senha[0].ToString())) - numeroLicencas).ToString().PadRight(2, '0')[0];
                senha[2] = (((int.Parse(cadeia[1].ToString()) * int.Parse(cadeia[2].ToString())) + int.Parse(cadeia[0].ToString())).ToString())[0];
                senha[3] = ((90 + int.Parse(senha[0].ToString())) - numeroLicencas).ToString().PadRight(2, '0')[1];
                senha[4] = (((int.Parse(cadeia[2].ToString()) * int.Parse(cadeia[3].ToString())) + int.Parse(cadeia[0].ToString())).ToString())[0];
                senha[5] = (((int.Parse(cadeia[3].ToString()) * int.Parse(cadeia[4].ToString())) + int.Parse(cadeia[0].ToString())).ToString())[0];
                senha[6] = (((int.Parse(cadeia[4].ToString()) * int.Parse(cadeia[0].ToString())) + int.Parse(cadeia[0].ToString())).ToString())[0];
                return new string(senha);
            }
            catch
            {
                return null;
            }
        }

        static Liberacao VerificaLiberacao(string senha, string codigo)
        {
            if (senha.Length != 7 || codigo.Length != 5) return null;

            try
            {
                // The count passed here does not matter, because positions 1 and 3 are not
                // compared.
                char[] cadeia = GeraSenha(codigo, 1).ToCharArray();
                if (senha[0] == cadeia[0] &&
                    senha[2] == cadeia[2] &&
                    senha[4] == cadeia[4] &&
                    senha[5] == cadeia[5] &&
                    senha[6] == cadeia[6])
                {
                    // Reverses the count encoding: with senha[0] = '3' and digits "91", the count
                    // is 90 + 3 - 91 = 2.
                    int numeroLicencas = 90 + int.Parse(senha[0].ToString()) - int.Parse((senha[1].ToString() + senha[3].ToString()));
                    // The expiry is always 35 days from the moment of checking; the password
                    // carries no date.
                    return new Liberacao(numeroLicencas, DateTime.Now.AddDays(35));
                }
                else
                    return null;

            }
            catch
            {
                return null;
            }

        

        }

        #endregion

        #region Classes

        /// <summary>
        /// Every instance has matching plain and encrypted values, since the encrypted copies are
        /// only written by the property setters.
        /// </summary>
        public class Liberacao
        {
            #region Atributos

            private int _numeroLicencas;
            public int NumeroLicencas
            {
                get { return _numeroLicencas; }
                set 
                { 
                    _numeroLicencas = value;
                    // The encrypted copy uses a ValrazoCrypto built with its default chaves, so
                    // only an instance with the same chaves can read it back.
                    _licencasCriptografado = new ValrazoCrypto().Criptografa(value.ToString());
                }
            }

            private string _licencasCriptografado;
            public string LicencasCriptografado
            {
                get { return _licencasCriptografado; }
            }

            private DateTime _vencimento;
            public DateTime Vencimento
            {
                get { return _vencimento; }
                set 
                { 
                    _vencimento = value;
                    // DateTime.ToString follows the current culture, so the encrypted text depends
                    // on the machine's date format.
                    _vencimentoCriptografado = new ValrazoCrypto().Criptografa(value.ToString());
                }
            }

            private string _vencimentoCriptografado;
            public string VencimentoCriptografado
            {
                get { return _vencimentoCriptografado; }
            }
     


         

            #endregion

            #region Construtores

            public Liberacao(int numeroLicencas, DateTime vencimento)
            {
                // Assigning through the properties rather than the fields is what fills the
                // encrypted copies.
                this.NumeroLicencas = numeroLicencas;
                this.Vencimento = vencimento;
            }
         
            #endregion
        }
      
        #endregion


    }


}
