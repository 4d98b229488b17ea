/*
 * Lists NCM records in a ListaBase grid with code, description and three percentage columns
 * ordered by code, and opens DetalheNcm as the detail screen. Colecao orders the context's rows
 * and applies Filtro lazily when it is set; otherwise it materialises the list. AplicaPesquisa is
 * the per-row search predicate, matching either by code prefix or by description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.Ncm
{
    public class ListaNcm : UserControl, ILista
    {
        const string Titulo = "NCM";
        public RalritorEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_NcmTL; }
        }

        public Func<object, bool> Filtro { get; set; }
        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var ordenada = Contexto.fiscal_ncm.OrderBy(p => p.nume_codigo_ncm);
                return Filtro != null ? ordenada.Where(Filtro) : ordenada.ToList();
            }
        }

        public ListaNcm(RalritorEntidades contexto = null)
        {
            // Without a supplied context, a new one is built from ConexaoStringRalritor.
            Contexto = contexto ?? new RalritorEntidades(ConexaoStringRalritor);
            var columns = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("nume_codigo_ncm"), 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Descrição", new Binding("desc_ncm"), 0.9, AlinhamentoColuna.Esquerda),
                new ColunaTexto("% Imp.Nacional", new Binding("perc_imposto_nacional"), 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("% Imp.Importação", new Binding("perc_imposto_importacao"), 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("% Imp.Estadual", new Binding("perc_imposto_estadual"), 0.1, AlinhamentoColuna.Direita)
            };

            // Filtro is still null at this point, so Colecao yields the ordered rows materialised
            // with ToList.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, columns)
            {
                OcultaBotaoExcluir = true,
                OcultaBotaoRelatorio = true,
                TipoTelaDetalhe = typeof (DetalheNcm)
            };
            ListaBaseTela.AdicionaParametroPesquisa(Titulo, "nume_codigo_ncm", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Descrição", "desc_ncm", "A");
            this.AddChild(ListaBaseTela);
        }

        public bool AplicaPesquisa(object o)
        {
            // An empty search accepts every row.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            var Pesquisa = ListaBaseTela.TextoPesquisa.ToUpper().RemoveAcentos();
            var iten = o as fiscal_ncm;

            if (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex == 0)
            {
                // With the first search option, text that parses to a positive number is matched
                // as a code prefix, so 8471 finds codes starting with 8471. Text such as 0000 or
                // ABC leaves num at zero and falls through to the description match.
                long num = 0;
                long.TryParse(Pesquisa, out num);
                if (num > 0)
                {
                    return iten.nume_codigo_ncm.StartsWith(Pesquisa);
                }
            }
            // The search text and the description are both upper-cased and stripped of accents,
            // so the match ignores case.
            return iten.desc_ncm.ToUpper().RemoveAcentos().Contains(Pesquisa);
        }
    }
}
