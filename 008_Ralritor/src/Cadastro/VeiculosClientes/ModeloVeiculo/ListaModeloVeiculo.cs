/*
 * Lists vehicle models sorted by name inside a generic list frame, with a search by model name.
 * The frame opens DetalheModeloVeiculo for editing. A deletion first asks the exclusion manager,
 * which returns an error text when the row cannot go. When the text is empty, the model is deleted
 * directly through the shared context. That context is passed in or created from the login
 * connection string.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.VeiculosClientes.ModeloVeiculo
{
    public class ListaModeloVeiculo : UserControl, ILista
    {
        private const string Titulo = "Modelos de Veículos";

        public RalritorEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_VeiculosClientesTL; } }
        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// A set filter runs in memory over the sorted query; without one, the query runs at once
        /// into a list.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var Consulta = from p in Contexto.ralritor_veiculo_modelo
                               orderby p.mode_veiculo
                               select p;
                return Filtro != null ? Consulta.Where(Filtro) : Consulta.ToList();
            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaModeloVeiculo(RalritorEntidades contexto)
        {
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> Colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código",    new Binding("codi_veiculo_modelo"),  0.1, AlinhamentoColuna.Centro),
                new ColunaTexto("Modelo", new Binding("mode_veiculo"), 0.9, AlinhamentoColuna.Esquerda),
            };
            // The report button stays visible here, since OcultaBotaoRelatorio is left at its
            // default.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, Colunas)
            {
                TipoTelaDetalhe = typeof(DetalheModeloVeiculo)
            };

            ListaBaseTela.AdicionaParametroPesquisa("Modelo", "mode_veiculo" );

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var MsgErro = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (MsgErro != "")
            {
                MensagemAlerta.Exibe(MsgErro, CorFundo.Vermelha, 0);
            }
            else
            {
                // SaveChanges on the shared context also commits any other pending edits tracked
                // by it, not only this deletion.
                Contexto.ralritor_veiculo_modelo.DeleteObject((ralritor_veiculo_modelo) ListaBaseTela.ItemSelecionado);
                Contexto.SaveChanges();
            }
        }

        /// <summary>
        /// Empty search accepts all rows; the trimmed text is matched against the upper-cased name, and a
        /// null model name would throw.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            var TextoLocalizar = ListaBaseTela.TextoPesquisa.Trim();
            var Valor = ((ralritor_veiculo_modelo) o).mode_veiculo;
            // Only the name is upper-cased, and Contains is ordinal, so "GO" finds "Gol" but "go"
            // does not.
            return Valor.ToUpper().Contains(TextoLocalizar);
        }
    }
}
