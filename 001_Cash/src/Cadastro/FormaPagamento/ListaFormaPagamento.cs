using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Cadastro.FormaPagamento
{
    public class ListaFormaPagamento : UserControl, ILista
    {
        private const string Titulo = "Formas de Pagamento";

        public CashEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Cadastro_FormaPagamentoTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                IOrderedQueryable<cash_forma_pagamento> contexto = this.Contexto.cash_forma_pagamento.OrderBy(p => p.desc_forma_pagamento);
                return this.Filtro != null ? contexto.Where(this.Filtro) : contexto.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaFormaPagamento()
        {
            this.Contexto = new CashEntidades(Login.ConexaoStringCash);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_forma_pagamento"), 0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Descrição", new Binding("desc_forma_pagamento"), 0.50, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Parcelas", new Binding("nume_parcelas"), 0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Dias 1ª Parcela", new Binding("dias_intervalo_primeira"), 0.10, AlinhamentoColuna.Centro),
                new ColunaTexto("Taxa Adm. %", new Binding("perc_taxa_adm") { StringFormat = "{0:n}" }, 0.10, AlinhamentoColuna.Direita),
                new ColunaTexto("Inativa", new Binding("stat_inativa"), 0.07, AlinhamentoColuna.Centro),
            };

            this.ListaBaseTela = new ListaBase(Titulo, this.Contexto, this.Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheFormaPagamento)
            };

            this.ListaBaseTela.AdicionaParametroPesquisa("Descrição", "desc_forma_pagamento", null);
            this.ListaBaseTela.AdicionaParametroPesquisa("Código", "codi_forma_pagamento", "A");

            this.ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;

            this.AddChild(this.ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (cash_forma_pagamento)this.ListaBaseTela.ItemSelecionado;
            var msgExclusao = GerenciadorExclusao.SolicitarExclusao(item);
            if (msgExclusao != "")
            {
                MensagemAlerta.Exibe(msgExclusao, CorFundo.Erro);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("a Forma de Pagamento selecionada "))
                return;

            this.Contexto.cash_forma_pagamento.DeleteObject(item);
            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Forma de Pagamento excluída com sucesso", CorFundo.Alerta);
        }

        public bool AplicaPesquisa(object o)
        {
            var pesquisa = this.ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var item = (cash_forma_pagamento)o;
            return string.IsNullOrWhiteSpace(pesquisa) || (item.desc_forma_pagamento ?? "").ToUpper().Contains(pesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
