/*
 * A button whose XAML holds an icon, a title label and a shortcut label. Its properties read and
 * write those named elements directly, not through dependency properties, so they cannot be
 * binding targets.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Titanium.Controles
{
    /// <summary>
    /// Interaction logic for ButtonAcao.xaml
    /// </summary>
    public partial class ButtonAcao : System.Windows.Controls.Button, System.Windows.Markup.IComponentConnector
    {
        public ButtonAcao()
        {
            InitializeComponent();
        }
        public System.Windows.Media.ImageSource Icone
        {
            get { return imagem.Source; }
            set { imagem.Source = value; }
        }
        public System.Windows.Controls.DockPanel AtalhoPanel
        {
            get { return atalhoPanel; }
            set { atalhoPanel = value; }
        }
        public string Atalho
        {
            // Atalho and Titulo give back the label content through ToString, so content that is
            // not a string comes back as its text form.
            get { return atalhoLabel.Content.ToString(); }
            set { atalhoLabel.Content = value; }
        }
        public string Titulo
        {
            get { return tituloLabel.Content.ToString(); }
            set { tituloLabel.Content = value; }
        }
    }
}
