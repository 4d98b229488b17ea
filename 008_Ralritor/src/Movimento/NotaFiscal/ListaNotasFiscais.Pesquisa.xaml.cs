/*
 * Supplies the data and search side of a WPF list of fiscal notes, sharing static settings (note
 * type, model, entity context, validity flag) across every instance. Colecao loads notes of the
 * configured type and model for the registered company within the selected date range, but only
 * once AplicaFiltroPesquisaComposta has set Filtro and refreshed the list. AplicaPesquisa then
 * narrows the loaded rows by free text. The three Verifica methods match a note item's barcode and
 * name to a local product or a Frota record. As a side effect they set QtdePorUnidadeNf, which
 * callers read after the call.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
using Frota;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    ///     Lógica interna para ListaNotasFiscais.xaml
    /// </summary>
    public sealed partial class ListaNotasFiscais : UserControl, ILista
    {
        public static string TipoNotaFiscal = "S";
        /// <summary>
        /// A null model disables the model condition in Colecao, so notes of any model are listed.
        /// </summary>
        public static string ModeloNotaFiscal = "55";
        /// <summary>
        /// Must be assigned before Colecao or VerificaProduto runs, since both query it directly.
        /// </summary>
        public static RalritorEntidades Contexto;
        public static bool UtilizaValidadeProduto;
        private readonly string Titulo;
        /// <summary>
        /// Units per note unit from the last product lookup; each Verifica method resets it to 1
        /// first.
        /// </summary>
        private decimal QtdePorUnidadeNf;

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_NotaFiscalTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public Func<object, bool> Filtro { get; set; }

        /// <summary>
        ///     Notas do tipo e modelo da lista, da empresa registrada, no período escolhido na pesquisa composta.
        /// </summary>
        public System.Collections.Generic.IEnumerable<object> Colecao
        {
            get
            {
                // Only whether Filtro is set matters here; the query reads its dates from
                // SelecaoFiltroNotaFiscal. Before a composite search is applied, the list stays
                // empty.
                if (Filtro == null)
                    return new System.Collections.Generic.List<fiscal_nfe>();
                // Both date bounds are inclusive. The result is ordered by note number, highest
                // first, and materialized with ToList.
                return Contexto.fiscal_nfe.Where(p => p.tipo_nfe_entrada_saida == TipoNotaFiscal && (ModeloNotaFiscal == null || p.ide_mod == ModeloNotaFiscal) && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.ide_dSaiEnt >= SelecaoFiltroNotaFiscal.DataInicialAtual && p.ide_dSaiEnt <= SelecaoFiltroNotaFiscal.DataFinalAtual).OrderByDescending(p => p.ide_nNF).ToList();
            }
        }

        /// <summary>
        ///     Realiza a pesquisa específica na lista de itens.
        /// </summary>
        /// <param name="o">Item.</param>
        /// <returns>Se corresponde ao filtro informado.</returns>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            // Accents are removed from both the search text and the built string, so a search
            // without accents still matches accented names. The built string is upper-cased
            // as the search box is.
            var textoFiltro = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            // The item must be a fiscal_nfe; any other object leaves item null and the next line
            // throws.
            var item = o as fiscal_nfe;

            // Number and names are joined with no separator, so note 123 with emitter name X
            // yields "123X" and a search can span both. The total and the access key follow, each
            // after an underscore.
            var resultado = item.ide_nNF.ToString();

            if (item.geral_relacionamento_emitente != null)
            {
                resultado += item.geral_relacionamento_emitente.nome_razao_social;
            }

            if (item.sistema_empresa_emitente != null)
            {
                resultado += item.sistema_empresa_emitente.nome_razao_social;
            }

            if (item.geral_relacionamento_destinatario != null)
            {
                resultado += item.geral_relacionamento_destinatario.nome_razao_social;
            }

            if (item.sistema_empresa_destinatario != null)
            {
                resultado += item.sistema_empresa_destinatario.nome_razao_social;
            }            

            // The decimal is formatted with the current culture, so the decimal separator a search
            // must use depends on it.
            resultado += "_" + item.total_ICMSTot_vNF;
            resultado += "_" + item.protNFe_infProt_chNFe;

            resultado = TrataString.RemoveAcentos(resultado, null).ToUpper();

            return resultado.Contains(textoFiltro);
        }

        private ralritor_produto VerificaProduto(long codigoBarras, string nomeProduto)
        {
            ralritor_produto produto = null;
            ralritor_associacao_produto associacao;

            // Reset first so a factor from a previous lookup never carries into this one.
            QtdePorUnidadeNf = 1;

            string numeCodiBarras = codigoBarras.ToString();

            // Codes below 100000 are tried by product name before any association; larger codes go
            // through barcode lookups first.
            if (codigoBarras<100000)
            {
                //Verifica se tem um produto do RALRITOR com este nome
                if (Contexto.ralritor_produto.Count(p => p.nome_produto == nomeProduto) == 1)
                {
                    produto = Contexto.ralritor_produto.First(p => p.nome_produto == nomeProduto);
                }

                if (produto != null) return produto;

                //Verifica se já existe uma associação
                associacao = Contexto.ralritor_associacao_produto.FirstOrDefault(p => p.nome_produto_nf == nomeProduto);

                // An association found by note product name is discarded when more than one shares
                // that name. The next line then falls back to matching by the barcode text.
                if (associacao == null || Contexto.ralritor_associacao_produto.Count(p => p.nome_produto_nf == nomeProduto) > 1) associacao = null;

                if (associacao == null) associacao = Contexto.ralritor_associacao_produto.FirstOrDefault(p => p.nume_codigo_barras == numeCodiBarras);

                if (associacao != null && associacao.ralritor_produto != null)
                {
                    // A null factor on the association counts as 1.
                    QtdePorUnidadeNf = associacao.qtde_por_unidade_nf ?? 1;

                    return associacao.ralritor_produto;
                }
            }
            else
            {
                produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarras);

                if (produto != null) return produto;

                string strCodigoBarras = codigoBarras.ToString();

                // Besides the barcode column, the manufacturer reference is compared against the
                // code as text.
                produto = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == strCodigoBarras);

                if (produto != null) return produto;

                associacao = Contexto.ralritor_associacao_produto.FirstOrDefault(p => p.nume_codigo_barras == numeCodiBarras);

                // The name-based association is used only when no barcode association exists and
                // the name is unique.
                if (associacao == null && Contexto.ralritor_associacao_produto.Count(p => p.nome_produto_nf == nomeProduto) == 1) associacao = Contexto.ralritor_associacao_produto.First(p => p.nome_produto_nf == nomeProduto);

                if (associacao != null && associacao.ralritor_produto != null)
                {
                    // The stored factor applies only when the association matched by barcode. One
                    // reached through the name gets 1 even if its factor is, say, 12.
                    QtdePorUnidadeNf = (associacao.nume_codigo_barras == numeCodiBarras ? associacao.qtde_por_unidade_nf : 1) ?? 1;

                    return associacao.ralritor_produto;
                }

                // Last resort: a unique product name. If that fails too, null is returned.
                if (Contexto.ralritor_produto.Count(p => p.nome_produto == nomeProduto) == 1)
                {
                    produto = Contexto.ralritor_produto.First(p => p.nome_produto == nomeProduto);
                }
            }

            return produto;
        }

        private Frota.frota_peca_reposicao VerificaPeca(long codigoBarras, string nomeProduto)
        {
            frota_peca_reposicao peca = null;

            QtdePorUnidadeNf = 1;            

            // A separate Frota context is opened per call and disposed before the piece is
            // returned.
            using (var smf = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                // Below this threshold the piece is matched by exact name, taking the first one
                // even when names repeat. Otherwise it is matched by barcode. The factor stays 1
                // for pieces.
                if (codigoBarras < 100000000)
                {
                    peca = smf.frota_peca_reposicao.FirstOrDefault(p => p.nome_peca_reposicao == nomeProduto);
                }
                else
                {
                    peca = smf.frota_peca_reposicao.FirstOrDefault(p => p.codi_barras == codigoBarras);
                }

                if (peca != null)
                {
                    peca.codi_barras = peca.codi_barras;
                    peca.nome_peca_reposicao = peca.nome_peca_reposicao;
                    peca.codi_peca_reposicao = peca.codi_peca_reposicao;
                }
            }

            return peca;
        }

        private Frota.frota_defensivo_fertilizante VerificaDefensivoFertilizante(long codigoBarras, string nomeProduto)
        {
            frota_defensivo_fertilizante defensivoFertilizante = null;

            QtdePorUnidadeNf = 1;            

            using (var smf = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                // Same rule as for pieces: small codes match by exact name (first hit), larger
                // ones by barcode.
                if (codigoBarras < 100000000)
                {
                    defensivoFertilizante = smf.frota_defensivo_fertilizante.FirstOrDefault(p => p.nome_defensivo_fertilizante == nomeProduto);
                }
                else
                {
                    defensivoFertilizante = smf.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_barras == codigoBarras);
                }

                if (defensivoFertilizante != null)
                {
                    defensivoFertilizante.codi_barras = defensivoFertilizante.codi_barras;
                    defensivoFertilizante.nome_defensivo_fertilizante = defensivoFertilizante.nome_defensivo_fertilizante;
                    defensivoFertilizante.codi_defensivo_fertilizante = defensivoFertilizante.codi_defensivo_fertilizante;
                }
            }

            return defensivoFertilizante;
        }

        /// <summary>
        ///     Aplica o filtro da pesquisa composta e atualiza a lista.
        /// </summary>        
        private void AplicaFiltroPesquisaComposta(object o, EventArgs args)
        {
            // Filtro must be set before refreshing, because Colecao returns an empty list while it
            // is null.
            Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;

            ListaBaseTela.AtualizaLista(false);
        }

        /// <summary>
        ///     Evento realizado quando algum elemento da grade é carregado.
        /// </summary>
        /// <param name="o">Objeto.</param>
        /// <param name="args">Argumentos.</param>
        private static void GradeCarregandoLinha(object o, DataGridRowEventArgs args)
        {
            if (args == null)
                return;

            var itemAtual = args.Row.DataContext as fiscal_nfe;

            // Statuses are compared exactly, accents and case included.
            if (itemAtual != null && itemAtual.situ_nfe == "EM CONTINGÊNCIA")
            {
                args.Row.Background = Brushes.Red;
                args.Row.Foreground = Brushes.White;
            }
            else if (itemAtual != null && itemAtual.situ_nfe == "CANCELADA")
            {
                args.Row.Background = Brushes.White;
                args.Row.Foreground = Brushes.DarkGray;
            }
            else
            {
                // Every branch assigns both brushes, so a row the grid reuses for another note
                // never keeps the previous note's colors.
                args.Row.Background = Brushes.White;
                args.Row.Foreground = Brushes.Black;
            }
        }

        /// <summary>
        ///     Evento realizado a cada atualização da lista.
        /// </summary>
        /// <param name="o">Objeto acionador.</param>
        /// <param name="args">Argumentos.</param>
        private void ListaAtualizada(object o, EventArgs args)
        {
            // Runs after each refresh, so the active-filter display and the footer totals follow
            // the rows currently listed.
            exibeFiltrosAtivos();
            atualizaTotaisRodape();
        }
    }
}
