using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Colours of the framework's buttons: the gradient of each TitaniumCorFundo and the text
    /// colour that reads on a background.
    /// </summary>
    public class GerenciadorCores
    {
        public static Brush AplicaCorButton(LinearGradientBrush gradiente, TitaniumCorFundo cor)
        {
            gradiente.StartPoint = new Point(0.5, 0);
            gradiente.EndPoint = new Point(0.5, 1);
            gradiente.GradientStops.Clear();
            switch (cor)
            {
                case TitaniumCorFundo.AzulNaval:
                    gradiente.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FF0D5CA7"), 0));
                    gradiente.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString("#FF024176"), 1));
                    break;
                default:
                    gradiente.GradientStops.Add(new GradientStop(Colors.Transparent, 0));
                    gradiente.GradientStops.Add(new GradientStop(Colors.Transparent, 1));
                    break;
            }
            return gradiente;
        }

        /// <summary>
        /// White on a dark background, black on a light or transparent one.
        /// </summary>
        public static Brush ForegroundInversa(Brush fundo)
        {
            Color? cor = null;
            if (fundo is SolidColorBrush)
                cor = ((SolidColorBrush)fundo).Color;
            else if (fundo is GradientBrush && ((GradientBrush)fundo).GradientStops.Any())
            {
                var paradas = ((GradientBrush)fundo).GradientStops;
                cor = Color.FromArgb((byte)paradas.Average(p => p.Color.A), (byte)paradas.Average(p => p.Color.R),
                                     (byte)paradas.Average(p => p.Color.G), (byte)paradas.Average(p => p.Color.B));
            }
            if (cor == null || cor.Value.A < 128) return Brushes.Black;
            var luminancia = 0.299 * cor.Value.R + 0.587 * cor.Value.G + 0.114 * cor.Value.B;
            return luminancia < 128 ? Brushes.White : Brushes.Black;
        }

        /// <summary>
        /// The named colours a user picks from (contact groups), each by its hexadecimal code.
        /// </summary>
        public List<Cor> Cores
        {
            get { return typeof(Colors).GetProperties().Select(p => new Cor((Color)p.GetValue(null, null), p.Name)).ToList(); }
        }
    }

    public class Cor
    {
        public string Codigo { get; private set; }
        public string Nome { get; private set; }
        public Brush Brush { get; private set; }

        public Cor(Color cor, string nome)
        {
            Codigo = cor.ToString();
            Nome = nome;
            Brush = new SolidColorBrush(cor);
        }
    }
}
