/*
 * Lists users in a ListaBase grid with a status filter, a delete operation and a button that opens
 * a user's parameters. The Colecao query reads the static SelecaoFiltroUsuario.StatusAtual. The
 * composite search window sets that status and a Filtro delegate, and its SelecaoSucesso handler
 * copies Filtro, refreshes the grid and rewrites the status caption. Row colours, deletion and the
 * parameters button all act on the sistema_usuario objects bound to the grid, which come from the
 * context created in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Ambiente.DefineParametros;

namespace Titanium.Ambiente.Usuarios
{
    public sealed class ListaUsuarios : UserControl, ILista
    {
        private const string Titulo = "Usuários";
        public TitaniumEntidades Contexto;
        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Gerencial_GerenciamentoDeUsuariosTL; }
        }
        private ListaBase nb;

        public ListaBase ListaBaseTela
        {
            get { return nb; }
            private set { nb = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // With no Filtro, the shared status is reset to T, which matches all users; this
                // also happens on the first read in the constructor.
                if (Filtro is null)
                    SelecaoFiltroUsuario.StatusAtual = "T";
                // D keeps users whose data_desligamento is neither null nor DateTime.MinValue, A
                // keeps the rest, so MinValue counts as an empty date; T passes every row.
                var res = from p in Contexto.sistema_usuario
                    where SelecaoFiltroUsuario.StatusAtual == "T" ||
                          (SelecaoFiltroUsuario.StatusAtual == "D" && p.data_desligamento != null &&
                           p.data_desligamento != DateTime.MinValue) ||
                          (SelecaoFiltroUsuario.StatusAtual == "A" &&
                           (p.data_desligamento == null || p.data_desligamento == DateTime.MinValue))
                    orderby p.nome_usuario
                    select p;
                // Filtro is a Func, not an expression, so it runs in memory each time the lazy
                // result is enumerated; without it the query runs once, here, through ToList.
                return Filtro != null ? res.Where(Filtro) : res.ToList();
            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaUsuarios()
        {
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var cols = new List<DataGridColumn>
            {
                new ColunaTexto("Nome", new Binding("nome_usuario"), .45, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Login", new Binding("logi_usuario"), .2, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Data/Hora Cadastro", new Binding("data_cadastro"), .25, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Responsável pelo Cadastro",
                    new Binding("sistema_usuario_responsavel.nome_usuario"), .3, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Data/Hora Login",
                    new Binding("data_hora_login") {Converter = new ConversorDataNulo()}, .25,
                    AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Ponto de Acesso Login", new Binding("nome_ponto_de_acesso_login"), .3,
                    AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Data/Hora Logout",
                    new Binding("data_hora_logout") {Converter = new ConversorDataNulo()}, .25,
                    AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Desligamento", new Binding("data_desligamento") {Converter = new ConversorDataNulo()}, .25,
                    AlinhamentoColuna.ESQUERDA)
            };
            // Colecao is read once and handed over here. The delete button is hidden for every
            // login except ADMSIS.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, cols)
            {
                TipoTelaDetalhe = typeof(DetalheUsuarios),
                JanelaPesquisaComposta = new SelecaoFiltroUsuario(Contexto),
                OcultaBotaoExcluir = Login.UsuarioRegistrado.logi_usuario != "ADMSIS"
            };
            // Filtro is copied from the search window first, then the list is refreshed and the
            // caption rewritten from StatusAtual.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null) return;
                var usu = args.Row.DataContext as sistema_usuario;
                // Users whose data_desligamento passes EstaNullOuMinValue are drawn black; others,
                // and rows not bound to a sistema_usuario, are dark gray.
                args.Row.Foreground = usu != null && usu.data_desligamento.EstaNullOuMinValue()
                    ? Brushes.Black
                    : Brushes.DarkGray;
            };
            ListaBaseTela.AdicionaNovoTituloFiltro("Status", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            ListaBaseTela.AdicionaNovoBotaoOperacao("Acessar Parâmetros", "Ctrl M", ParametrosButton_OnClick,
                ListaBase.AlinhamentoBotao.DIREITA);
            AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroUsuario.StatusAtual == "A"
                ? "ATIVOS"
                : SelecaoFiltroUsuario.StatusAtual == "D"
                    ? "DESLIGADOS"
                    : "TODOS";
        }

        /// <summary>
        /// Needs a selected row; without one it warns the logged-in user and refocuses the search
        /// box, otherwise it opens SelecaoParametros for that user as a modal dialog owned by this
        /// control's window.
        /// </summary>
        private void ParametrosButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario +
                    ", é necessário selecionar um usuário antes de prosseguir.", CorFundo.CINZA);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            else
            {
                var usuario = ((sistema_usuario) ListaBaseTela.GridPesquisa.SelectedItem);
                var frmParametros = new SelecaoParametros(usuario) {Owner = Window.GetWindow(this)};
                frmParametros.ShowDialog();
            }
        }

        /// <summary>
        /// Deletion passes three gates. GerenciadorExclusao must return an empty message; any other
        /// message is shown in red and stops. The user must then confirm. Only after both is the
        /// object deleted from the list's context and saved.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string msg = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (msg != "")
            {
                MensagemAlerta.Exibe(msg, CorFundo.VERMELHO);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o usuário " + ((sistema_usuario) ListaBaseTela.ItemSelecionado).nome_usuario)) return;
            ((TitaniumEntidades) ListaBaseTela.Contexto).sistema_usuario.DeleteObject((sistema_usuario) ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.ROXO);
        }

        /// <summary>
        /// An empty search accepts every row. Otherwise the name is upper-cased and stripped of
        /// accents and must contain the accent-stripped search text; string Contains compares
        /// ordinally, so case matters.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;
            var txt = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            return TrataString.RemoveAcentos(((sistema_usuario) o).nome_usuario.ToUpper()).Contains(txt);
        }
    }
}
