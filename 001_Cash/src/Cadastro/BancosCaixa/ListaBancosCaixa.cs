using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Cadastro.BancosCaixa
{
    public class ListaBancosCaixa : UserControl, ILista
    {
        private const string Titulo = "Bancos e Contas de Caixa";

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
                IOrderedQueryable<cash_banco_caixa> contexto = this.Contexto.cash_banco_caixa.OrderBy(p => p.nume_codigo_reduzido);
                return this.Filtro != null ? contexto.Where(this.Filtro) : contexto.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaBancosCaixa()
        {
            this.Contexto = new CashEntidades(Login.ConexaoStringCash);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("nume_codigo_reduzido"), 0.08, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nome", new Binding("nome_banco_caixa"), 0.35, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Tipo", new Binding("tipo_banco_caixa"), 0.05, AlinhamentoColuna.Centro),
                new ColunaTexto("Banco", new Binding("nume_banco"), 0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Agência", new Binding("nume_banco_agencia"), 0.10, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Conta Corrente", new Binding("nume_banco_conta_corrente"), 0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Empresa", new Binding("codi_empresa"), 0.06, AlinhamentoColuna.Centro),
            };

            this.ListaBaseTela = new ListaBase(Titulo, this.Contexto, this.Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheBancosCaixa)
            };

            this.ListaBaseTela.AdicionaParametroPesquisa("Nome", "nome_banco_caixa", null);
            this.ListaBaseTela.AdicionaParametroPesquisa("Código", "nume_codigo_reduzido", "A");

            this.ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;

            this.AddChild(this.ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (cash_banco_caixa)this.ListaBaseTela.ItemSelecionado;
            var msgExclusao = GerenciadorExclusao.SolicitarExclusao(item);
            if (msgExclusao != "")
            {
                MensagemAlerta.Exibe(msgExclusao, CorFundo.Erro);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("a Conta selecionada "))
                return;

            var contexto = this.ListaBaseTela.Contexto as CashEntidades;
            contexto.cash_banco_caixa.DeleteObject(item);

            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Conta excluída com sucesso", CorFundo.Alerta);
        }

        public bool AplicaPesquisa(object o)
        {
            var pesquisa = this.ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var item = (cash_banco_caixa)o;

            return string.IsNullOrWhiteSpace(pesquisa) ||
                   (item.nome_banco_caixa ?? "").ToUpper().Contains(pesquisa) ||
                   (item.nume_codigo_reduzido ?? "").Contains(pesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
