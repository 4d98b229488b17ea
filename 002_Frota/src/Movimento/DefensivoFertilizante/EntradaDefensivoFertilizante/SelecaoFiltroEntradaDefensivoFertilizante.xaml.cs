/*
 * A WPF dialog that collects a date range and a supplier code, and exposes them as a predicate
 * over frota_entrada_defensivo_fertilizante records. On load it fills the supplier combo box from
 * the distinct supplier codes found in those records, naming each one from geral_relacionamento.
 * The chosen values live in static fields, so every instance shares them and a reopened dialog
 * shows the last filter. Confirm validates both dates, sets SelecionadoComSucesso, raises
 * SelecaoSucesso and hides the window, after which the caller reads Filtro; cancel and Escape just
 * hide it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Frota;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.DefensivoFertilizante.EntradaDefensivoFertilizante
{
    public partial class SelecaoFiltroEntradaDefensivoFertilizante : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        public FrotaEntidades Contexto;
        /// <summary>
        /// Static, so these values survive between instances and the property getters and setters
        /// below all read and write the same state.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short FornecedorAtual;
        private bool _selecionadoComSucesso;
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
        public short CodigoFornecedor
        {
            get { return FornecedorAtual; }
            set
            {
                FornecedorAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoFornecedor"));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public Func<object, bool> Filtro
        {
            get
            {
                return (object p) => ((p as frota_entrada_defensivo_fertilizante).codi_relacionamento == CodigoFornecedor || CodigoFornecedor == 0) && (p as frota_entrada_defensivo_fertilizante).data_entrada >= DataInicial && (p as frota_entrada_defensivo_fertilizante).data_entrada <= DataFinal;
            }
        }
        public bool SelecionadoComSucesso
        {
            get
            {
                return _selecionadoComSucesso;
            }
            private set
            {
                _selecionadoComSucesso = value;
            }
        }
        public event EventHandler SelecaoSucesso;
        public SelecaoFiltroEntradaDefensivoFertilizante(FrotaEntidades contexto)
        {
            // Clears any override cursor left on the mouse before the dialog appears.
            Mouse.OverrideCursor = null;
            // Binds the XAML to this instance before InitializeComponent builds the controls.
            base.DataContext = this;
            Contexto = contexto;
            InitializeComponent();
        }
        private void Window_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Only suppliers that actually have entries are offered; the codes are nullable.
            List<short?> codigosFornecedores = (from q in Contexto.frota_entrada_defensivo_fertilizante.Select((frota_entrada_defensivo_fertilizante q) => q.codi_relacionamento).Distinct()
                                 select q).ToList();
            List<ItemCaixaCombinacao> itensFornecedor = new List<ItemCaixaCombinacao>();
            foreach (short? itemCodigoFornecedor in codigosFornecedores)
            {
                // One lookup per code; codes with no geral_relacionamento row are left out of the
                // list.
                geral_relacionamento geral_relacionamento = Contexto.geral_relacionamento.FirstOrDefault((geral_relacionamento p) => p.codi_relacionamento == itemCodigoFornecedor);
                if (geral_relacionamento != null)
                {
                    string nomeFornecedor = geral_relacionamento.nome_razao_social;
                    // The trade name is added only when the legal name, ignoring accents, doesn't
                    // already contain it, so a legal name that begins with the trade name isn't
                    // repeated.
                    if (!string.IsNullOrEmpty(geral_relacionamento.nome_fantasia) && 
                        !TrataString.RemoveAcentos(geral_relacionamento.nome_razao_social).Contains(TrataString.RemoveAcentos(geral_relacionamento.nome_fantasia)))
                    {
                        nomeFornecedor = nomeFornecedor + " / " + geral_relacionamento.nome_fantasia;
                    }
                    if (!string.IsNullOrWhiteSpace(geral_relacionamento.nume_ie))
                    {
                        nomeFornecedor = nomeFornecedor + " " + geral_relacionamento.nume_ie;
                    }
                    if (geral_relacionamento.stat_restricao)
                    {
                        nomeFornecedor += "(C.R.)";
                    }
                    // A null code is stored with the key 0.
                    itensFornecedor.Add(new ItemCaixaCombinacao
                    {
                        chaveNumerica = itemCodigoFornecedor ?? 0,
                        texto = nomeFornecedor
                    });
                }
            }
            itensFornecedor = new List<ItemCaixaCombinacao>(itensFornecedor.OrderBy((ItemCaixaCombinacao p) => p.texto));
            itensFornecedor.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            fornecedorComboBox.ItemsSource = itensFornecedor;
            fornecedorComboBox.SelectedValue = CodigoFornecedor;
            if (fornecedorComboBox.SelectedIndex < 0)
            {
                fornecedorComboBox.SelectedIndex = 0;
            }
        }
        private void Window_OnActivated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape works as Cancel and F9 as Confirm, whichever control has focus.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide, not Close, keeps the instance so it can be shown again.
            Hide();
        }
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Restores the owner window's full opacity when the dialog closes.
            if (Owner != null)
            {
                Owner.Opacity = 1.0;
            }
        }
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static fields, bypassing the property setters, so
            // no PropertyChanged is raised; when parsing fails the field is set to
            // DateTime.MinValue.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada não é válida.", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada não é válida.", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
            }
            else if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;
                // Handlers run before the window hides, while SelecionadoComSucesso is already
                // true.
                SelecaoSucesso(null, null);
                Hide();
            }
        }
    }
}
