/*
 * A permission row control that is its own DataContext. It holds a permission name, a position and
 * a short value, and only Valor raises PropertyChanged, so only Valor refreshes bound controls
 * after construction. Three one-way converters work on the permission name: one turns it into
 * display text by dropping its leading prefix and the TL/SN markers, and the other two show or
 * collapse controls depending on whether the name contains SN or TL.
 */
using Titanium.Utilitarios;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace Titanium.Ambiente.Usuarios
{
    /// <summary>
    /// Lógica interna para PermissaoItem.xaml
    /// </summary>
    public partial class PermissaoItem : StackPanel, INotifyPropertyChanged
    {
        private string _nomePermissao;
        private int _posicao;
        private short _valor;

        /// <summary>
        /// Does not raise PropertyChanged; a change after construction is not pushed to bound
        /// controls.
        /// </summary>
        public string NomePermissao
        {
            get => _nomePermissao;
            set => _nomePermissao = value;
        }

        /// <summary>
        /// Sistema da matriz em que a permissão é gravada (GerenciadorPermissoes.ObterSistema do seu enumerador).
        /// </summary>
        public string Sistema { get; set; }

        public int Posicao
        {
            get => _posicao;
            set => _posicao = value;
        }

        public short Valor
        {
            get => _valor;
            set
            {
                _valor = value;
                OnPropertyChanged("Valor");
            }
        }

        /// <summary>
        /// All values are assigned before DataContext is set to this control, so the first binding
        /// pass reads them; valor defaults to 0.
        /// </summary>
        public PermissaoItem(string permissaoAtual, int posicao, short valor = 0)
        {
            this.InitializeComponent();

            NomePermissao = permissaoAtual;
            Posicao = posicao;
            Valor = valor;

            this.DataContext = this;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe between the null check and the
        /// call cannot cause a null invocation.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }

    public class ConversorNomePermissaoAtual : IValueConverter
    {
        /// <summary>
        /// Throws if value is null. Example: Vendas_Pedido_SN becomes Pedido_SN, then Pedido - SN,
        /// then Pedido - before AdicionaEspacos and Trim. TL and SN are removed wherever they
        /// occur, including inside words.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var teste = value.ToString();
            var indexUnderscore = teste.IndexOf("_", 0, System.StringComparison.Ordinal);

            // Only an underscore after the first character cuts the prefix; a leading underscore
            // or no underscore leaves the text whole.
            if (indexUnderscore > 0)
                teste = teste.Substring(indexUnderscore + 1);

            return teste.Replace("_", " - ").Replace("TL", "").Replace("SN", "").AdicionaEspacos().Trim();
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    public class ConversorVisibilidadePermissaoSN : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Visible whenever SN occurs anywhere in the name, including inside a longer word.
            return value.ToString().Contains("SN") ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }

    public class ConversorVisibilidadePermissaoTL : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Same rule for TL.
            return value.ToString().Contains("TL") ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
