/*
 * Runs a filter window for document movement records: the user picks a movement date range, an
 * expiry date range, a document and a vehicle or machine, and Filtro turns those choices into a
 * predicate for a grid. Chosen values live in static fields, so they outlast the window and are
 * shared by every instance, with the instance properties wrapping them for data binding.
 * limpaFiltrosButton_Click fills the text boxes and combo lists from the database on construction,
 * on every activation and on F10. Confirming parses and checks the dates, sets
 * SelecionadoComSucesso, raises SelecaoSucesso and hides the window rather than closing it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Mouse = System.Windows.Input.Mouse;

namespace Frota.Movimento.DocumentoVistoria.DocumentoVistoria
{
    /// <summary>
    /// Interaction logic for SelecaoFiltroDocumentoVistoria.xaml
    /// </summary>
    public partial class SelecaoFiltroDocumentoVistoria : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static, so a second window or a reopened one starts from the previous selection; the
        /// properties below read and write these fields and raise PropertyChanged.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short DocumentoVistoriaAtual;
        public static DateTime DataVencimentoInicialAtual;
        public static DateTime DataVencimentoFinalAtual;
        public static short VeiculoMaquinaAtual;

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public DateTime DataVencimentoInicial
        {
            get { return DataVencimentoInicialAtual; }
            set
            {
                DataVencimentoInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataVencimentoInicial"));
            }
        } 

        public DateTime DataVencimentoFinal
        {
            get { return DataVencimentoFinalAtual; }
            set
            {
                DataVencimentoFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataVencimentoFinal"));
            }
        }
        public short CodigoDocumentoVistoria
        {
            get { return DocumentoVistoriaAtual; }
            set
            {
                DocumentoVistoriaAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoDocumentoVistoria"));
            }
        }

        public short CodigoVeiculoMaquina
        {
            get { return VeiculoMaquinaAtual; }
            set
            {
                VeiculoMaquinaAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("codigoVeiculoMaquina"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Filtro para ser utilizado em um DataGrid
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // Every condition must hold: a code of 0 means no restriction, and both date
                // ranges include both ends. Example: vehicle 0 and document 5 keeps only movements
                // of document 5 whose movement date and expiry date fall in their ranges. The
                // expiry date is nullable, so for a row with no expiry date the lifted >= yields
                // false and that row is always dropped.
                return p =>
                       (CodigoVeiculoMaquina == 0 || (p as frota_movimentacao_documento).geral_veiculo_maquina.codi_veiculo_maquina == CodigoVeiculoMaquina) &&
                       (CodigoDocumentoVistoria == 0 || (p as frota_movimentacao_documento).frota_documento_vistoria.codi_documento_vistoria == CodigoDocumentoVistoria) &&
                       (p as frota_movimentacao_documento).data_movimentacao_documento >= DataInicial &&
                       (p as frota_movimentacao_documento).data_movimentacao_documento <= DataFinal &&
                       (p as frota_movimentacao_documento).data_validade_documento >= DataVencimentoInicial &&
                       (p as frota_movimentacao_documento).data_validade_documento <= DataVencimentoFinal;
            }
        }

        // Devolve um booleano que diz se o usuário selecionou ou cancelou a escolha
        public bool SelecionadoComSucesso { get; private set; }

        // Responsável pelas ações de confirmação YES (aceite) OK (sucesso)
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// Runs in this order: binding context, XAML controls, then the reset, which needs those
        /// controls to exist.
        /// </summary>
        public SelecaoFiltroDocumentoVistoria()
        {
            // Garante que não está mostrando a ampulheta
            Mouse.OverrideCursor = null;

            DataContext = this;
            // Setando o DataContext, você diz em qual contexto (de dados)
            // essa janela está inserida. No caso, o DataContext de uma apliação é a classe principal

            InitializeComponent();
            // Fills the date and expiry text boxes and both combos; the expiry dates reach only
            // the text boxes there, so the parses below copy all four dates back into the
            // properties.
            limpaFiltrosButton_Click(null, null);
            DateTime data;

            if (DateTime.TryParse(dataInicialTextBox.Text, out data))
                DataInicial = data;

            if (DateTime.TryParse(dataFinalTextBox.Text, out data))
                DataFinal = data;

            if (DateTime.TryParse(dataVencimentoInicialTextBox.Text, out data))
                DataVencimentoInicial = data;

            if (DateTime.TryParse(dataVencimentoFinalTextBox.Text, out data))
                DataVencimentoFinal = data;
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Fecha a popup caso o usuário aperte o "Esc"
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9) // Salva as alterações deixando a janela invisível caso o usuário aperte F9
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
            // F10 reaches WPF as Key.System with the real key in SystemKey. Setting both dates to
            // MinValue makes limpaFiltrosButton_Click replace them with the first of the month and
            // today instead of keeping them.
            if (e.Key == Key.System && e.SystemKey == Key.F10) // Limpa os filtros caso aperte F10
            {
                DataInicial = DataFinal = DateTime.MinValue;
                CodigoDocumentoVistoria = 0;
                CodigoVeiculoMaquina = 0;
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide instead of Close keeps the instance and its values for the next showing;
            // callers read SelecionadoComSucesso to learn the outcome.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner's full opacity only when the window really closes; Hide does not
            // raise Closing.
            if (Owner != null)
                Owner.Opacity = 1D;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static field without PropertyChanged, and on
            // failure leaves DateTime.MinValue there, which the next limpaFiltrosButton_Click
            // replaces with its default.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.VERMELHO);
                dataInicialTextBox.Focus();
                return;
            }
            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.VERMELHO);
                dataFinalTextBox.Focus();
                return;
            }
            // Equal dates pass, so a single-day range is allowed; only a start later than the end
            // is refused.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.VERMELHO);
                dataFinalTextBox.Focus();
                return;
            }
            // Set before the event fires so handlers of SelecaoSucesso already see a successful
            // selection.
            SelecionadoComSucesso = true;
            SelecaoSucesso(null, null);
            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // Setando as datas
            DataInicial = (DataInicial == DateTime.MinValue)
                              ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1)
                              : DataInicial;

            DataFinal = (DataFinal == DateTime.MinValue) ? DateTime.Today : DataFinal;

            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();

            FrotaEntidades entidades = new FrotaEntidades(Login.ConexaoStringFrota);
            DateTime dataVencimentoInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // With no records the expiry range falls back to the first of this month through
            // today, as it also does when every data_validade_documento is null.
            if (entidades.frota_movimentacao_documento.Any())
            {
                // Min and Max over data_validade_documento give the earliest and latest expiry on
                // record, so the default expiry range covers every dated document.
                dataVencimentoInicial = entidades.frota_movimentacao_documento.Min(p => p.data_validade_documento) ?? dataVencimentoInicial;
            }
            DateTime dataVencimentoFinal = DateTime.Today;
            if (entidades.frota_movimentacao_documento.Any())
            {
                dataVencimentoFinal = entidades.frota_movimentacao_documento.Max(p => p.data_validade_documento) ?? dataVencimentoFinal;
            }
            dataVencimentoInicialTextBox.Text = dataVencimentoInicial.ToShortDateString();
            dataVencimentoFinalTextBox.Text = dataVencimentoFinal.ToShortDateString();

            FrotaEntidades entidadesFrota = new FrotaEntidades(Login.ConexaoStringFrota);

            // Setando a lista de Documentos Vistorias
            var itens = new DocumentoVistoriaItem(p => p.codi_documento_vistoria > 0, "").ListaItens;
            // Keeps only document types that at least one movement record refers to, matching
            // chaveNumerica against codi_documento_vistoria.
            var itensFiltrados = itens.Where(item => entidadesFrota.frota_movimentacao_documento.Any(p => p.codi_documento_vistoria == item.chaveNumerica)).ToList();

            if (itensFiltrados.Count > 1)
            {
                itensFiltrados.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            }
            else
            {
                documentoVistoriaComboBox.IsEnabled = false;
            }

            documentoVistoriaComboBox.ItemsSource = itensFiltrados;
            documentoVistoriaComboBox.SelectedIndex = 0;

            // Setando a lista de Veículos
            var itensVeiculoMaquina = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0, "").ListaItens;
            var itensVeiculoMaquinaFiltrados = itensVeiculoMaquina.Where(item => entidadesFrota.frota_movimentacao_documento.Any(p => p.codi_veiculo_maquina == item.chaveNumerica)).ToList();

            if (itensVeiculoMaquinaFiltrados.Count > 1)
            {
                itensVeiculoMaquinaFiltrados.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            }
            else
            {
                veiculoMaquinaComboBox.IsEnabled = false;
            }

            veiculoMaquinaComboBox.ItemsSource = itensVeiculoMaquinaFiltrados;
            veiculoMaquinaComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Reruns the reset on every activation, so combo lists and expiry text boxes are
            // rebuilt from the database and combos go back to index 0 each time the window gains
            // focus, while stored movement dates other than MinValue stay.
            limpaFiltrosButton_Click(null, null);
        }
    }
}
