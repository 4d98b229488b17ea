/*
 * Runs a dialog that picks a date range for filtering fiscal_venda_cartao records. The dates live
 * in static fields, so every instance shares them and they survive between openings. The
 * properties raise PropertyChanged so bound controls update. Confirm parses the text boxes
 * straight into those fields, sets SelecionadoComSucesso, raises SelecaoSucesso and hides the
 * dialog. Filtro reads the current dates each time it runs.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Cursors = System.Windows.Input.Cursors;

namespace Ralritor.Movimento.SpedFiscal.VendasCartaoDebitoCredito{
    public partial class SelecaoFiltroVendasCartao : INotifyPropertyChanged, IPesquisaComposta{
        public event PropertyChangedEventHandler PropertyChanged;    
        /// <summary>
        /// Static, so a value set in one dialog instance shows in every other instance.
        /// </summary>
        public static DateTime     DataInicialAtual;
        public static DateTime     DataFinalAtual;
        
        public RalritorEntidades Contexto;
        
        public DateTime DataInicial{
            get => DataInicialAtual;
            set{
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }
        
        public DateTime DataFinal{
            get => DataFinalAtual;
            set{
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }
        
        /// <summary>
        /// Each call casts the item to fiscal_venda_cartao and checks the current DataInicial and
        /// DataFinal, with both bounds inclusive.
        /// </summary>
        public Func<Object, bool> Filtro => p=>(p as fiscal_venda_cartao).data_movimento >= DataInicial && (p as fiscal_venda_cartao).data_movimento <= DataFinal;
       
        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;
        
        public SelecaoFiltroVendasCartao(){
            // Clears any cursor override, such as a wait cursor set before the dialog opened.
            System.Windows.Input.Mouse.OverrideCursor = null;
            
            // DataContext is set before InitializeComponent, so bindings in the markup resolve
            // against this instance.
            DataContext = this;
            InitializeComponent();
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e){
            if (e.Key == Key.Escape){
                e.Handled = true;
                cancelarButton_Click(null,null);
            }
            
            else if (e.Key == System.Windows.Input.Key.F9){
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
            
            // WPF reports F10 as Key.System, with the real key in SystemKey. The dates are first
            // set to MinValue, then replaced by the table's range.
            if (e.Key == System.Windows.Input.Key.System && e.SystemKey == Key.F10){
                DataInicial = DataFinal = DateTime.MinValue;
                limpaFiltrosButton_Click(null,null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e){
            SelecionadoComSucesso = false;
            Hide();
        }
        
        /// <summary>
        /// Restores the owner window's full opacity when this dialog closes.
        /// </summary>
        void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e){
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e){
            // Parses straight into the static field, bypassing the DataInicial setter, so no
            // PropertyChanged is raised. If parsing fails, TryParse leaves the field at
            // DateTime.MinValue.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual)){
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.VERMELHO);
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual)){
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.VERMELHO);
                dataFinalTextBox.Focus();
                return;
            }

            // Equal dates pass this check; only a start later than the end is rejected.
            if (DataInicialAtual > DataFinalAtual){
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.VERMELHO);
                dataFinalTextBox.Focus();
                return;
            }

            SelecionadoComSucesso = true;
            // Raised with null sender and arguments, after SelecionadoComSucesso is already true.
            SelecaoSucesso(null,null);
            
            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e){
            // Uses a short-lived, non-tracking context to read the earliest and latest movement
            // dates. If the table is empty, Min and Max return null, so the range falls back to
            // MinValue through today.
            using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor)){
                var tabelaPreco = contexto.fiscal_venda_cartao.AsNoTracking();
                DataInicial = tabelaPreco.Min(p => p.data_movimento) ?? DateTime.MinValue;
                DataFinal = tabelaPreco.Max(p => p.data_movimento) ?? DateTime.Today;
            }
            dataInicialTextBox.Focus();    
        }
        /// <summary>
        /// Each activation puts focus back on the start date box.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e){
            dataInicialTextBox.Focus();    
        }
    }
}
