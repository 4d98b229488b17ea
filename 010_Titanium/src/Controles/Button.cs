/*
 * A WPF button with a fixed font size, height and left-to-right flow, styled entirely in code,
 * that also implements IControleValrazo with members that never report an error.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Titanium.Controles
{
    public class Button : System.Windows.Controls.Button, IControleValrazo
    {
        public Button()
            : base()
        {

            FlowDirection = System.Windows.FlowDirection.LeftToRight;
            FontSize = 13;
            this.Height = 28;
            // The style holds a single trigger on IsEnabled. While the button is enabled it is
            // transparent, bold and borderless; when it is disabled none of these setters apply
            // and the default look returns. Because Style is assigned locally, an implicit style
            // for this type in resources is not used.
            System.Windows.Style estilo = new System.Windows.Style();
            System.Windows.Trigger trigger = new System.Windows.Trigger();
            trigger.Property= System.Windows.UIElement.IsEnabledProperty;
            trigger.Value= true;
            trigger.Setters.Add(new Setter(System.Windows.Controls.Control.BackgroundProperty, Brushes.Transparent));
            trigger.Setters.Add(new Setter(System.Windows.Controls.Control.FontWeightProperty, System.Windows.FontWeights.Bold));
            trigger.Setters.Add(new Setter(System.Windows.Controls.Control.BorderThicknessProperty, new System.Windows.Thickness(0)));
            estilo.Triggers.Add(trigger);
            this.Style = estilo;

        }
        /// <summary>
        /// Editability maps straight to IsEnabled, so calling this method also switches the trigger
        /// above on or off.
        /// </summary>
        public void defineEditavel(bool isEditavel)
        {
            this.IsEnabled = isEditavel;
        }

        // implementação obrigatória da pseudo interface
        private bool rejeitaNulo;
        private bool rejeitaNaoNumeros;
        private string mensagemErro;
        private string nomeCampo;

        public bool RejeitaNulo
        {
            get { return rejeitaNulo; }
            set { rejeitaNulo = value; }
        }
        public bool RejeitaNaoNumeros
        {
            get { return rejeitaNaoNumeros; }
            set { rejeitaNaoNumeros = value; }
        }

        public string MensagemErro
        {
            get { return mensagemErro; }
            set { mensagemErro = value; }
        }

        public string NomeCampo
        {
            get { return nomeCampo; }
            set { nomeCampo = value; }
        }
        /// <summary>
        /// The validation properties only store their values. getMensagemErro always returns an
        /// empty string and getValid always returns true, so this control never reports itself
        /// invalid.
        /// </summary>
        public string getMensagemErro()
        {
            return "";
        }
        public bool getValid()
        {
            return true;
        }

        public void ModificaBordas(object sender, RoutedEventArgs e)
        {
        }
    }
}
