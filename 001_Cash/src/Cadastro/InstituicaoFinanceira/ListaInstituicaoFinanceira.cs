using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Cadastro.InstituicaoFinanceira
{
    public class ListaInstituicaoFinanceira : UserControl, ILista
    {
        private const string Titulo = "Instituições Financeiras";

        public CashEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Cadastro_BancosEContasDeCaixaTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                IOrderedQueryable<cash_instituicao_financeira> contexto = this.Contexto.cash_instituicao_financeira.OrderBy(p => p.nome_instituicao_financeira);
                return this.Filtro != null ? contexto.Where(this.Filtro) : contexto.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaInstituicaoFinanceira()
        {
            this.Contexto = new CashEntidades(Login.ConexaoStringCash);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_instituicao_financeira"), 0.10, AlinhamentoColuna.Centro),
                new ColunaTexto("Nome", new Binding("nome_instituicao_financeira"), 0.45, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Razão Social", new Binding("nome_razao_social"), 0.35, AlinhamentoColuna.Esquerda),
                new ColunaTexto("CNPJ", new Binding("nume_cnpj"), 0.10, AlinhamentoColuna.Esquerda),
            };

            this.ListaBaseTela = new ListaBase(Titulo, this.Contexto, this.Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheInstituicaoFinanceira)
            };

            this.ListaBaseTela.AdicionaParametroPesquisa("Nome", "nome_instituicao_financeira", null);

            this.ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;

            this.AddChild(this.ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (cash_instituicao_financeira)this.ListaBaseTela.ItemSelecionado;
            var msgExclusao = GerenciadorExclusao.SolicitarExclusao(item);
            if (msgExclusao != "")
            {
                MensagemAlerta.Exibe(msgExclusao, CorFundo.Erro);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("a Instituição selecionada "))
                return;

            this.Contexto.cash_instituicao_financeira.DeleteObject(item);
            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Instituição excluída com sucesso", CorFundo.Alerta);
        }

        public bool AplicaPesquisa(object o)
        {
            var pesquisa = this.ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var item = (cash_instituicao_financeira)o;
            return string.IsNullOrWhiteSpace(pesquisa) ||
                   (item.nome_instituicao_financeira ?? "").ToUpper().Contains(pesquisa);
        }
    }
}
