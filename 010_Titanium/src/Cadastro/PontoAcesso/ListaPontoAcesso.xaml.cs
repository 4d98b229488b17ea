/*
 * Lists access-point records in a ListaBase grid backed by its own TitaniumEntidades context,
 * newest login first, with DetalhePontoAcesso as the detail screen. The constructor builds the
 * context, columns, search fields, row colouring and extra button, then adds the ListaBase as this
 * control's child. The ILista members Colecao, Filtro and AplicaPesquisa supply the rows and the
 * matching to it. A Parâmetros button opens SelecaoParametros for the selected record. The
 * ExcluiSelecionado handler deletes through the list's context after a rule check and a
 * confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium.Ambiente.DefineParametros;
using Titanium.Controles;
using Titanium.Utilitarios;
using MessageBox = System.Windows.MessageBox;

namespace Titanium.Cadastro.PontoAcesso
{
    public class ListaPontoAcesso : UserControl, ILista
    {
        const string Titulo = "Cadastros de Pontos de Acesso";

        public TitaniumEntidades Contexto;
        public Enum PermissaoTela => Permissoes.Titanium_Ambiente_PontoDeAcessoTL;
        Func<object, bool> filtro = null;

        #region ILISTA

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Each read runs a new query ordered by data_hora_login, descending. With no filter the
        /// result is materialised into a list. With a filter, the Func&lt;object, bool&gt; binds to
        /// the in-memory Where, so rows are fetched and tested one by one each time the result is
        /// enumerated.
        /// </summary>
        public IEnumerable<object> Colecao => Filtro == null ? Contexto.sistema_ponto_de_acesso.OrderByDescending(p => p.data_hora_login).ToList() : Contexto.sistema_ponto_de_acesso.OrderByDescending(p => p.data_hora_login).Where(Filtro);

        public Func<object, bool> Filtro { get => filtro; set => filtro = value; }

        #endregion ILISTA

        public ListaPontoAcesso()
        {
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);

            // The fourth argument of each column sets its width; the eight values total 1.99.
            List<DataGridColumn> Colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Ponto de Acesso/Pdv", new Binding("nome_ponto_de_acesso"), 0.30, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Data/Hora Cadastro", new Binding("data_cadastro"), 0.25, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Pasta Backup Automatico", new Binding("path_backup_ponto_acesso"), 0.30, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Data/Hora Login", new Binding("data_hora_login"), 0.25, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Usuário Login", new Binding("nome_usuario_login"), 0.40, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Data/Hora Logout", new Binding("data_hora_logout"), 0.25, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Inativação", new Binding("data_final_atividade") { StringFormat = "{0:d}" }, 0.12, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Hora Inativ.", new Binding("hora_final_atividade"), 0.12, AlinhamentoColuna.ESQUERDA)
            };

            // Colecao is read here while Filtro is still null, so the grid starts from a
            // materialised list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, Colunas) { TipoTelaDetalhe = typeof(DetalhePontoAcesso) };

            //BOTÕES INFERIORES
            ListaBaseTela.AdicionaNovoBotaoOperacao("Parâmetros", "Ctrl R", ParametrosButton_OnClick, ListaBase.AlinhamentoBotao.DIREITA);

            ListaBaseTela.AdicionaParametroPesquisa("Login", "data_hora_login", null);
            ListaBaseTela.AdicionaParametroPesquisa("Ponto de Acesso", "nome_ponto_de_acesso", null);

            // A row is black only when its bound item is a sistema_ponto_de_acesso whose
            // stat_ativo passes TrataBooleano.EhVerdadeiro. Any other item, including a row with
            // no access point behind it, is drawn dark gray.
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null) return;
                var ponto = args.Row.DataContext as sistema_ponto_de_acesso;
                args.Row.Foreground = (ponto != null && TrataBooleano.EhVerdadeiro(ponto.stat_ativo)) ? Brushes.Black : Brushes.DarkGray;
            };

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            ListaBaseTela.OcultaBotaoIncluir = true;
            ListaBaseTela.OcultaBotaoExcluir = true;

            AddChild(ListaBaseTela);
        }

        private void ParametrosButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Without a selection an alert is shown and no dialog opens. The cast below yields
            // null only if the selected item is not an access point.
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe("Selecione o Ponto de Acesso que deseja acessar os parâmetros.", CorFundo.CINZA, 0);
                return;
            }

            var ponto = ListaBaseTela.GridPesquisa.SelectedItem as sistema_ponto_de_acesso;

            // Owner ties the modal dialog to the window that hosts this control.
            var selecaoParametros = new SelecaoParametros(ponto) { Owner = Window.GetWindow(this) };
            selecaoParametros.ShowDialog();

        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // SolicitarExclusao returns a reason that blocks deletion, and only an empty string
            // lets deletion go ahead. Any other text, even whitespace, stops here with a red
            // alert.
            var motivoDeNaoExcluir = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (motivoDeNaoExcluir != "")
            {
                MensagemAlerta.Exibe(motivoDeNaoExcluir, CorFundo.VERMELHO, 0);
                return;
            }

            var ponto = (sistema_ponto_de_acesso)ListaBaseTela.ItemSelecionado;

            if (!MensagemAlerta.ConfirmaExclusao("o Ponto de Acesso nº " + ponto.codi_ponto_de_acesso))
                return;

            (ListaBaseTela.Contexto as TitaniumEntidades).sistema_ponto_de_acesso.DeleteObject((sistema_ponto_de_acesso)ListaBaseTela.ItemSelecionado);
            // The record is removed through ListaBaseTela.Contexto and saved at once. The success
            // message uses the ponto variable read before the deletion.
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok! Ponto de Acesso " + ponto.nome_ponto_de_acesso + " excluído com sucesso", CorFundo.ROXO, 0);
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased for the match.
            string textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            string sobrenome = ((sistema_ponto_de_acesso)o).nome_ponto_de_acesso;

            // A blank or whitespace-only search matches every record. Otherwise the name must
            // contain the text; for example "  caixa " becomes "CAIXA" and matches "Caixa 01".
            return (string.IsNullOrWhiteSpace(textoPesquisa) || sobrenome.ToUpper().Contains(textoPesquisa));
        }
    }
}
