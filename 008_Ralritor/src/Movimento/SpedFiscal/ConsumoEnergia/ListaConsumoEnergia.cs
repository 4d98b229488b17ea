using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.ConsumoEnergia
{
    /// <summary>
    /// List of the energy consumption invoices (fiscal_nf_energia) of the logged-in company, in the
    /// pattern of ListaServicoComunicacao; each opens in DetalheConsumoEnergia.
    /// </summary>
    public class ListaConsumoEnergia : UserControl, ILista
    {
        private const string Titulo = "NFs de Consumo de Energia";
        public RalritorEntidades Contexto;
        public System.Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_SpedFiscal_ConsumoEnergiaTL; } }
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                IEnumerable<object> lista = Contexto.fiscal_nf_energia.Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).OrderBy(p => p.codi_nf_energia);
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaConsumoEnergia()
        {
            Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Nº da NF", new System.Windows.Data.Binding { Path = new PropertyPath("nume_documento") }, 0.2, AlinhamentoColuna.Centro),
                new ColunaTexto("Data de Emissão", new System.Windows.Data.Binding { Path = new PropertyPath("data_emissao"), StringFormat = "{0:d}" }, 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Data de Entrada", new System.Windows.Data.Binding { Path = new PropertyPath("data_entrada"), StringFormat = "{0:d}" }, 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fornecedor", new System.Windows.Data.Binding { Path = new PropertyPath("geral_relacionamento.nome_razao_social") }, 0.6, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Valor ICMS", new System.Windows.Data.Binding { Path = new PropertyPath("valo_icms"), StringFormat = "c2" }, 0.3, AlinhamentoColuna.Direita),
                new ColunaTexto("Valor Total", new System.Windows.Data.Binding { Path = new PropertyPath("valo_total_documento"), StringFormat = "c2" }, 0.3, AlinhamentoColuna.Direita)
            };
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheConsumoEnergia),
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var exclusao = Titanium.Utilitarios.GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (exclusao != "")
            {
                MensagemAlerta.Exibe(exclusao, CorFundo.Vermelho);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("a NF de Consumo de Energia selecionada ")) return;
            Contexto.fiscal_nf_energia.DeleteObject(ListaBaseTela.ItemSelecionado as fiscal_nf_energia);
            Contexto.SaveChanges();
        }

        public bool AplicaPesquisa(object o)
        {
            var textoComparar = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var itemLista = o as fiscal_nf_energia;
            return string.IsNullOrWhiteSpace(textoComparar)
                || (itemLista.nume_documento ?? "").Contains(textoComparar)
                || (itemLista.geral_relacionamento != null && (itemLista.geral_relacionamento.nome_razao_social ?? "").ToUpper().Contains(textoComparar));
        }
    }
}
