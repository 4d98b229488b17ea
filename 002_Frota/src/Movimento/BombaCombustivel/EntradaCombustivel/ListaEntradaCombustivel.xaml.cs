/*
 * List screen for fuel entries built on ListaBase. It defines the columns, search fields and
 * filter labels, opens the composite filter window SelecaoFiltroEntradaCombustivel first, and
 * links the list to DetalheEntradaCombustivel for editing. When that window reports success, its
 * filter replaces Filtro, the labels are rewritten from its static current values and the list is
 * refreshed. Deleting an entry reverses its stock movement, then removes it and saves.
 * AplicaPesquisa matches each entry against the typed text for the chosen search field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using System.Linq;

namespace Frota.Movimento.BombaCombustivel.EntradaCombustivel
{
    public class ListaEntradaCombustivel : UserControl, ILista
    {
        private const string Titulo = "Entradas de Combustível";
        /// <summary>
        /// Static, so every open list shares one context and the latest constructor replaces it;
        /// Colecao and exibeFiltrosAtivos read from it.
        /// </summary>
        private static FrotaEntidades Contexto;
        public Enum PermissaoTela => Permissoes.Frota_Movimento_Entrada_CombustivelTL;
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                // Newest entries first; entries on the same date are ordered by descending code.
                var colecao = Contexto.frota_entrada_combustivel.
                            OrderByDescending(p => p.data_entrada_combustivel).
                            ThenByDescending(p => p.codi_entrada_combustivel);
                // A Func filter cannot become part of the query, so this Where is the in-memory
                // LINQ to Objects version, run over the ordered rows each time the result is
                // enumerated; without a filter the rows are loaded at once by ToList.
                return Filtro != null ?
                colecao.Where(Filtro)
                : colecao.ToList();

            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaEntradaCombustivel()
        {
            Contexto = new FrotaEntidades(ConexaoStringFrota);

            // Each column takes a header, a binding path on the entry, a width value and an
            // alignment; the unit price shows three decimals and the total two.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Nº Lançto", new System.Windows.Data.Binding("codi_entrada_combustivel"), 0.13, AlinhamentoColuna.Direita),
                new ColunaTexto("Data de Entrada", new System.Windows.Data.Binding("data_entrada_combustivel") {StringFormat = "d"}, 0.2, AlinhamentoColuna.Centro),
                new ColunaTexto("Bomba de Combustível", new System.Windows.Data.Binding("frota_bomba_combustivel.nome_bomba_combustivel"), 0.3, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fornecedor", new System.Windows.Data.Binding("geral_relacionamento.nome_razao_social"), 0.5, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nº Documento", new System.Windows.Data.Binding("nume_documento"), 0.2, AlinhamentoColuna.Centro),
                new ColunaTexto("Quantidade", new System.Windows.Data.Binding("qtde_entrada_combustivel") {StringFormat = "n1"}, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Preço Unitário", new System.Windows.Data.Binding("prec_unitario") {StringFormat = "c3"}, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Valor Total", new System.Windows.Data.Binding("valo_total_entrada") {StringFormat = "c2"}, 0.15, AlinhamentoColuna.Direita)
            };

            // Colecao is read here while Filtro is still null, so ListaBase receives the full
            // ordered list at construction.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheEntradaCombustivel),
                JanelaPesquisaComposta = new SelecaoFiltroEntradaCombustivel(),
                AbrePrimeiroJanelaPesquisaComposta = true
            };

            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += ListaBaseFiltroClick;

            // AplicaPesquisa's switch treats cases 0 to 4 in the order of these calls, so adding
            // or moving a parameter means updating the switch.
            ListaBaseTela.AdicionaParametroPesquisa("Geral", "codi_entrada_combustivel");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_entrada_combustivel");
            ListaBaseTela.AdicionaParametroPesquisa("Fornecedor", "geral_relacionamento.nome_razao_social");
            ListaBaseTela.AdicionaParametroPesquisa("Bomba Combustível", "frota_bomba_combustivel.nome_bomba_combustivel");
            ListaBaseTela.AdicionaParametroPesquisa("Nº Documento", "nume_documento");

            // Captions and value labels alternate: exibeFiltrosAtivos writes into titles 1, 3 and
            // 5, the unnamed labels after each caption.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Bomba de Combustível:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Fornecedor:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void exibeFiltrosAtivos()
        {
            var fornecedor = "";
            if (SelecaoFiltroEntradaCombustivel.FornecedorAtual == 0)
                fornecedor = "TODOS";
            else
                fornecedor = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroEntradaCombustivel.FornecedorAtual).nome_razao_social;

            var bomba = "";
            if (SelecaoFiltroEntradaCombustivel.BombaCombustivelAtual == 0)
                bomba = "TODAS";
            else
                bomba = Contexto.frota_bomba_combustivel.First(p => p.codi_bomba_combustivel == SelecaoFiltroEntradaCombustivel.BombaCombustivelAtual).nome_bomba_combustivel;

            // The period shows a single date when start and end are equal, otherwise "start a
            // end".
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroEntradaCombustivel.DataInicialAtual.ToShortDateString() +
                                (SelecaoFiltroEntradaCombustivel.DataInicialAtual == SelecaoFiltroEntradaCombustivel.DataFinalAtual ?"" : " a " + SelecaoFiltroEntradaCombustivel.DataFinalAtual.ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = bomba;
            // Gray marks an unused filter, green an active one.
            ListaBaseTela.ObterTituloFiltro(3).Foreground =
                        SelecaoFiltroEntradaCombustivel.BombaCombustivelAtual == 0 ?
                        Brushes.DarkGray :
                        Brushes.Green;
            ListaBaseTela.ObterTituloFiltro(5).Content = fornecedor;
            ListaBaseTela.ObterTituloFiltro(5).Foreground =
                        SelecaoFiltroEntradaCombustivel.FornecedorAtual == 0 ?
                        Brushes.DarkGray :
                        Brushes.Green;
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (frota_entrada_combustivel)ListaBaseTela.ItemSelecionado;
            if (
                !
                 MensagemAlerta.ConfirmaExclusao("oa Entrada nº " + item.codi_entrada_combustivel)) return;
            // Stock is reversed with the entry's quantity and total negated, as AntesDeGravar does
            // when it redoes a movement, before the entity is deleted and the context saved.
            GerenciadorEstoqueCombustivel.AtualizaEstoque(ListaBaseTela.Contexto as FrotaEntidades,
                            item.codi_bomba_combustivel.Value,
                            item.data_entrada_combustivel.Value,
                            -item.qtde_entrada_combustivel.Value,
                            -item.valo_total_entrada.Value,
                            "ENTRADA");
            (ListaBaseTela.Contexto as FrotaEntidades).frota_entrada_combustivel.DeleteObject((frota_entrada_combustivel)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Ok. Lançamento de ENTRADA nº " +
                                        item.codi_entrada_combustivel + " Excluído com sucesso.",
                                        CorFundo.Vermelha);
        }

        public bool AplicaPesquisa(object o)
        {
            // Empty or blank search text accepts every entry.
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            // Accents are stripped from both the search text and the candidate string; the final
            // Contains is case-sensitive.
            var textoPesq = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var resultado = (o as frota_entrada_combustivel).codi_entrada_combustivel.ToString();
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    int i;
                    // Under Geral a nonzero whole number searches the entry code as text, so 12
                    // matches codes 12, 112 and 120; any other text, including 0, searches
                    // supplier name, document, date and pump name joined with underscores.
                    int.TryParse(textoPesq, out i);
                    if (i==0)
                    {
                        resultado = (o as frota_entrada_combustivel).geral_relacionamento?.nome_razao_social;
                        resultado += "_" + (o as frota_entrada_combustivel).nume_documento;
                        resultado += "_" + (o as frota_entrada_combustivel).data_entrada_combustivel;
                        resultado += "_" + (o as frota_entrada_combustivel).frota_bomba_combustivel.nome_bomba_combustivel;
                    }
                    
                    break;
                case 1:
                    // The date is matched through its default ToString text, with a leading
                    // underscore as in the Geral composite.
                    resultado= "_" + (o as frota_entrada_combustivel).data_entrada_combustivel;
                    break;
                case 2:
                    resultado = (o as frota_entrada_combustivel).geral_relacionamento?.nome_razao_social;
                    break;
                case 3:
                    resultado = (o as frota_entrada_combustivel).frota_bomba_combustivel.nome_bomba_combustivel;
                    break;
                case 4:
                    resultado = (o as frota_entrada_combustivel).nume_documento;
                    break;
            }
            resultado = TrataString.RemoveAcentos(resultado);
            return resultado.Contains(textoPesq);
        }

        /// <summary>
        /// Runs when the composite filter window reports success.
        /// </summary>
        private void ListaBaseFiltroClick(object sender, EventArgs e)
        {
            Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
            exibeFiltrosAtivos();
            ListaBaseTela.AtualizaLista(false);
        }
    }
}
