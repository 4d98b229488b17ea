/*
 * Lists TEF reconciliation records. The constructor opens a context held in the static Contexto,
 * defines the grid columns and wraps them in a ListaBase fed from Colecao. When the compound
 * search window succeeds, its Filtro is copied here, the list is refreshed and the filter captions
 * are rewritten. ProcessarTxtAdquirente reads an acquirer text file line by line and sums the
 * gross amount of each dated line that carries three R$ values. Deletion asks for confirmation
 * first; AplicaPesquisa matches free-text search by code or date, depending on the selected search
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Cash.Movimento.ContasReceber.Relatorios;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ConciliacaoTef
{

    public class ListaConciliacaoTef : UserControl, ILista

    {

        private const string Titulo = "Conciliação de Recebimentos - TEF ";

        // Um contexto é necessário para associar os itens no DataGrid (Entidade) a DetalheBase (fará a conexão );
        public static CashEntidades Contexto;

        /// <summary>
        /// Assigned only in the constructor; the setter is private.
        /// </summary>
        private ListaBase brc; public ListaBase ListaBaseTela
        { get => brc; private set => brc = value; }

        private Func<object, bool> brd;
        public Func<object, bool> Filtro
        { get => brd; set => brd = value; }

        public Enum PermissaoTela => Permissoes.Cash_Movimento_ContasAReceberTL;


        public IEnumerable<object> Colecao
        {
            get
            {

                // Each read loads every record, newest data_lancamento first, and then applies
                // Filtro in memory; with no filter the whole ordered table is returned.
                List<cash_conciliacao_tef> cos = new List<cash_conciliacao_tef>(Contexto.cash_conciliacao_tef.OrderByDescending(p => p.data_lancamento));
                if (Filtro != null) return cos.Where(Filtro);
                else return cos;
            }
        }
        public ListaConciliacaoTef()
        {
            // A new context replaces the static one on every construction, so all instances share
            // the most recently created one.
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            // Configurando Colunas do GRID;
            List<DataGridColumn> dgcs = new List<DataGridColumn>
            {
                 new ColunaTexto("Meio de Pagamento", new Binding("tipo_meio_pagamento") { Converter = new ConversorMeioDePagamentoDescricao() },0.5,AlinhamentoColuna.Esquerda),
                 new ColunaTexto("Lançto/Venda", new Binding("data_lancamento"){StringFormat="{0:d}"},0.15, AlinhamentoColuna.Centro),
                 new ColunaTexto("Nº Venda", new Binding("codi_venda_parcela"){Converter=new ConversorParcelaNumeroVendaEmpresa()} ,0.15,AlinhamentoColuna.Centro),
                 new ColunaTexto("Recebimento", new Binding("data_recebimento"){StringFormat="{0:d}"}, 0.15, AlinhamentoColuna.Centro),
                 new ColunaTexto("Valor Bruto R$", new Binding("valo_bruto") {StringFormat="{0:n2}"}, 0.2, AlinhamentoColuna.Direita),
                 new ColunaTexto("(-)Taxas R$", new Binding("valo_taxa") {StringFormat="{0:n2}"}, 0.2, AlinhamentoColuna.Direita),
                 new ColunaTexto("Valor Líquido R$", new Binding("valo_recebido"){StringFormat="{0:n2}"}, 0.2, AlinhamentoColuna.Direita),
            };


            // Colecao is evaluated here while Filtro is still null, so the initial collection is
            // the full ordered list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, dgcs)
            {

                TipoJanelaRelatorio = typeof(RelatorioWindowAsync),
                JanelaPesquisaComposta = new SelecaoFiltroConciliacaoTef(Contexto),
                AbrePrimeiroJanelaPesquisaComposta = true,
            };
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (sender, e) =>
            {
                // Filtro is copied before the refresh so that any later read of Colecao applies
                // the new predicate.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista();
                exibeFiltrosAtivos();
                atualizaTotaisRodape();
            };

            ListaBaseTela.AdicionaParametroPesquisa("Venda", "data_lancamento", "D");

            // Label/value caption pairs; the empty value captions receive the current filter text
            // through ObterTituloFiltro(1) and (3) in exibeFiltrosAtivos.
            ListaBaseTela.AdicionaNovoTituloFiltro("Meio de Pagamento:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Venda:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Processar Txt Adquirente", "Ctrl A", ProcessarTxtAdquirente_OnClick);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void ProcessarTxtAdquirente_OnClick(object sender, RoutedEventArgs e)
        {
            // Stays empty unless the dialog raises SelecaoSucesso, so cancelling the dialog ends
            // in the error message below.
            string arquivoTxt = "";
            var selecao = new SelecaoTxtAdquirente();
            selecao.SelecaoSucesso += (s, ev) => { arquivoTxt = selecao.nomeArquivoTxt.Text; };
            selecao.ShowDialog();

            if (string.IsNullOrEmpty(arquivoTxt) || !File.Exists(arquivoTxt))
            {
                MensagemAlerta.Exibe("Não foi possível ler o a arquivo:\n" + arquivoTxt, CorFundo.Vermelha);
                return;
            }

            var culturePtBr = new System.Globalization.CultureInfo("pt-BR");
            var valsNaoEncontrados = new StringBuilder();
            decimal valorTotalProcessado = 0;
            short registrosProcessados = 0;

            // Byte-order-mark detection is on, with UTF-8 as the fallback encoding.
            using (StreamReader sr = new StreamReader(arquivoTxt, Encoding.UTF8, true))
            {
                DateTime dataLancamento = DateTime.MinValue;

                string linha;
                while ((linha = sr.ReadLine()) != null)
                {
                    // Ler e processar linha a linha.

                    var camposLinha = TrataString.RemoveAcentos(linha.ToUpper()).Replace("-R$", " R$").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Each line is upper-cased and accent-stripped, "-R$" becomes " R$" so every
                    // currency sign is its own token, and the line is split on spaces; lines whose
                    // first token is not a date are skipped.
                    if (camposLinha.Length < 2 || !DateTime.TryParse(camposLinha[0], out DateTime campoDataLancamento))
                        continue;

                    // If the second token is also a date it becomes dataLancamento; otherwise the
                    // first token, already known to parse, is used.
                    if (!DateTime.TryParse(camposLinha[1], out dataLancamento))
                    {
                        DateTime.TryParse(camposLinha[0], out dataLancamento); // Não encontrou data em [1], pega a primeira data [0]
                        campoDataLancamento = DateTime.MinValue;
                    }

                    // Se não achou uma Data na Linha e o 4º campo não é o CNPJ da empresa. 
                    // Então foge da linha que não tem a data de lançto nem vendas.
                    if (GerenciadorObjetos.EstaNullOuMinValue(dataLancamento) && TrataString.RemoveNaoNumeros(camposLinha[3]) != TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_cnpj))
                        continue;

                    // Holds the index of every standalone "R$" token; each amount is read from the
                    // token just after one of the first three.
                    var cifrao = new List<int>();

                    for (int kk = 0; kk < camposLinha.Length; kk++)
                    {
                        if (camposLinha[kk] != "R$") continue;
                        cifrao.Add(kk);
                    }

                    if (cifrao.Count == 0)
                        continue;

                    // Fewer than three currency signs means there is no gross/fee/net triple, so
                    // the line is skipped.
                    if (cifrao.Count < 3) continue;

                    // Example: tokens [..., "R$", "1.234,56", "R$", "30,00", "R$", "1.204,56"]
                    // give gross "1.234,56", fees "30,00" and net "1.204,56".
                    var valSBruto = camposLinha[cifrao[0] + 1];
                    var valSTaxasDesc = camposLinha[cifrao[1] + 1];
                    var valSLiq = camposLinha[cifrao[2] + 1];

                    decimal valorBruto = 0, valorTaxas = 0, valorLiq = 0;
                    // The Currency style with pt-BR culture reads "." as the thousands separator
                    // and "," as the decimal mark, so "1.234,56" becomes 1234.56; the && chain
                    // stops at the first failure.
                    bool todosValoresRecebidosDaAdquirente = decimal.TryParse(valSBruto, System.Globalization.NumberStyles.Currency, culturePtBr, out valorBruto) &&
                                                             decimal.TryParse(valSTaxasDesc, System.Globalization.NumberStyles.Currency, culturePtBr, out valorTaxas) &&
                                                             decimal.TryParse(valSLiq, System.Globalization.NumberStyles.Currency, culturePtBr, out valorLiq);

                    // A line is counted, and its gross added to the total, only when all three
                    // amounts parse.
                    if (todosValoresRecebidosDaAdquirente)
                    {
                        valsNaoEncontrados.Append(valSBruto + ", ");
                        valorTotalProcessado += valorBruto;
                        registrosProcessados++;
                    }
                }
            }

            Contexto.SaveChanges();
            // The message lists the raw gross string of each counted line, each followed by ", ".
            MensagemAlerta.Exibe($"Valor Total Processado: R${valorTotalProcessado}\n\nValores RECEBIDOS sem localizar VENDA:\n{valsNaoEncontrados}", CorFundo.Azul);
        }

        private void exibeFiltrosAtivos()
        {
            // The converter is called directly with only the value; target type, parameter and
            // culture are passed as null.
            object mpTexto = new ConversorMeioDePagamentoDescricao().Convert(SelecaoFiltroConciliacaoTef.MeioDePagamentoAtual, null, null, null);
            ListaBaseTela.ObterTituloFiltro(1).Content = mpTexto;
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroConciliacaoTef.DataInicialAtual.ToShortDateString();
            // A single-day range shows one date; otherwise " a " and the final date are appended.
            ListaBaseTela.ObterTituloFiltro(3).Content += SelecaoFiltroConciliacaoTef.DataInicialAtual == SelecaoFiltroConciliacaoTef.DataFinalAtual ? "" : " a " + SelecaoFiltroConciliacaoTef.DataFinalAtual.ToShortDateString();
        }

        public void atualizaTotaisRodape()
        {
        }

        private void ListaBaseExcluiSelecionado(object sender, System.EventArgs e)
        {
            var ConciliacaoTefSelecionada = ListaBaseTela.ItemSelecionado as cash_conciliacao_tef;

            // Answering Não aborts; any other answer goes on to the deletion.
            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", posso EXCLUIR o lançto nº " + ConciliacaoTefSelecionada.codi_conciliacao_tef + " ?", CorFundo.Vermelha,
                   Titanium.Controles.BotoesVisiveis.ContemSimNao) == Titanium.Controles.BotaoSelecao.Nao)
                return;

            // Exclui no contexto Banco de Dados;
            try
            {
                // DeleteObject only marks the entity as deleted in the shared context; the
                // database row goes when SaveChanges next runs on that context.
                Contexto.cash_conciliacao_tef.DeleteObject(ConciliacaoTefSelecionada);
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Lançamento excluído com sucesso", CorFundo.Verde);
            }
            catch (Exception ex)
            {
                ExcecaoValrazo.mostrarMensagem("Não foi possível EXCLUIR o Lançamento.", null, ex);
            }
        }

        public bool AplicaPesquisa(object o)
        {
            // Empty search text matches every item.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            string pesq = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            var bv = o as cash_conciliacao_tef;
            string parametroPesquisa = "";
            DateTime pesquisaData = new DateTime();

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                // Numeric text must equal the record code exactly, e.g. "15" matches only code 15;
                // text that is non-numeric, or parses as 0, is instead looked for within "_" plus
                // the launch date.
                case 0:
                    int pesquisaString; int.TryParse(pesq, out pesquisaString);
                    if (pesquisaString == 0)
                        parametroPesquisa = "_" + bv.data_lancamento.Value.ToShortDateString();
                    else return pesquisaString == bv.codi_conciliacao_tef;

                    break;

                case 1:
                    // Text longer than 7 characters is tried as a date, which must then equal
                    // data_lancamento; shorter or unparsable text is searched within the code,
                    // e.g. "12" matches codes 12, 120 and 312.
                    if (pesq.Length > 7) DateTime.TryParse(pesq, out pesquisaData);
                    if (GerenciadorObjetos.EstaNullOuMinValue(pesquisaData))
                    {
                        parametroPesquisa =bv.codi_conciliacao_tef.ToString();
                    }
                    else return pesquisaData == bv.data_lancamento;

                    break;
                // Other indexes leave parametroPesquisa empty, and the non-empty search text is
                // never contained in an empty string, so nothing matches.
                default:
                    break;
            }

            // The substring test is upper-cased, as the accent-stripped search text is.
            return parametroPesquisa.ToUpper().Contains(pesq);
        }
    }
}
