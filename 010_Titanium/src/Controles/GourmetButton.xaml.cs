/*
 * A button that stands for a table and binds its own XAML to itself. The constructor sets
 * DataContext to this, so bindings resolve against IdentificacaoMesa and CorFundo.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Titanium.Controles
{
    public partial class GourmetButton : System.Windows.Controls.Button, System.ComponentModel.INotifyPropertyChanged, System.Windows.Markup.IComponentConnector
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
            // Only this setter raises PropertyChanged, so a new table identification refreshes
            // bound elements, while a change to CorFundo is not announced.
            set { _identificacaoMesa = value; PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(IdentificacaoMesa))); }
        }
        private SolidColorBrush _corFundo;
        public SolidColorBrush CorFundo
        {
            get { return _corFundo; }
            set { _corFundo = value; }
        }
    }
}
