using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasPagarProvisao
{
    public class ListaProvisaoContasPagar : UserControl, ILista
    {
        private const string Titulo = "Provisão de Contas a Pagar";

        public CashEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_ProvisaoDeContasAPagarTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>The provisions of the company in use, the latest issued first.</summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
                IOrderedQueryable<cash_conta_pagar_provisao> contexto = this.Contexto.cash_conta_pagar_provisao
                    .Where(p => p.codi_empresa == codigoEmpresa)
                    .OrderByDescending(p => p.data_emissao).ThenByDescending(q => q.codi_conta_pagar_provisao);
                return this.Filtro != null ? contexto.Where(this.Filtro) : contexto.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaProvisaoContasPagar()
        {
            this.Contexto = new CashEntidades(Login.ConexaoStringCash);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_conta_pagar_provisao"), 0.06, AlinhamentoColuna.Centro),
                new ColunaTexto("Emissão", new Binding("data_emissao") { StringFormat = "{0:d}" }, 0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Documento", new Binding("nume_documento"), 0.10, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Favorecido", new Binding("nome_favorecido"), 0.30, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Parcelas", new Binding("qtde_parcela"), 0.06, AlinhamentoColuna.Centro),
                new ColunaTexto("1º Vencimento", new Binding("data_primeiro_vencimento") { StringFormat = "{0:d}" }, 0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Valor Total", new Binding("valo_total") { StringFormat = "{0:n}" }, 0.10, AlinhamentoColuna.Direita),
                new ColunaTexto("Observação", new Binding("obse_documento"), 0.22, AlinhamentoColuna.Esquerda),
            };

            this.ListaBaseTela = new ListaBase(Titulo, this.Contexto, this.Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheProvisaoContasPagar)
            };

            this.ListaBaseTela.AdicionaParametroPesquisa("Favorecido", "nome_favorecido", null);
            this.ListaBaseTela.AdicionaParametroPesquisa("Documento", "nume_documento", null);

            this.ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;

            this.AddChild(this.ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (cash_conta_pagar_provisao)this.ListaBaseTela.ItemSelecionado;
            var msgExclusao = GerenciadorExclusao.SolicitarExclusao(item);
            if (msgExclusao != "")
            {
                MensagemAlerta.Exibe(msgExclusao, CorFundo.Erro);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("a Provisão selecionada "))
                return;

            this.Contexto.cash_conta_pagar_provisao.DeleteObject(item);
            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Provisão excluída com sucesso", CorFundo.Alerta);
        }

        public bool AplicaPesquisa(object o)
        {
            var pesquisa = this.ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var item = (cash_conta_pagar_provisao)o;
            return string.IsNullOrWhiteSpace(pesquisa) ||
                   (item.nome_favorecido ?? "").ToUpper().Contains(pesquisa) ||
                   (item.nume_documento ?? "").ToUpper().Contains(pesquisa);
        }
    }
}
