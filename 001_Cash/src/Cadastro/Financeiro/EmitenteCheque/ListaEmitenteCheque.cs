using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Cadastro.Financeiro.EmitenteCheque
{
    public class ListaEmitenteCheque : UserControl, ILista
    {
        private const string Titulo = "Emitentes de Cheque";

        public CashEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_ChequesPropriosTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                IOrderedQueryable<cash_cheque_proprio_emitente> contexto = this.Contexto.cash_cheque_proprio_emitente.OrderBy(p => p.nome_emitente);
                return this.Filtro != null ? contexto.Where(this.Filtro) : contexto.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaEmitenteCheque()
        {
            this.Contexto = new CashEntidades(Login.ConexaoStringCash);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_cheque_proprio_emitente"), 0.10, AlinhamentoColuna.Centro),
                new ColunaTexto("Nome do Emitente", new Binding("nome_emitente"), 0.80, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Empresa", new Binding("codi_empresa"), 0.10, AlinhamentoColuna.Centro),
            };

            this.ListaBaseTela = new ListaBase(Titulo, this.Contexto, this.Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheEmitenteCheque)
            };

            this.ListaBaseTela.AdicionaParametroPesquisa("Nome", "nome_emitente", null);

            this.ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;

            this.AddChild(this.ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (cash_cheque_proprio_emitente)this.ListaBaseTela.ItemSelecionado;
            var msgExclusao = GerenciadorExclusao.SolicitarExclusao(item);
            if (msgExclusao != "")
            {
                MensagemAlerta.Exibe(msgExclusao, CorFundo.Erro);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Emitente selecionado "))
                return;

            this.Contexto.cash_cheque_proprio_emitente.DeleteObject(item);
            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Emitente excluído com sucesso", CorFundo.Alerta);
        }

        public bool AplicaPesquisa(object o)
        {
            var pesquisa = this.ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var item = (cash_cheque_proprio_emitente)o;
            return string.IsNullOrWhiteSpace(pesquisa) ||
                   (item.nome_emitente ?? "").ToUpper().Contains(pesquisa);
        }
    }
}
