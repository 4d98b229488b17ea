using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContaCliente
{
    public class ListaContaCliente : UserControl, ILista
    {
        private const string Titulo = "Conta Corrente de Cliente";

        public CashEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_ContaClienteFornecedorTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                IOrderedQueryable<cash_conta_cliente> consulta = this.Contexto.cash_conta_cliente
                    .OrderBy(p => p.geral_relacionamento.nome_razao_social).ThenBy(q => q.data_movimento).ThenBy(r => r.codi_conta_cliente);
                return this.Filtro != null ? consulta.Where(this.Filtro) : consulta.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaContaCliente()
        {
            this.Contexto = new CashEntidades(Login.ConexaoStringCash);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançamento", new Binding("codi_conta_cliente"), 0.06, AlinhamentoColuna.Centro),
                new ColunaTexto("Data", new Binding("data_movimento") { StringFormat = "{0:d}" }, 0.07, AlinhamentoColuna.Centro),
                new ColunaTexto("Cliente", new Binding("geral_relacionamento.nome_razao_social"), 0.25, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Documento", new Binding("nume_documento"), 0.10, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Histórico", new Binding("desc_movimento"), 0.35, AlinhamentoColuna.Esquerda),
                new ColunaTexto("C/D", new Binding("tipo_movimento"), 0.04, AlinhamentoColuna.Centro),
                new ColunaTexto("Valor", new Binding("valo_movimento") { StringFormat = "{0:n}" }, 0.08, AlinhamentoColuna.Direita),
            };

            this.ListaBaseTela = new ListaBase(Titulo, this.Contexto, this.Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheContaCliente),
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                JanelaPesquisaComposta = new SelecaoFiltroContaCliente(this.Contexto),
                AbrePrimeiroJanelaPesquisaComposta = true
            };

            this.ListaBaseTela.AdicionaNovoTituloFiltro("CLIENTE: TODOS", null, Brushes.DarkGreen);
            this.ListaBaseTela.AdicionaNovoTituloFiltro("PERÍODO: TODOS", null, null);
            this.ListaBaseTela.RodapeStackPanel.Children.Add(new SaldoContaStackPanel { Visibility = Visibility.Collapsed });
            this.ListaBaseTela.ListaAtualizada += (sender, args) => this.ExibeRodapeSaldos();
            this.ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;

            this.AddChild(this.ListaBaseTela);

            this.ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                this.Filtro = this.ListaBaseTela.JanelaPesquisaComposta.Filtro;
                var codigo = SelecaoFiltroContaCliente.CodigoRelacionamentoAtual;
                var cliente = codigo == 0 ? null : this.Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == codigo);
                ((Label)this.ListaBaseTela.NomeFiltrosGrid.Children[0]).Content = "CLIENTE: " + (codigo == 0 ? "TODOS" : cliente == null ? "NÃO CADASTRADO" : cliente.nome_razao_social);
                ((Label)this.ListaBaseTela.NomeFiltrosGrid.Children[1]).Content =
                    "DE " + SelecaoFiltroContaCliente.DataInicialAtual.ToShortDateString() + " A " + SelecaoFiltroContaCliente.DataFinalAtual.ToShortDateString();
                this.ListaBaseTela.AtualizaLista(false);
            };
        }

        /// <summary>
        /// With one client chosen, the footer shows the balance before the period, the period's
        /// credits ("C") and debits (any other type), and the final balance: anterior + créditos - débitos.
        /// </summary>
        private void ExibeRodapeSaldos()
        {
            if (this.ListaBaseTela.RodapeStackPanel.Children.Count == 0) return;
            var rodape = this.ListaBaseTela.RodapeStackPanel.Children[0] as SaldoContaStackPanel;
            if (rodape == null) return;
            var codigo = SelecaoFiltroContaCliente.CodigoRelacionamentoAtual;
            if (codigo == 0)
            {
                rodape.Visibility = Visibility.Collapsed;
                return;
            }

            var dataInicial = SelecaoFiltroContaCliente.DataInicialAtual;
            var lancamentos = this.Contexto.cash_conta_cliente.Where(p => p.codi_relacionamento == codigo).ToList();
            Func<cash_conta_cliente, decimal> valor = p => (p.tipo_movimento == "C" ? 1 : -1) * p.valo_movimento;
            var saldoAnterior = lancamentos.Where(p => p.data_movimento < dataInicial).Sum(valor);
            var doPeriodo = this.Colecao.Cast<cash_conta_cliente>().ToList();
            var creditos = doPeriodo.Where(p => p.tipo_movimento == "C").Sum(p => p.valo_movimento);
            var debitos = doPeriodo.Where(p => p.tipo_movimento != "C").Sum(p => p.valo_movimento);

            rodape.saldoAnteriorLabel.Content = "Saldo Anterior: " + string.Format("{0:n}", saldoAnterior);
            rodape.totalCreditosLabel.Content = "Créditos: " + string.Format("{0:n}", creditos);
            rodape.totalDebitosLabel.Content = "Débitos: " + string.Format("{0:n}", debitos);
            rodape.sadoFinalDataLabel.Content = "Saldo em " + SelecaoFiltroContaCliente.DataFinalAtual.ToShortDateString() + ":";
            rodape.saldoFinalLabel.Content = string.Format("{0:n}", saldoAnterior + creditos - debitos);
            rodape.Visibility = Visibility.Visible;
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (cash_conta_cliente)this.ListaBaseTela.ItemSelecionado;
            var msgExclusao = GerenciadorExclusao.SolicitarExclusao(item);
            if (msgExclusao != "")
            {
                MensagemAlerta.Exibe(msgExclusao, CorFundo.Erro);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Lançamento selecionado "))
                return;

            this.Contexto.cash_conta_cliente.DeleteObject(item);
            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento excluído com sucesso", CorFundo.Alerta);
        }

        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(this.ListaBaseTela.TextoPesquisa)) return true;
            var pesquisa = TrataString.RemoveAcentos(this.ListaBaseTela.TextoPesquisa.Trim().ToUpper());
            var item = (cash_conta_cliente)o;
            var texto = TrataString.RemoveAcentos(((item.geral_relacionamento == null ? "" : item.geral_relacionamento.nome_razao_social) +
                                                   "_" + item.desc_movimento + "_" + item.nume_documento).ToUpper());
            return texto.Contains(pesquisa);
        }
    }
}
