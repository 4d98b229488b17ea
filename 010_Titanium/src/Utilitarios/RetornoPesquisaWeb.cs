/*
 * Holds the company data read back from a web lookup as plain auto-properties with no logic or
 * checks, so callers may set and read the members in any order.
 */
using System;
using System.Collections.Generic;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Modelo de dados para retirar o retorno de processamento de consulta web do cnpj
    /// </summary>
    public class RetornoPesquisaWeb
    {
        #region Propriedades da class
        public String RazaoSocial { get; set; }
        public String NomeFantasia { get; set; }
        public String Logradouro { get; set; }
        public String Numero { get; set; }
        public String Complemento { get; set; }
        public String Bairro { get; set; }
        public sistema_municipio Municipio { get; set; }
        public String Ibge { get; set; }
        public String TelefoneFixo { get; set; }
        public String TelefoneCelular { get; set; }
        public String Email { get; set; }
        /// <summary>
        /// Unlike Nascimento, this is a DateTime value type, so an unset Abertura reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Abertura { get; set; }
        public String Nascimento { get; set; }
        public String Cep { get; set; }
        public String Cnae { get; set; }
        public String StatusErro { get; set; }
        public String IpInternet { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until a list is assigned.
        /// </summary>
        public List<String> ListaCep { get; set; }

        public String TextoBruto { get; set; }
        #endregion
    }
}
