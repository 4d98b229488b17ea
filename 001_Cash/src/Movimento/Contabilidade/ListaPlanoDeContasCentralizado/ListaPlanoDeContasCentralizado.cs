/*
 * Lists the accounts of the centralized chart of accounts as plain text lines for selection and
 * search. Reading Colecao opens a MySQL connection built from the saved settings and login data.
 * It reads name and reduced code from the contacerta_plano_de_contas table of the configured
 * database, joins each row into one line, refills the static ListaContas and returns a sorted
 * copy. The constructor reads Colecao to feed a single-column ListaBase, and AplicaPesquisa
 * filters those lines against the search text.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

#endregion

namespace Cash.Movimento.Contabilidade.ListaPlanoDeContasCentralizado
{
    public sealed class ListaPlanoDeContasCentralizado : System.Windows.Controls.UserControl, ILista
    {
        private const string Titulo = "Plano de Contas Centralizado";

        /// <summary>
        /// Rebuilt on every read of Colecao, so it holds only the rows of the latest load.
        /// </summary>
        public static List<string> ListaContas;

        #region Contexto e Comandos

        public CashEntidades Contexto;

        #endregion

        #region ILista

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Cadastro_ContaOperacionalTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<dynamic> Colecao
        {
            get
            {
                MensagemStatus.ExibeStatus("Carregando Plano de Contas...", CorFundo.Laranja);
                ListaContas = new List<string>();
                var address = Settings.Default.enderecoBanco;
                var serverAddress = string.IsNullOrEmpty(address) ? Settings.Default.enderecoBanco : address;
                var nameFromDatabase = Settings.Default.nomeBanco;
                var serverName = string.IsNullOrEmpty(nameFromDatabase) ? Settings.Default.nomeBanco : nameFromDatabase;
                // When the configured address matches this computer's name, the server is reached
                // as LOCALHOST. The comparison is in uppercase, with accents removed from the
                // computer name.
                if (Settings.Default.enderecoBanco.ToUpper() == SystemInformation.ComputerName.RemoveAcentos().ToUpper()) serverAddress = "LOCALHOST";
                var strCon = "server=" + serverAddress +
                             "; uid=" + Login.UserBanco +
                             "; password=" + Login.PasswordBanco +
                             "; port=" + Login.PortaMySqlServer;

                //Abre Conexão com o Banco de Dados;
                var con = new MySqlConnection(strCon);
                MySqlCommand cmd;
                switch (TipoBancoDeDados.MySql)
                {

                    #region MYSQL

                    case TipoBancoDeDados.MySql:
                        try
                        {
                            con.Open();
                            // Backticks in the database name are doubled, so the name stays inside
                            // the quoted identifier.
                            cmd = new MySqlCommand(
                                "Select nome_conta, nume_codigo_reduzido FROM `" + (serverName ?? string.Empty).Replace("`", "``") +
                                "`.contacerta_plano_de_contas;", con);
                            cmd.CommandType = CommandType.Text;
                            cmd.ExecuteNonQuery();
                            var linha = cmd.ExecuteReader();

                            //Joga todas as consultas no List para autocompletar a string outras coisas...
                            while (linha.Read())
                            {
                                var consulta = "";
                                // Fields are joined in query order with the reduced-code
                                // separator; a row with name Caixa and code 101 becomes CAIXA -
                                // Código Reduzido: 101.
                                for (var x = 0; x < linha.FieldCount; x++)
                                {
                                    if (!string.IsNullOrEmpty(consulta)) consulta += " - Código Reduzido: ";
                                    consulta += linha.GetValue(x).ToString().ToUpper();
                                }
                                ListaContas.Add(consulta);
                            }
                            con.Close();
                        }
                        catch (Exception er)
                        {
                            // On a failure the connection is closed and the error shown; rows read
                            // before the failure stay in the list and are still returned.
                            con.Close();
                            ExcecaoValrazo.mostrarMensagem("Erro na Conexão", null, er);
                        }
                        break;

                    #endregion
                }

                // Returns a sorted copy, so the order shown is alphabetical whatever order the
                // database used.
                IEnumerable<dynamic> value = (from p in ListaContas orderby p select p).ToList();

                return value;
            }
        }

        public Func<dynamic, bool> Filtro { get; set; }

        public ListaPlanoDeContasCentralizado()
        {
            Opacity = 1;
            // The single column binds to the item itself, since each item is the whole text line.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Conta Contábil", new System.Windows.Data.Binding("."), 0.2, AlinhamentoColuna.Esquerda),
            };

            // Passing Colecao here runs the query during construction.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas);
            AddChild(ListaBaseTela);
        }

        public bool AplicaPesquisa(dynamic o)
        {
            // An empty or blank search keeps every item; otherwise the item must contain the
            // search text, with accents stripped from both sides.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            var value = ListaBaseTela.TextoPesquisa.RemoveAcentos().ToUpper();

            string curr = o as string;

            // Both sides are compared uppercase, so the match ignores the case of the search
            // text.
            return curr.RemoveAcentos().ToUpper().Contains(value);
        }

        #endregion
    }
}
