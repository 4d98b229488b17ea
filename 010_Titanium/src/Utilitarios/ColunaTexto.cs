using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public enum AlinhamentoColuna
    {
        Esquerda,
        Centro,
        Direita
    }

    /// <summary>
    /// A read-only text column of the list screens (ListaBase). The width is the column's share
    /// of the grid (0.1 and 0.9 split it one to nine; 0 sizes it by its content), and the title
    /// and cells follow the alignment.
    /// </summary>
    public class ColunaTexto : DataGridTextColumn
    {
        public ColunaTexto(string titulo, Binding binding, double largura = 0, AlinhamentoColuna alinhamento = AlinhamentoColuna.Esquerda)
        {
            Header = titulo;
            Binding = binding;
            IsReadOnly = true;
            Width = largura > 0 ? new DataGridLength(largura, DataGridLengthUnitType.Star) : DataGridLength.Auto;

            var horizontal = alinhamento == AlinhamentoColuna.Direita ? HorizontalAlignment.Right
                           : alinhamento == AlinhamentoColuna.Centro ? HorizontalAlignment.Center
                           : HorizontalAlignment.Left;
            HeaderStyle = ListaBase.EstiloCabecalho(horizontal);

            var estiloCelula = new Style(typeof(TextBlock));
            estiloCelula.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, horizontal));
            ElementStyle = estiloCelula;
        }
    }

    /// <summary>
    /// A text column given by the property's path; the list sorts it by that property.
    /// </summary>
    public class ColunaComposta : ColunaTexto
    {
        public ColunaComposta(string titulo, string caminho, double largura = 0, AlinhamentoColuna alinhamento = AlinhamentoColuna.Esquerda)
            : base(titulo, new Binding(caminho.Trim()), largura, alinhamento)
        {
            SortMemberPath = caminho.Trim();
        }
    }
}
