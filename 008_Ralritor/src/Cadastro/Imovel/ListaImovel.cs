/*
 * Lists ralritor_produto records as imóveis in a ListaBase grid, filtered by the static status and
 * empreendimento values of SelecaoFiltroImovel and ordered by quadra, then lote. The constructor
 * builds the columns, search parameters, row colouring and filter titles. It then walks every
 * prevenda and rewrites each listed product's stat_atual_imovel, dates and info_adicionais to
 * match that prevenda's situ_prevenda, saving once at the end. A successful composite search
 * copies its Filtro, refreshes the list and redraws the empreendimento title. AplicaPesquisa
 * matches the typed text against each row, and deletion is checked through GerenciadorExclusao
 * before the record is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Imovel
{
    public sealed class ListaImovel : UserControl,ILista
    {
        #region Interface ILista
        public System.Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_ImovelTL; } }
        private ListaBase listaBaseTela;
        public ListaBase ListaBaseTela
        {
            get { return listaBaseTela; }
            private set { listaBaseTela = value; }
        }
        public IEnumerable<object> Colecao
        {
            // Each read runs the query again and copies the result into a new List, so the static
            // filter values are read at that moment. StatusImovelAtual "T" turns off the status
            // condition and EmpreendimentoAtual 0 turns off the empreendimento condition; with
            // both, every product is returned.
            get
            {
                var lista = new List<ralritor_produto>(
                        Contexto.ralritor_produto
                        .Where(p => ((SelecaoFiltroImovel.StatusImovelAtual == "T") ||
                            (p.stat_atual_imovel == SelecaoFiltroImovel.StatusImovelAtual)) &&
                            (SelecaoFiltroImovel.EmpreendimentoAtual == 0 || p.codi_departamento_produto == SelecaoFiltroImovel.EmpreendimentoAtual)
                        ).OrderBy(p => p.quad_imovel).ThenBy(q => q.lote_imovel)
                );
                return lista;
            }
        }
        /// <summary>
        /// Holds the predicate copied from the composite search window when its selection succeeds.
        /// </summary>
        Func<object, bool> filtro;

        public Func<object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }
        public string Titulo = "Imóveis";
        public RalritorEntidades Contexto;
        /// <summary>
        /// Set in the constructor from the current user's permission. It is static, so every
        /// instance shares it and it keeps the value from the last list built.
        /// </summary>
        public static bool UsuarioVisualizaCusto = false;
        #endregion

        public static bool MostraUltimaVendaNaLista = false;
        public static bool Usa2precos = false;        
        public static bool Usa3precos = false;
        public static string DescricaoPreco1 = "Preço 1";
        public static string DescricaoPreco2 = "Preço 2";
        public static string DescricaoPreco3 = "Preço 3";

        public ListaImovel(RalritorEntidades contexto)
        {
            // A null context makes the list open its own RalritorEntidades from the login
            // connection string.
            Contexto = (contexto == null) ? new RalritorEntidades(Titanium.Login.ConexaoStringRalritor) : contexto;
            MostraUltimaVendaNaLista = true;
            UsuarioVisualizaCusto = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_Imovel_VisualizarEAlterarPrecosDeCustoEVendaSN);
            var colunas = new List<System.Windows.Controls.DataGridColumn>(){
                new ColunaTexto("Código", new System.Windows.Data.Binding("codi_barras"),0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Empreendimento", new System.Windows.Data.Binding("ralritor_departamento_produto.nome_departamento_produto"), 0.50),
                new ColunaTexto("Lote", new System.Windows.Data.Binding("lote_imovel"),0.15, AlinhamentoColuna.Centro),
                new ColunaTexto("Quadra", new System.Windows.Data.Binding("quad_imovel"),0.15, AlinhamentoColuna.Centro),
                new ColunaTexto("Rua,Avenida", new System.Windows.Data.Binding("nome_rua_imovel"),0.30),
                new ColunaTexto("Área m²", new System.Windows.Data.Binding("area_imovel") { StringFormat = "{0:n2}" },0.17),
                new ColunaTexto("VALOR R$", new System.Windows.Data.Binding("prec_unitario1") { StringFormat = "{0:###,##0.00}" },0.30, AlinhamentoColuna.Direita)
            };
            // The row colour, the search and this column all use stat_atual_imovel.
            colunas.Add(new ColunaTexto("Status", new System.Windows.Data.Binding("stat_atual_imovel") { Converter = new ConversorStatusImovel() }, 0.30));
            // Reserva shows data_alteracao and Venda shows data_preco, which are the fields the
            // prevenda reconciliation below clears or sets.
            colunas.Add(new ColunaTexto("Reserva", new System.Windows.Data.Binding("data_alteracao") { Converter = new ConversorDataNulo() }, 0.30, AlinhamentoColuna.Centro));
            colunas.Add(new ColunaTexto("Venda", new System.Windows.Data.Binding("data_preco") { Converter = new ConversorDataNulo() }, 0.30, AlinhamentoColuna.Centro));
            colunas.Add(new ColunaTexto("Informações Adicionais", new System.Windows.Data.Binding("info_adicionais"), 0.7, AlinhamentoColuna.Esquerda));
            ListaBaseTela = new ListaBase(Titulo, Contexto,
                            Colecao, colunas
                        )
            {
                TipoJanelaRelatorio = typeof(Ralritor.Cadastro.Imovel.Relatorios.RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheImovel),
                JanelaPesquisaComposta = new SelecaoFiltroImovel(Contexto)
            };
            // A successful composite search copies its predicate, reloads the grid without the
            // first argument's behaviour and refreshes the empreendimento title so it matches the
            // new static selection.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso +=
                (o, args) =>
                {
                    Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                    ListaBaseTela.AtualizaLista(false);
                    exibeFiltrosAtivos();
                };
            // Quadra has no property path and Código uses codi_barras. AplicaPesquisa branches on
            // the combobox index, 0 for Quadra and 1 for Código, so these two calls keep that
            // order.
            ListaBaseTela.AdicionaParametroPesquisa("Quadra", null, "A");
            ListaBaseTela.AdicionaParametroPesquisa("Código", "codi_barras", "A");
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            // Two filter titles are added here; exibeFiltrosAtivos writes the empreendimento name
            // into the one at index 1.
            ListaBaseTela.AdicionaNovoTituloFiltro("Empreendimento", null, System.Windows.Media.Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, System.Windows.Media.Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloRodape("", System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.DarkBlue);
            ListaBaseTela.AdicionaNovoTituloRodape("", System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.Blue);
            ListaBaseTela.AdicionaNovoTituloRodape("", System.Windows.Media.Brushes.Transparent, System.Windows.Media.Brushes.DarkBlue);
            // As each row loads, status "V" paints it Tomato, "R" paints it Yellow, and any other
            // value, including null, paints it White.
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null) return;
                var itemSelecionado = args.Row.DataContext as ralritor_produto;
                if (itemSelecionado == null) return;
                args.Row.Background = (itemSelecionado.stat_atual_imovel == "V") ? System.Windows.Media.Brushes.Tomato :
                    (itemSelecionado.stat_atual_imovel == "R") ? System.Windows.Media.Brushes.Yellow : System.Windows.Media.Brushes.White;
            };
            ListaBaseTela.TextoPesquisaTextBox.ToolTip = "Utilize texto+texto para busca COMPOSTA, ou *texto para buscar apenas 'iniciando com...' ou texto* para 'terminando com...'";
            exibeFiltrosAtivos();
            AddChild(ListaBaseTela);
            // Loads every prevenda into memory and checks each of its items against the prevenda's
            // situ_prevenda. The entity changes are tracked and written by the single SaveChanges
            // after the loop, so this runs every time the list is built.
            Contexto.ralritor_prevenda.ToList().ForEach(q =>
            {
                foreach (var lotePrevendaItem in q.ralritor_prevenda_item)
                {
                    // For "D" or "C", the product is reset only if its status is "V" and no
                    // prevenda with a higher codi_prevenda lists it. For example, if a product is
                    // in prevenda 10 with situ "C" and also in prevenda 12, processing 10 finds 12
                    // and leaves the product unchanged.
                    if ((q.situ_prevenda == "D" || q.situ_prevenda == "C") && lotePrevendaItem.ralritor_produto.stat_atual_imovel == "V")
                    {
                        if (!Contexto.ralritor_prevenda_item.Any(r => r.codi_prevenda > q.codi_prevenda && r.codi_produto == lotePrevendaItem.codi_produto))
                        {
                            lotePrevendaItem.ralritor_produto.stat_atual_imovel = "D";
                            lotePrevendaItem.ralritor_produto.data_alteracao = lotePrevendaItem.ralritor_produto.data_preco = null;
                            lotePrevendaItem.ralritor_produto.info_adicionais = (q.situ_prevenda == "D" ? "DISTRATO DA PRÉ-VENDA Nº " : "CANCELAMENTO DA PRÉ-VENDA Nº ") + q.codi_prevenda;
                        }
                    }
                    else if ((q.situ_prevenda == "F" || q.situ_prevenda == "U") && lotePrevendaItem.ralritor_produto.stat_atual_imovel != "V")
                    {
                        // For "F" or "U" on a product not yet "V", the responsible user is looked
                        // up. The name is cut to 15 characters, or replaced by "Cód.Usuario " plus
                        // the code when no user matches.
                        var corretor = Contexto.sistema_usuario.FirstOrDefault(r => r.codi_usuario == lotePrevendaItem.ralritor_prevenda.codi_usuario_responsavel);
                        var nome = corretor == null ? "Cód.Usuario " + lotePrevendaItem.ralritor_prevenda.codi_usuario_responsavel : 
                        Titanium.Utilitarios.TrataString.Trunca(corretor.nome_usuario,15);
                        lotePrevendaItem.ralritor_produto.stat_atual_imovel = "V";
                        lotePrevendaItem.ralritor_produto.data_preco = lotePrevendaItem.ralritor_prevenda.data_prevenda;
                        // data_prevenda must be non-null here, or Value throws
                        // InvalidOperationException out of the constructor before SaveChanges
                        // runs.
                        lotePrevendaItem.ralritor_produto.info_adicionais = "PRÉ-VENDA Nº " + lotePrevendaItem.codi_prevenda + " " + lotePrevendaItem.ralritor_prevenda.data_prevenda.Value.ToShortDateString() + " " + lotePrevendaItem.ralritor_prevenda.hora_prevenda.ToString() + " " + nome;
                    }
                }
            });
            Contexto.SaveChanges();
        }

        public void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = (SelecaoFiltroImovel.EmpreendimentoAtual == 0) ? "TODOS" : Contexto.ralritor_departamento_produto.First(p => p.codi_departamento_produto == SelecaoFiltroImovel.EmpreendimentoAtual).nome_departamento_produto;
            ListaBaseTela.ObterTituloFiltro(1).Foreground = (SelecaoFiltroImovel.EmpreendimentoAtual == 0) ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green;
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty string from SolicitarExclusao describes what blocks the deletion; it is
            // shown as an alert and nothing is deleted.
            var associacao = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (associacao != "")
            {
                MensagemAlerta.Exibe(associacao, CorFundo.Alerta);
                return;
            }
            var itemSelecionado = (ListaBaseTela.ItemSelecionado as ralritor_produto);
            if (!MensagemAlerta.ConfirmaExclusao("o imóvelL" + itemSelecionado.lote_imovel + "Q" + itemSelecionado.quad_imovel)) return;
            Contexto.ralritor_produto.DeleteObject(itemSelecionado);
            // The delete is committed before the success message, which reads lote and quadra from
            // the same object.
            Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o imóvel L" + itemSelecionado.lote_imovel + "Q" + itemSelecionado.quad_imovel + " foi excluído com sucesso.", CorFundo.Sucesso);
        }

        /// <summary>
        /// Returns true for empty search text. Otherwise it builds "Q&lt;quad&gt;L&lt;lote&gt;", or
        /// "L&lt;lote&gt;Q&lt;quad&gt;" when the text starts with L, and appends the street, the
        /// converted status and info_adicionais, each joined by "_". That expression has its
        /// accents removed, is uppercased and must contain the accent-free text. For example,
        /// quadra 3, lote 12 and the text "L12Q3" give "L12Q3_…", which matches.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            var l = o as ralritor_produto;
            var pesquisaTratada = Titanium.Utilitarios.TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var comparaOExpressao = "Q" + l.quad_imovel + "L" + l.lote_imovel;
            if (pesquisaTratada.StartsWith("L")) comparaOExpressao = "L" + l.lote_imovel + "Q" + l.quad_imovel;
            comparaOExpressao = (comparaOExpressao + "_" + l.nome_rua_imovel + "_" + new ConversorStatusImovel().Convert(l.stat_atual_imovel, null, null, null) + "_" + l.info_adicionais);
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                // With Quadra selected, text that parses as a short narrows the comparison to
                // quad_imovel alone, with null treated as empty, so "3" also matches quadra "13".
                // Non-numeric text keeps the composite expression.
                case 0:
                    short quad = 0;
                    if (short.TryParse(pesquisaTratada, out quad)) comparaOExpressao = l.quad_imovel??"";
                    break;
                // With Código selected, a positive number is cut to its first 13 digits and tested
                // as a prefix of codi_barras, returning at once. "00123" parses to 123, so leading
                // zeros are dropped. Zero, negative or non-numeric text falls through to the
                // composite match.
                case 1:
                    long ret = 0;
                    long.TryParse(pesquisaTratada, out ret);
                    if (ret > 0)
                    {
                        pesquisaTratada = ret.ToString();
                        if (pesquisaTratada.Length >= 13) pesquisaTratada = ret.ToString().Substring(0, 13);
                        return l.codi_barras.ToString().StartsWith(pesquisaTratada);
                    }
                    break;
            }
            return Titanium.Utilitarios.TrataString.RemoveAcentos(comparaOExpressao).ToUpper().Contains(pesquisaTratada);
        }
    }
}
