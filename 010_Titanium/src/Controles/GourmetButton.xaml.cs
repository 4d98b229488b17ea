using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Titanium.Controles
{
    public class GourmetButton : System.Windows.Controls.Button, System.ComponentModel.INotifyPropertyChanged, System.Windows.Markup.IComponentConnector
    {     
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public GourmetButton()
        {
            InitializeComponent();
            DataContext = this;
        }
        
        private string _identificacaoMesa;
        public string IdentificacaoMesa
        {
            get { return _identificacaoMesa; }
            set { _identificacaoMesa = value; }
        }
        private SolidColorBrush _corFundo;
        public SolidColorBrush CorFundo
        {
            get { return _corFundo; }
            set { _corFundo = value; }
        }

        internal GourmetButton BotaoGourmet;
        internal System.Windows.Controls.Grid ParentGrid;
        public TextBlock identificadorMesa;
        private bool _contentLoaded;
        [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Titanium;component/controles/gourmetbutton.xaml", System.UriKind.Relative);
#line 1 "..\..\Controles\GourmetButton.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
#line default
#line hidden
        }
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0"), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Diagnostics.DebuggerNonUserCode]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    BotaoGourmet = ((GourmetButton)(target));
                    return;
                case 2:
                    this.ParentGrid = ((System.Windows.Controls.Grid)(target));
                    return;
                case 3:
                    this.identificadorMesa = ((System.Windows.Controls.TextBlock)(target));
                    return;
            }
            this._contentLoaded = true;
        }
    }
}
