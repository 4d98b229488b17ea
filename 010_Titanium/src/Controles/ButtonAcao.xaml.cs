using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Titanium.Controles
{
    /// <summary>
    /// Interaction logic for ButtonAcao.xaml
    /// </summary>
    public class ButtonAcao : System.Windows.Controls.Button, System.Windows.Markup.IComponentConnector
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
            get { return atalhoLabel.Content.ToString(); }
            set { atalhoLabel.Content = value; }
        }
        public string Titulo
        {
            get { return tituloLabel.Content.ToString(); }
            set { tituloLabel.Content = value; }
        }

        internal System.Windows.Controls.Image imagem;
        internal System.Windows.Controls.Label tituloLabel;
        internal System.Windows.Controls.DockPanel atalhoPanel;
        internal System.Windows.Controls.Label atalhoLabel;
        private bool _contentLoaded;
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Titanium;component/controles/buttonacao.xaml", System.UriKind.Relative);

#line 1 "..\..\Controles\ButtonAcao.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);

#line default
#line hidden
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.imagem = ((System.Windows.Controls.Image)(target));
                    return;
                case 2:
                    this.tituloLabel = ((System.Windows.Controls.Label)(target));
                    return;
                case 3:
                    this.atalhoPanel = ((System.Windows.Controls.DockPanel)(target));
                    return;
                case 4:
                    this.atalhoLabel = ((System.Windows.Controls.Label)(target));
                    return;
                default:
                    this._contentLoaded = true;
                    return;
            }
        }
    }
}
