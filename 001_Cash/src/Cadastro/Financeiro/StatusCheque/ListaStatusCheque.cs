using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Cadastro.Financeiro.StatusCheque
{
    public class ListaStatusCheque : UserControl, ILista
    {
        private const string Titulo = "Status de Cheque";

        public CashEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_ChequesTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                IOrderedQueryable<cash_cheque_recebido_status> contexto = this.Contexto.cash_cheque_recebido_status.OrderBy(p => p.abre_cheque_status);
                return this.Filtro != null ? contexto.Where(this.Filtro) : contexto.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaStatusCheque()
        {
            this.Contexto = new CashEntidades(Login.ConexaoStringCash);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_cheque_status"), 0.10, AlinhamentoColuna.Centro),
                new ColunaTexto("Sigla", new Binding("abre_cheque_status"), 0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Descrição", new Binding("desc_cheque_status"), 0.60, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Visível na Venda", new Binding("stat_visivel_venda"), 0.15, AlinhamentoColuna.Centro),
            };

            this.ListaBaseTela = new ListaBase(Titulo, this.Contexto, this.Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheStatusCheque)
            };

            this.ListaBaseTela.AdicionaParametroPesquisa("Descrição", "desc_cheque_status", null);
            this.ListaBaseTela.AdicionaParametroPesquisa("Sigla", "abre_cheque_status", null);

            this.ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;

            this.AddChild(this.ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (cash_cheque_recebido_status)this.ListaBaseTela.ItemSelecionado;
            var msgExclusao = GerenciadorExclusao.SolicitarExclusao(item);
            if (msgExclusao != "")
            {
                MensagemAlerta.Exibe(msgExclusao, CorFundo.Erro);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Status selecionado "))
                return;

            this.Contexto.cash_cheque_recebido_status.DeleteObject(item);
            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Status excluído com sucesso", CorFundo.Alerta);
        }

        public bool AplicaPesquisa(object o)
        {
            var pesquisa = this.ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var item = (cash_cheque_recebido_status)o;
            return string.IsNullOrWhiteSpace(pesquisa) ||
                   ((item.abre_cheque_status ?? "") + "-" + item.desc_cheque_status).ToUpper().Contains(pesquisa);
        }
    }
}
