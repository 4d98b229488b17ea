using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContaCorrente
{
    public class ListaContaCorrente : UserControl, ILista
    {
        private const string Titulo = "Movimento de Bancos e Caixas";

        public CashEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_ContaCorrenteTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>The account entries of the company in use, the latest first.</summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
                IOrderedQueryable<cash_conta_corrente> contexto = this.Contexto.cash_conta_corrente
                    .Where(p => p.codi_empresa == codigoEmpresa)
                    .OrderByDescending(p => p.data_movimento).ThenByDescending(q => q.codi_conta_corrente);
                return this.Filtro != null ? contexto.Where(this.Filtro) : contexto.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaContaCorrente()
        {
            this.Contexto = new CashEntidades(Login.ConexaoStringCash);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançamento", new Binding("codi_conta_corrente"), 0.06, AlinhamentoColuna.Centro),
                new ColunaTexto("Data", new Binding("data_movimento") { StringFormat = "{0:d}" }, 0.07, AlinhamentoColuna.Centro),
                new ColunaTexto("Conta", new Binding("cash_banco_caixa.nome_banco_caixa"), 0.18, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Documento", new Binding("nume_documento"), 0.09, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Favorecido", new Binding("nome_origem_favorecido"), 0.18, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Histórico", new Binding("hist_movimento"), 0.30, AlinhamentoColuna.Esquerda),
                new ColunaTexto("E/S", new Binding("tipo_movimento"), 0.04, AlinhamentoColuna.Centro),
                new ColunaTexto("Valor", new Binding("valo_movimento") { StringFormat = "{0:n}" }, 0.08, AlinhamentoColuna.Direita),
            };

            this.ListaBaseTela = new ListaBase(Titulo, this.Contexto, this.Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheContaCorrente),
                // The detail screen reads the filtered account and period (new entries, date check).
                JanelaPesquisaComposta = new SelecaoFiltroContaCorrente(),
                AbrePrimeiroJanelaPesquisaComposta = true
            };

            this.ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
            {
                this.Filtro = this.ListaBaseTela.JanelaPesquisaComposta.Filtro;
                this.ListaBaseTela.AtualizaLista();
            };

            this.ListaBaseTela.AdicionaParametroPesquisa("Histórico", "hist_movimento", null);
            this.ListaBaseTela.AdicionaParametroPesquisa("Documento", "nume_documento", null);

            this.ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;

            this.AddChild(this.ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (cash_conta_corrente)this.ListaBaseTela.ItemSelecionado;
            var msgExclusao = GerenciadorExclusao.SolicitarExclusao(item);
            if (msgExclusao != "")
            {
                MensagemAlerta.Exibe(msgExclusao, CorFundo.Erro);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Lançamento selecionado "))
                return;

            this.Contexto.cash_conta_corrente.DeleteObject(item);
            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento excluído com sucesso", CorFundo.Alerta);
        }

        public bool AplicaPesquisa(object o)
        {
            var pesquisa = TrataString.RemoveAcentos(this.ListaBaseTela.TextoPesquisa.Trim().ToUpper());
            var item = (cash_conta_corrente)o;
            return string.IsNullOrWhiteSpace(pesquisa) ||
                   TrataString.RemoveAcentos(((item.hist_movimento ?? "") + "_" + item.nume_documento + "_" + item.nome_origem_favorecido).ToUpper()).Contains(pesquisa);
        }
    }
}
