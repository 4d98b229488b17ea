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
        Direita,
        // Other names under which the parts read these members.
        ESQUERDA = Esquerda, esquerda = Esquerda, Esquerdo = Esquerda, Left = Esquerda, AlinhadoLeft = Esquerda, CentroEsquerda = Esquerda,
        CENTRO = Centro, Central = Centro, Centralizado = Centro, AlinhamentoCentralizado = Centro, Center = Centro, Meio = Centro,
        DIREITA = Direita, direita = Direita, Direito = Direita, Right = Direita, ALinhamentoDireita = Direita, AlinharDireita = Direita, CentroDireita = Direita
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

        private Binding _bindingTexto;
        /// <summary>
        /// The cell's text when it is not the property's own value (a converter over it).
        /// </summary>
        public Binding BindingTexto
        {
            get { return _bindingTexto; }
            set
            {
                _bindingTexto = value;
                Binding = value;
            }
        }

        private BindingBase _bindingFundo;
        /// <summary>
        /// The cell's background, bound to the row (for example a colour kept in the record).
        /// </summary>
        public BindingBase BindingFundo
        {
            get { return _bindingFundo; }
            set
            {
                _bindingFundo = value;
                var estilo = new Style(typeof(DataGridCell));
                estilo.Setters.Add(new Setter(Control.BackgroundProperty, value));
                CellStyle = estilo;
            }
        }

        private BindingBase _bindingFrente;
        /// <summary>
        /// The cell's text colour, bound to the row (for example a converter over the entry type).
        /// </summary>
        public BindingBase BindingFrente
        {
            get { return _bindingFrente; }
            set
            {
                _bindingFrente = value;
                var estilo = new Style(typeof(DataGridCell), CellStyle);
                estilo.Setters.Add(new Setter(Control.ForegroundProperty, value));
                CellStyle = estilo;
            }
        }

        /// <summary>
        /// The text's alignment inside the cell.
        /// </summary>
        private TextAlignment _valorAlinhamentoTexto;
        public TextAlignment ValorAlinhamentoTexto
        {
            get { return _valorAlinhamentoTexto; }
            set
            {
                _valorAlinhamentoTexto = value;
                var estilo = new Style(typeof(TextBlock), ElementStyle);
                estilo.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, value));
                ElementStyle = estilo;
            }
        }
    }
}
