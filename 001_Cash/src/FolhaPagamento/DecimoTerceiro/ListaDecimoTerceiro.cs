using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.FolhaPagamento.DecimoTerceiro
{
    public class ListaDecimoTerceiro : UserControl, ILista
    {
        private const string Titulo = "13º Salário";
        public CashEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_FolhaTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                IOrderedQueryable<cash_folha_decimo_terceiro> consulta = Contexto.cash_folha_decimo_terceiro
                    .OrderBy(q => q.geral_funcionario.nome_funcionario).ThenBy(r => r.data_lancamento);
                return Filtro != null ? consulta.Where(Filtro) : consulta.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaDecimoTerceiro()
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_decimo_terceiro"), 0, AlinhamentoColuna.Centro),
                new ColunaTexto("Lançamento", new Binding("data_lancamento") {StringFormat = "{0:d}"}, 0.05),
                new ColunaTexto("Funcionário", new Binding("geral_funcionario.nome_funcionario"), 0.20),
                new ColunaTexto("Parcela", new Binding("parc_decimo_terceiro"), 0.04, AlinhamentoColuna.Centro),
                new ColunaTexto("Evento", new Binding("cash_evento_folha_pagamento.nume_evento"), 0.04, AlinhamentoColuna.Centro),
                new ColunaTexto("Documento", new Binding("nume_documento"), 0.07),
                new ColunaTexto("Histórico", new Binding("hist_lancamento"), 0.35),
                new ColunaTexto("P/D", new Binding("tipo_provento_desconto"), 0.03, AlinhamentoColuna.Centro),
                new ColunaTexto("Valor", new Binding("valo_lancamento") {StringFormat = "{0:n}"}, 0.07, AlinhamentoColuna.Direita),
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheFolhaPagamento),
                JanelaPesquisaComposta = new SelecaoFiltroDecimoTerceiro(),
                AbrePrimeiroJanelaPesquisaComposta = true
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // Read back as NomeFiltrosGrid.Children[0] and [1]: employee first, then year and instalment.
            ListaBaseTela.AdicionaNovoTituloFiltro("FUNCIONÁRIO: TODOS", null, Brushes.DarkGreen);
            ListaBaseTela.AdicionaNovoTituloFiltro("PARCELA: TODAS", null, null);

            AddChild(ListaBaseTela);
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                var codigo = SelecaoFiltroDecimoTerceiro.CodigoFuncionarioAtual;
                var funcionario = codigo == 0 ? null : Contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == codigo);
                ((Label)ListaBaseTela.NomeFiltrosGrid.Children[0]).Content = "Funcionário:" +
                    (codigo == 0 ? "TODOS" : funcionario == null ? "NÃO CADASTRADO." : funcionario.nome_funcionario);
                ((Label)ListaBaseTela.NomeFiltrosGrid.Children[1]).Content = SelecaoFiltroDecimoTerceiro.ParcelaAtual + "ª PARCELA DE " +
                    SelecaoFiltroDecimoTerceiro.PeriodoInicialAtual.Year;
                ListaBaseTela.AtualizaLista(false);
            };
        }

        /// <summary>
        /// The first instalment (event 12, due by 30 November): half of the year's thirteenth
        /// salary (Calcula13Integral at the same date).
        /// </summary>
        public static decimal Calcula1aParcela(geral_funcionario funcionario, DateTime ultimoDiaPeriodo)
        {
            return Math.Round(Calcula13Integral(funcionario, ultimoDiaPeriodo) / 2, 2);
        }

        /// <summary>
        /// The whole thirteenth salary of the year of ultimoDiaPeriodo: the fixed salary divided by
        /// 12 for each month of that year worked for 15 days or more, from the admission (or
        /// 1 January) to the dismissal (or 31 December). Zero for no employee, no salary, an
        /// admission after ultimoDiaPeriodo or a dismissal before the year. Example: salary
        /// 2400.00 admitted on 10 March gives 10 months, 2000.00.
        /// </summary>
        public static decimal Calcula13Integral(geral_funcionario funcionario, DateTime ultimoDiaPeriodo)
        {
            if (funcionario == null || (funcionario.sala_fixo ?? 0) <= 0)
                return 0;
            var inicioAno = new DateTime(ultimoDiaPeriodo.Year, 1, 1);
            var fimAno = new DateTime(ultimoDiaPeriodo.Year, 12, 31);
            var inicio = funcionario.data_admissao.HasValue && funcionario.data_admissao.Value.Date > inicioAno ? funcionario.data_admissao.Value.Date : inicioAno;
            var fim = funcionario.data_desligamento.HasValue && funcionario.data_desligamento.Value.Date < fimAno ? funcionario.data_desligamento.Value.Date : fimAno;
            if (inicio > ultimoDiaPeriodo.Date || fim < inicio)
                return 0;

            var meses = 0;
            for (var mes = inicio.Month; mes <= fim.Month; mes++)
            {
                var primeiroDia = new DateTime(inicioAno.Year, mes, 1);
                var ultimoDia = primeiroDia.AddMonths(1).AddDays(-1);
                var diasTrabalhados = ((fim < ultimoDia ? fim : ultimoDia) - (inicio > primeiroDia ? inicio : primeiroDia)).Days + 1;
                if (diasTrabalhados >= 15)
                    meses++;
            }
            return Math.Round(funcionario.sala_fixo.Value / 12 * meses, 2);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (cash_folha_decimo_terceiro)ListaBaseTela.ItemSelecionado;
            var msgExclusao = GerenciadorExclusao.SolicitarExclusao(item);
            if (msgExclusao != "")
            {
                MensagemAlerta.Exibe(msgExclusao, CorFundo.Erro);
                return;
            }
            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Posso mesmo EXCLUIR o lançamento selecionado ?") == BotaoSelecao.Nao) return;
            try
            {
                Contexto.cash_folha_decimo_terceiro.DeleteObject(item);
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Lançamento Excluído do Banco de Dados.", CorFundo.Verde);
            }
            catch (Exception exc)
            {
                ExcecaoValrazo.mostrarMensagem("Não foi possível excluir o lançamento.", null, exc);
            }
        }

        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var item = (cash_folha_decimo_terceiro)o;
            var texto = TrataString.RemoveAcentos(item.geral_funcionario == null ? "" : item.geral_funcionario.nome_funcionario) +
                        "_" + (item.data_lancamento.HasValue ? item.data_lancamento.Value.ToShortDateString() : "");
            return texto.ToUpper().Contains(pesquisa);
        }
    }
}
