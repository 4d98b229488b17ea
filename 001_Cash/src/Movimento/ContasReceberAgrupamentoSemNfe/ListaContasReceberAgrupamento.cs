/*
 * Shows the logged company's receivable groupings in a searchable list and lets the user delete
 * one. The constructor builds the grid columns and hands a ListaBase the shared entity context,
 * the collection from Colecao and the column set. It then wires up the filter dialog, the include
 * button and the delete event. When the filter dialog succeeds, its predicate is copied into
 * Filtro, the list is refreshed and exibeFiltrosAtivos rewrites the period and client labels.
 * Deletion releases each grouped receivable, recalculates its totals and apportionments in the
 * same context, and saves everything with one SaveChanges call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasReceberAgrupamentoSemNfe
{
    /// <summary>
    /// Tela para pesquisa de Contas a Receber
    /// </summary>
    public class ListaContasReceberAgrupamento : UserControl, Titanium.Controles.ILista
    {
        private const string Titulo = "Agrupamentos de Contas a Receber";
        /// <summary>
        /// One context per screen: the list, the filter labels and the deletion all read and change
        /// entities through it, so the deletion's SaveChanges writes every change tracked here.
        /// </summary>
        public CashEntidades Contexto = new CashEntidades(Titanium.Login.ConexaoStringCash);
        public static System.DateTime dataInicialAtual, dataFinalAtual;

        //FIELDS

        private Titanium.Controles.ListaBase _listaBaseTela;
        /// <summary>
        /// Row predicate from the composite search dialog; while null, Colecao returns every
        /// grouping of the company.
        /// </summary>
        private Func <object, bool> _filtro;

        //PROPERTIES

        
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_AgrupamentoDeContasAReceberTL; }
        }

        public Titanium.Controles.ListaBase ListaBaseTela { get { return _listaBaseTela; } private set { _listaBaseTela = value; } }

        //MÉTODOS
        public IEnumerable<object> Colecao
        {
            get
            {
                // Only the logged company's groupings, newest grouping date first, and within one
                // date the highest code first.
                var c = Contexto.cash_agrupamento_conta_receber
                    .Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa)
                    .OrderByDescending(p => p.data_agrupamento)
                    .ThenByDescending(p => p.codi_agrupamento_conta_receber);//Ordena acima
                // Because the filter is a Func, Where runs in memory over the query results rather
                // than in the database; without a filter the query is materialized with ToList.
                return Filtro != null ? c.Where(Filtro) : c.ToList();
            }
        }

        public Func <object, bool> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }


        //CONSTRUTOR
        public ListaContasReceberAgrupamento()
        {
            #region Colunas

            var pesquisas = new List<DataGridColumn>
            {
                new ColunaTexto("NºLançto", new Binding("codi_agrupamento_conta_receber"),0.10, alinhamento: AlinhamentoColuna.Direita),
                new ColunaTexto("  Emissão  ", new Binding("data_agrupamento") { StringFormat = "{0:d}" }, 0.15, alinhamento: AlinhamentoColuna.Centro),
                new ColunaTexto("Cliente", new Binding("geral_relacionamento.nome_razao_social"),0.35),
                new ColunaTexto("Carteira", new Binding("cash_carteira_cobranca.abre_carteira_cobranca"),0.05, alinhamento: AlinhamentoColuna.Centro),
                new ColunaComposta("Vencimento", "data_vencimento",0.15, alinhamento: AlinhamentoColuna.Centro)
                {
                    BindingTexto = new Binding("data_vencimento"){ StringFormat = "{0:d}"},
                    BindingFrente = new MultiBinding()
                    {
                        Bindings ={ new Binding("data_vencimento"),new Binding("valo_aberto")},
                        Converter = new Cash.Utilitarios.ContasStatusForegroundConverter()
                    }
                },
                new ColunaTexto("Valor Líquido", new Binding("valo_liquido") { StringFormat = "{0:n}" }, 0.10, alinhamento: AlinhamentoColuna.Direita),
                new ColunaTexto("Valor Recebido", new Binding("valo_liquidado") { StringFormat = "{0:n}" }, 0.12, alinhamento: AlinhamentoColuna.Direita),
                new ColunaTexto("Vlr.A RECEBER", new Binding("valo_aberto") { StringFormat = "{0:n}" }, 0.12,alinhamento: AlinhamentoColuna.Direita),
                new ColunaTexto("Baixa", new Binding("data_recebimento") {Converter = new ConversorDataNulo()}, 0.15, alinhamento: AlinhamentoColuna.Centro),
                new ColunaTexto("Status", new Binding("situ_conta"), 0.17, alinhamento: AlinhamentoColuna.Centro)
            };

            #endregion
            

            // Colecao is read here once, before any filter dialog has run, so Filtro is still null
            // at this point.
            ListaBaseTela = new Titanium.Controles.ListaBase (Titulo, Contexto, Colecao, pesquisas)
            {
                TipoJanelaRelatorio = typeof(Cash.Movimento.ContasReceberAgrupamento.Relatorios.RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheContasReceberAgrupamento),
                JanelaPesquisaComposta = new Cash.Movimento.ContasReceberAgrupamento.SelecaoFiltroContasReceberAgrupamento()
            };

            // On a successful dialog selection the dialog's predicate becomes this screen's
            // filter, and the labels are refreshed after the list so they show the new selection.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            ListaBaseTela.incluirButton.Click += (o, args) =>
            {
                ListaBaseTela.AtualizaLista(false);
            };

            ListaBaseTela.AdicionaParametroPesquisa("Nº Agrupamento", "codi_agrupamento_conta_receber");
            // The four labels are indexed 0 to 3 in the order added; exibeFiltrosAtivos writes to
            // index 1 (period value) and index 3 (client value), so this order must be kept.
            ListaBaseTela.AdicionaNovoTituloFiltro ("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro ("", frente: System.Windows.Media.Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro ("Cliente:");
            ListaBaseTela.AdicionaNovoTituloFiltro ("", frente: System.Windows.Media.Brushes.Green);
            
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
            // Fills the labels at startup from the dialog's current static values.
            exibeFiltrosAtivos();

        }


        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = Cash.Movimento.ContasReceberAgrupamento.SelecaoFiltroContasReceberAgrupamento.DataInicialAtual.ToShortDateString();
            // When the initial and final dates are equal only one date is shown; otherwise the
            // label reads the initial date, then " a ", then the final date.
            ListaBaseTela.ObterTituloFiltro(1).Content = ListaBaseTela.ObterTituloFiltro(1).Content
                                                    + (Cash.Movimento.ContasReceberAgrupamento.SelecaoFiltroContasReceberAgrupamento.DataInicialAtual == Cash.Movimento.ContasReceberAgrupamento.SelecaoFiltroContasReceberAgrupamento.DataFinalAtual ? "" : " a " + Cash.Movimento.ContasReceberAgrupamento.SelecaoFiltroContasReceberAgrupamento.DataFinalAtual.ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = Cash.Movimento.ContasReceberAgrupamento.SelecaoFiltroContasReceberAgrupamento.ClienteAtual == 0 ? "TODOS" : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == Cash.Movimento.ContasReceberAgrupamento.SelecaoFiltroContasReceberAgrupamento.ClienteAtual).nome_razao_social;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = Cash.Movimento.ContasReceberAgrupamento.SelecaoFiltroContasReceberAgrupamento.ClienteAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green;
        }


        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var itemSelecionado = ListaBaseTela.ItemSelecionado as cash_agrupamento_conta_receber;
            if (itemSelecionado == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", selecione o Agrupamento que deseja Excluir.",corFundo:Titanium.Controles.CorFundo.Laranja); ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            // Any received amount blocks deletion, so only groupings with valo_liquidado of zero
            // or less go on to the confirmation.
            if (itemSelecionado.valo_liquidado > 0)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", esse Agrupamento já possui RECEBIMENTOS portanto, NÃO PODE SER EXCLUÍDO."
                                                        ,corFundo:Titanium.Controles.CorFundo.Laranja); ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (!Titanium.Controles.MensagemAlerta.ConfirmaExclusao("o Agrupamento selecionado ")) return;

            // ToList takes a snapshot of the items before entities in the context are changed or
            // deleted inside the loop.
            foreach (var contaReceber in itemSelecionado.cash_agrupamento_conta_receber_item.ToList())
            {
                // Detaches the receivable from the grouping by setting its grouping code to zero.
                contaReceber.cash_conta_receber.codi_agrupamento = 0;
                var conta = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == contaReceber.codi_conta_receber);
                if (conta == null)
                    continue;

                // Only the first entry of type S and the first of type U are deleted.
                var deducSemFin = conta.cash_conta_receber_dedu_acres.FirstOrDefault(p => p.tipo_dedu_acres == "S");
                if (deducSemFin != null) Contexto.cash_conta_receber_dedu_acres.DeleteObject(deducSemFin);

                var aumentSemFin = conta.cash_conta_receber_dedu_acres.FirstOrDefault(p => p.tipo_dedu_acres == "U");
                if (aumentSemFin != null) Contexto.cash_conta_receber_dedu_acres.DeleteObject(aumentSemFin);

                var totalAcres = conta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "S").Sum(p=>p.valo_dedu_acres);
                var totalAumen = conta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U").Sum(p=>p.valo_dedu_acres);
                var totalDesco = conta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "M").Sum(p=>p.valo_dedu_acres);
                var totalJuros = conta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "J").Sum(p=>p.valo_dedu_acres);

                // Worked example: documento 100, M 5, J 2, A and S 3, D and U 10 gives
                // valo_liquido 100 + 5 + 2 + 3 - 10 = 100.
                conta.valo_liquido = conta.valo_documento + totalDesco + totalJuros + totalAcres - totalAumen ;
                conta.valo_liquidado = conta.cash_conta_receber_recebimento.Sum(p => p.valo_recebimento);
                // valo_liquidado is the sum of all payments and valo_aberto is what remains; net
                // 100 with 40 received leaves 60 open.
                conta.valo_aberto = conta.valo_liquido - conta.valo_liquidado;

                var rateio = conta.cash_conta_receber_rateio;
                var totalRateio = rateio.Sum(p => p.valo_rateio);

                // Apportionments that already match the net value are left alone, and a receivable
                // with no rows has nothing to scale; both checks come before the division by
                // totalRateio.
                if (conta.valo_liquido == totalRateio) continue;
                if (rateio.Count() == 0) continue;
                var falta = conta.valo_liquido - totalRateio;
                foreach (var r in rateio)
                {
                    // Each row is scaled by the same ratio: net 150 over rows 60 and 40 gives
                    // falta 50, so 60 becomes 90 and 40 becomes 60, summing to 150.
                    r.valo_rateio = r.valo_rateio + ((r.valo_rateio * falta) / totalRateio);
                }
                var adicionaDif = rateio.Sum(p => p.valo_rateio) - conta.valo_liquido;
                if (adicionaDif != 0)
                {
                    var ultimo = rateio.ElementAt(rateio.Count() - 1);
                    ultimo.valo_rateio = ultimo.valo_rateio + adicionaDif;
                }
            }

            // The grouping is deleted only after its items have been processed, and nothing
            // reaches the database until SaveChanges.
            Contexto.cash_agrupamento_conta_receber.DeleteObject(itemSelecionado);

            Contexto.SaveChanges();
            ListaBaseTela.AtualizaLista(false);
            Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", agrupamento excluído com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            // Empty search text matches every row.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            var wTextoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            var cashAgrupamentoContaReceber = o as cash_agrupamento_conta_receber;

            var textoVerificar = cashAgrupamentoContaReceber.codi_agrupamento_conta_receber.ToString();

            var numeroConsulta = 0;
            // Text that does not parse as an integer, or that parses to zero, leaves
            // numeroConsulta at 0 and is searched as text.
            int.TryParse(wTextoPesquisa, out numeroConsulta);
            if (numeroConsulta == 0)
            {
                // The client name is appended without accents, after an underscore, only when the
                // grouping has a client.
                if(cashAgrupamentoContaReceber.geral_relacionamento != null) textoVerificar = textoVerificar + "_" + TrataString.RemoveAcentos(cashAgrupamentoContaReceber.geral_relacionamento.nome_razao_social);
            }
            else
            {
                // A nonzero number matches only the grouping with exactly that code, so 123
                // matches 123 but not 1234.
                return numeroConsulta == cashAgrupamentoContaReceber.codi_agrupamento_conta_receber;
            }

            // A comma or dot makes the search also cover valo_liquido, converted with the current
            // culture, so text such as 1500,00 can match the net value.
            if (wTextoPesquisa.Contains(",") || wTextoPesquisa.Contains(".")) textoVerificar = textoVerificar + "_" + cashAgrupamentoContaReceber.valo_liquido;

            // Substring match of the search text against the combined code, name and value text in
            // upper case.
            return textoVerificar.ToUpper().Contains(wTextoPesquisa);


        }
            
    }
}
