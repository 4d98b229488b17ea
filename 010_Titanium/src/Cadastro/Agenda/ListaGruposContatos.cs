/*
 * Lists contact groups sorted by name in a grid with colour, name and contact-count columns, and
 * deletes the selected group when the list asks for it. The constructor opens its own entity
 * context and gives it, the collection and the columns to a ListaBase, which it hosts as its only
 * child. The two value converters at the end feed the colour column's background and the count
 * column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Titanium.Cadastro.Agenda
{
    public class ListaGruposContatos : UserControl, Titanium.Controles.ILista
    {
        private const string Titulo = "Grupos de Contatos";

        public TitaniumEntidades Contexto;
        private Titanium.Controles.ListaBase listaBaseTela;

        /// <summary>
        /// Permission key this screen reports to the list framework.
        /// </summary>
        public Enum PermissaoTela => Permissoes.Titanium_Cadastro_RelacionamentosTL;
        public Titanium.Controles.ListaBase ListaBaseTela
        {
            get => listaBaseTela;
            private set => listaBaseTela = value;
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Filtro is a delegate, so it filters the sorted rows in memory; without a filter
                // the rows are loaded at once with ToList.
                var lista = Contexto.geral_contato_grupo.OrderBy(p => p.nome_contato_grupo);
                return (this.Filtro != null) ? lista.Where(this.Filtro) : lista.ToList();
            }
        }

        private Func<object, bool> filtro;
        public Func<object, bool> Filtro
        {
            get => filtro;
            set => filtro = value;
        }

        public ListaGruposContatos()
        {
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);

            var colunas = new List<DataGridColumn>
            {
                new Utilitarios.ColunaComposta("", "hexa_cor_grupo", 0.2,
                    Titanium.Utilitarios.AlinhamentoColuna.ESQUERDA)
                {
                    // The grid cell's background comes from the group's colour text.
                    BindingFundo = new Binding("hexa_cor_grupo")
                    { Converter = new ConversorGrupoCor() }
                },
                new Titanium.Utilitarios.ColunaTexto("Título do Grupo",
                    new Binding("nome_contato_grupo"), 0.6, Titanium.Utilitarios.AlinhamentoColuna.ESQUERDA),
                new Titanium.Utilitarios.ColunaTexto("Número de Contatos",
                    new Binding("codi_contato_grupo")
                    { Converter = new ConversorNumeroContatosGrupo() }, 0.2,
                    Titanium.Utilitarios.AlinhamentoColuna.DIREITA)
            };

            // Colecao is read once here, before any filter has been set, so ListaBase receives the
            // full sorted list.
            ListaBaseTela = new Titanium.Controles.ListaBase(Titulo, Contexto, this.Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheGruposContatos)
            };
                // Removing a group is handled here rather than by ListaBase.
                ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            (ListaBaseTela.Contexto as TitaniumEntidades).geral_contato_grupo
                .DeleteObject(ListaBaseTela.ItemSelecionado as geral_contato_grupo);

            // Saves the deletion straight away, with no separate confirm step in this method.
            ListaBaseTela.Contexto.SaveChanges();
        }

        public bool AplicaPesquisa(object o)
        {
            // Search text is trimmed and upper-cased, and the group name is upper-cased too, so
            // the match ignores case.
            var strPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // For example, a search of " ana " becomes "ANA" and matches the group "Mariana" as
            // "MARIANA"; blank search text matches every group.
            var strContato = (o as geral_contato_grupo).nome_contato_grupo?.ToUpper();

            return string.IsNullOrWhiteSpace(strPesquisa) || strContato.Contains(strPesquisa);
        }

        public void AbrePesquisaComposta() { }
    }


    [ValueConversion(typeof(string), typeof(Brush))]
    class ConversorGrupoCor : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Text such as "#FF0000" becomes a red brush.
                return new BrushConverter().ConvertFromString(value.ToString()) as Brush;
            }
            catch (Exception)
            {
                // Text that cannot be parsed, or a null value, gives a white background.
                return Brushes.White;
            }
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) { return value; }
    }

    [ValueConversion(typeof(int), typeof(int))]
    class ConversorNumeroContatosGrupo : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // The bound value is the group's own code, which is then used to count the
                // contacts that point to it.
                int codiGrupo = int.Parse(value.ToString());
                // A new context is opened on each conversion, so every row of the grid runs its
                // own query.
                var cxt = new TitaniumEntidades(Login.ConexaoStringTitanium);
                // Loads every contact row and counts the ones in this group.
                return cxt.geral_contato.ToList().Count(p => p.codi_contato_grupo == codiGrupo);
            }
            catch (Exception)
            {
                // If the code cannot be parsed or the query fails, the cell shows zero.
                return 0;
            }
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) { return value; }

    }


}
