using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Frota.Utilitarios
{
    /// <summary>
    /// Styles built in code for filter labels and DataGrid cells and headers; every getter returns
    /// a new Style instance on each read.
    /// </summary>
    internal class Estilos
    {
        #region Controles

        public static Style EstiloLabelFiltro
        {
            get
            {
                var estilo = new Style
                {
                    Setters =
                    {
                        new Setter(Control.FontSizeProperty, 14.0),
                        new Setter(Control.FontWeightProperty, FontWeights.Bold),
                        new Setter(FrameworkElement.MarginProperty, new Thickness(20, 0, 0, 0))
                    }
                };
                return estilo;
            }
        }
        #endregion

        #region Datagrid

        /// <summary>
        /// Cell style with right-aligned text; a selected cell turns black with bold yellow text
        /// and a transparent border.
        /// </summary>
        public static Style EstiloColunaAlinhadaDireita
        {
            get
            {
                var estilo = new Style();
                estilo.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Right));
                
                // The trigger keys on DataGridCell.IsSelected, so this style only highlights when
                // applied as a DataGridCell style.
                var trigger = new Trigger();
                trigger.Property = DataGridCell.IsSelectedProperty;
                trigger.Value = true;
                trigger.Setters.Add(new Setter(Control.BackgroundProperty, Brushes.Black));
                trigger.Setters.Add(new Setter(Control.ForegroundProperty, Brushes.Yellow));
                trigger.Setters.Add(new Setter(Control.FontWeightProperty, FontWeights.Bold));
                trigger.Setters.Add(new Setter(Control.BorderBrushProperty, Brushes.Transparent));

                estilo.Triggers.Add(trigger);

                return estilo;
            }
        }

        /// <summary>
        /// Same selection look as the right-aligned cell style, with centred text.
        /// </summary>
        public static Style EstiloColunaAlinhadaCentro
        {
            get
            {
                var estilo = new Style();
                estilo.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Center));

                var trigger = new Trigger();
                trigger.Property = DataGridCell.IsSelectedProperty;
                trigger.Value = true;
                trigger.Setters.Add(new Setter(Control.BackgroundProperty, Brushes.Black));
                trigger.Setters.Add(new Setter(Control.ForegroundProperty, Brushes.Yellow));
                trigger.Setters.Add(new Setter(Control.FontWeightProperty, FontWeights.Bold));
                trigger.Setters.Add(new Setter(Control.BorderBrushProperty, Brushes.Transparent));

                estilo.Triggers.Add(trigger);

                return estilo;
            }
        }

        /// <summary>
        /// Same selection look as the other cell styles, with left-aligned text.
        /// </summary>
        public static Style EstiloColunaAlinhadaEsquerda
        {
            get
            {
                var estilo = new Style();
                estilo.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Left));

                var trigger = new Trigger();
                trigger.Property = DataGridCell.IsSelectedProperty;
                trigger.Value = true;
                trigger.Setters.Add(new Setter(Control.BackgroundProperty, Brushes.Black));
                trigger.Setters.Add(new Setter(Control.ForegroundProperty, Brushes.Yellow));
                trigger.Setters.Add(new Setter(Control.FontWeightProperty, FontWeights.Bold));
                trigger.Setters.Add(new Setter(Control.BorderBrushProperty, Brushes.Transparent));

                estilo.Triggers.Add(trigger);

                return estilo;
            }
        }

        /// <summary>
        /// Header style with white text on a vertical green gradient and 5-unit side padding.
        /// </summary>
        public static Style EstiloCabecalhoAlinhadoEsquerda
        {
            get
            {
                var estilo = new Style();
                estilo.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Left));
                estilo.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(5, 0, 5, 0)));
                estilo.Setters.Add(new Setter(TextBlock.PaddingProperty, new Thickness(5, 0, 5, 0)));
                estilo.Setters.Add(new Setter(Control.ForegroundProperty, Brushes.White));

                var background = new LinearGradientBrush();
                // Start and end points at x 0.5 make the gradient run top to bottom, from the
                // darker stop at 0 to the lighter stop at 1.
                background.StartPoint = new Point(0.5, 0);
                background.EndPoint = new Point(0.5, 1);
                background.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#538309"), 0));
                background.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#72933F"), 1));

                estilo.Setters.Add(new Setter(Control.BackgroundProperty, background));
                // TextAlignment is set twice; in a Style the last setter for a property wins, and
                // both values are Left here.
                estilo.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Left));
                return estilo;
            }
        }

        /// <summary>
        /// Centred header style with the same green gradient and white text, but no padding
        /// setters.
        /// </summary>
        public static Style EstiloCabecalhoAlinhadoCentro
        {
            get
            {
                var estilo = new Style();
                estilo.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Center));
                estilo.Setters.Add(new Setter(Control.ForegroundProperty, Brushes.White));


                var background = new LinearGradientBrush();
                background.StartPoint = new Point(0.5, 0);
                background.EndPoint = new Point(0.5, 1);
                background.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#538309"), 0));
                background.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#72933F"), 1));

                estilo.Setters.Add(new Setter(Control.BackgroundProperty, background));
                estilo.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Center));
                return estilo;
            }
        }

        /// <summary>
        /// Right-aligned header style; content alignment and element alignment are both set to
        /// Right to push header content to the right edge.
        /// </summary>
        public static Style EstiloCabecalhoAlinhadoDireita
        {
            get
            {
                var estilo = new Style();
                estilo.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Right));
                estilo.Setters.Add(new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Right));
                estilo.Setters.Add(new Setter(ContentControl.PaddingProperty, new Thickness(5, 0, 5, 0)));
                estilo.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Right));
                estilo.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Right));
                estilo.Setters.Add(new Setter(Control.ForegroundProperty, Brushes.White));


                var background = new LinearGradientBrush();
                background.StartPoint = new Point(0.5, 0);
                background.EndPoint = new Point(0.5, 1);
                background.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#538309"), 0));
                background.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#72933F"), 1));

                estilo.Setters.Add(new Setter(Control.BackgroundProperty, background));
                // This later setter for TextAlignment wins over the Right setters above, so the
                // final TextAlignment in this style is Left.
                estilo.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Left));
                return estilo;
            }
        }
       #endregion

    }
}
