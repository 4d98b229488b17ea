/*
 * Runs a filter dialog for log extraction records. It collects a date range, lote, mato, cortador
 * and especie codes, a number range and a status, and exposes them as the predicate in Filtro for
 * a composite search. The filter values live in static fields behind instance properties, so every
 * instance shares them and they outlive the window. On construction and on clearing, the combos
 * are filled only with codes that occur in the extraction table, and the dates are reset.
 * Confirming validates the typed dates, copies them to the statics, raises SelecaoSucesso and
 * hides the window instead of closing it, so the caller can show it again.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;

#endregion

namespace Dalvatec.Movimento.ExtracaoToras
{
    /// <summary>
    /// Lógica interna para SelecaoFiltroExtracaoToras.xaml
    /// </summary>
    public partial class SelecaoFiltroExtracaoToras : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// These fields are static, so every instance of the window reads and writes the same
        /// filter values, and a new or reshown dialog starts from the last values set.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short MatoExtracaoAtual;
        public static short LoteExtracaoAtual;
        public static string StatusToraAtual;
        public static short CortadorAtual;
        public static short EspecieAtual;
        public static int NumeroInicialAtual;
        public static int NumeroFinalAtual;

        /// <summary>
        /// Each property only forwards to its static field. PropertyChanged is raised only on the
        /// instance whose setter ran, so a direct write to a static field, as in
        /// confirmarButton_Click, notifies no binding.
        /// </summary>
        public DateTime DataInicial
        {
            get
            {
                return DataInicialAtual;
            }
            set
            {
                DataInicialAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }
        public DateTime DataFinal
        {
            get
            {
                return DataFinalAtual;
            }
            set
            {
                DataFinalAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }
        public short CodigoMatoExtracao
        {
            get
            {
                return MatoExtracaoAtual;
            }
            set
            {
                MatoExtracaoAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("CodigoMatoExtracao"));
            }
        }
        public short CodigoLoteExtracao
        {
            get
            {
                return LoteExtracaoAtual;
            }
            set
            {
                LoteExtracaoAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("CodigoLoteExtracao"));
            }
        }
        public string StatusTora
        {
            get
            {
                return StatusToraAtual;
            }
            set
            {
                StatusToraAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("StatusTora"));
            }
        }
        public short CodigoCortador
        {
            get
            {
                return CortadorAtual;
            }
            set
            {
                CortadorAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("CodigoCortador"));
            }
        }
        public short CodigoEspecie
        {
            get
            {
                return EspecieAtual;
            }
            set
            {
                EspecieAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("CodigoEspecie"));
            }
        }
        public int NumeroInicial
        {
            get
            {
                return NumeroInicialAtual;
            }
            set
            {
                NumeroInicialAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("NumeroInicial"));
            }
        }
        public int NumeroFinal
        {
            get
            {
                return NumeroFinalAtual;
            }
            set
            {
                NumeroFinalAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("NumeroFinal"));
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Transforma a consulta em um Delegate para ser passado de parametro para o objeto Pesquisa
        /// </summary>
        public Func<object, bool> Filtro
        {
            // A new delegate is built on each get, but it reads the properties when it is called,
            // so filter changes made after the delegate was obtained still apply.
            get
            {
                return
                    delegate(object p)
                    {
                        // Both date bounds are inclusive. Since data_corte_tora is nullable, a row
                        // with no cut date fails these lifted comparisons. A zero code skips that
                        // code's test, and NumeroFinal 0 disables the number range even if
                        // NumeroInicial is set. For example, with NumeroInicial 10 and NumeroFinal
                        // 50, only nume_tora from 10 to 50 passes. A StatusTora of "T" accepts any
                        // status.
                        if ((p as dalvatec_extracao_tora).data_corte_tora >= DataInicial
                            && (p as dalvatec_extracao_tora).data_corte_tora <= DataFinal
                            && (CodigoLoteExtracao == 0 || (p as dalvatec_extracao_tora).dalvatec_cadastro_tora.codi_lote_extracao == CodigoLoteExtracao)
                            && (CodigoMatoExtracao == 0 || (p as dalvatec_extracao_tora).dalvatec_cadastro_tora.codi_mato_extracao == CodigoMatoExtracao)
                            && (CodigoCortador == 0 || (p as dalvatec_extracao_tora).dalvatec_cadastro_tora.codi_cortador_tora == CodigoCortador)
                            && (CodigoEspecie == 0 || (p as dalvatec_extracao_tora).dalvatec_cadastro_tora.codi_especie_madeira == CodigoEspecie)
                            && (NumeroFinal == 0 || ((p as dalvatec_extracao_tora).dalvatec_cadastro_tora.nume_tora <= NumeroFinal && (p as dalvatec_extracao_tora).dalvatec_cadastro_tora.nume_tora >= NumeroInicial))
                            && (StatusTora == "T" || (p as dalvatec_extracao_tora).dalvatec_cadastro_tora.stat_tora == StatusTora))
                        {
                            return true;
                        }
                        return false;
                    };
            }
        }

        /// <summary>
        /// It is false after cancelarButton_Click and true after a confirmed selection. Closing the
        /// window any other way leaves it unchanged.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }

        /// <summary>
        /// Evento disparado quando o usuário seleciona o registra desejado
        /// </summary>
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// Clearing Mouse.OverrideCursor removes any cursor override the caller left in place.
        /// limpaFiltrosButton_Click fills the text boxes and combos. The dates are then parsed back
        /// through the properties, which keeps the statics in step and raises PropertyChanged.
        /// </summary>
        public SelecaoFiltroExtracaoToras()
        {
            Mouse.OverrideCursor = null;
            DataContext = this;
            InitializeComponent();
            limpaFiltrosButton_Click(null, null);

            DateTime dataTemp;
            // The text boxes hold ToShortDateString output in the current culture, so TryParse in
            // that culture normally succeeds. On failure, the static keeps its previous value.
            if(DateTime.TryParse(dataInicialTextBox.Text, out dataTemp))
                DataInicial = dataTemp;
            if(DateTime.TryParse(dataFinalTextBox.Text, out dataTemp))
                DataFinal = dataTemp;
        }

        #region Eventos dos componenetes do Xaml

        /// <summary>
        /// Setting Handled stops the key from reaching the focused control.
        /// </summary>
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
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
            // WPF reports F10 as Key.System and puts the real key in SystemKey, so this test
            // catches F10. It is a separate if, not part of the chain above.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide keeps the instance and its state for reuse and does not raise Closing.
            Hide();
        }

        /// <summary>
        /// This runs only on a real close, and it sets the owner back to fully opaque.
        /// </summary>
        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The dates are parsed into locals and copied to the static fields only once both are
            // valid, so PropertyChanged is not raised here. The final date is parsed only after
            // the initial one succeeds.
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.");
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.");
                dataFinalTextBox.Focus();
            }

            else if (dataInicialDigitada > dataFinalDigitada)
            {
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.");
                dataFinalTextBox.Focus();
            }
            else
            {
                DataInicialAtual = dataInicialDigitada;
                DataFinalAtual = dataFinalDigitada;
                SelecionadoComSucesso = true;
                // Listeners are notified while the window is still visible, and it hides
                // afterwards.
                SelecaoSucesso(null, null);
                Hide();
            }
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime dataTermino;
            // The default range runs from the first day of the current month to today.
            var dataInicio = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dataTermino = DateTime.Today;

            using (var dalvatecMovimento = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                // Every extraction row's cut date and codes are loaded into memory without change
                // tracking. This list decides both the start date and which combo items are
                // offered.
                var datas = dalvatecMovimento.dalvatec_extracao_tora
                    .Select(q => new
                    {
                        dataCorte = q.data_corte_tora,
                        codigoLote = q.dalvatec_cadastro_tora.codi_lote_extracao,
                        codigoMato = q.dalvatec_cadastro_tora.codi_mato_extracao,
                        codigoCortador = q.dalvatec_cadastro_tora.codi_cortador_tora,
                        codigoEspecie = q.dalvatec_cadastro_tora.codi_especie_madeira
                    }).AsNoTracking().ToList();

                // If rows exist but none is on or after the first of this month, the start moves
                // back to the first day of the latest cut's month, so the default range still
                // contains data. For example, if the latest cut was on day 20 two months ago, the
                // start becomes day 1 of that month and the end stays today. With no rows, the
                // default is kept.
                if(datas.Any() && !datas.Any(p => p.dataCorte >= dataInicio))
                {
                    var ultimaData = datas.Max(p => p.dataCorte).Value;
                    dataInicio = new DateTime(ultimaData.Year, ultimaData.Month, 1);
                }

                dataInicialTextBox.Text = dataInicio.ToShortDateString();
                dataFinalTextBox.Text = dataTermino.ToShortDateString();


                // Only lots with a positive code that appear in at least one loaded row are
                // offered. The mato, cortador and especie lists below follow the same pattern.
                var itemComboLote = new LoteExtracaoItem(p => p.codi_lote_extracao > 0, "").ListaItens;
                var loteList = new List<ItemCaixaCombinacao>();
                foreach (var item in itemComboLote)
                {
                    if (datas.Any(p => p.codigoLote == item.chaveNumerica))
                        loteList.Add(item);
                }
                loteList.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                loteExtracaoComboBox.ItemsSource = loteList;
                loteExtracaoComboBox.SelectedIndex = 0;

                var itemComboMato = new MatoExtracaoItem(p => p.codi_mato_extracao > 0, "").ListaItens;
                var matoList = new List<ItemCaixaCombinacao>();
                foreach (var item in itemComboMato)
                {
                    if (datas.Any(p => p.codigoMato == item.chaveNumerica))
                        matoList.Add(item);
                }
                matoList.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                matoExtracaoComboBox.ItemsSource = matoList;
                matoExtracaoComboBox.SelectedIndex = 0;

                var itemComboCortador = new CortadorExtracaoItem(p => p.codi_cortador_tora > 0, "").ListaItens;
                var cortadoresList = new List<ItemCaixaCombinacao>();
                foreach (var item in itemComboCortador)
                {
                    if (datas.Any(p => p.codigoCortador == item.chaveNumerica))
                        cortadoresList.Add(item);
                }
                cortadoresList.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                cortadorExtracaoComboBox.ItemsSource = cortadoresList;
                cortadorExtracaoComboBox.SelectedIndex = 0;

                var itemComboEspecie = new EspecieMadeiraItem(p => p.codi_especie_madeira > 0, "").ListaItens;
                var especiesList = new List<ItemCaixaCombinacao>();
                foreach (var item in itemComboEspecie)
                {
                    if (datas.Any(p => p.codigoEspecie == item.chaveNumerica))
                        especiesList.Add(item);
                }
                // As with the other combos, key 0 means all species. Only the label, TODAS,
                // differs.
                especiesList.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
                especieMadeiraComboBox.ItemsSource = especiesList;
                especieMadeiraComboBox.SelectedIndex = 0;
            }


            var statusItens = new StatusToraItem().ListaItens;
            statusItens.Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            statusToraComboBox.ItemsSource = statusItens;
            statusToraComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        #endregion

        /// <summary>
        /// Focus returns to the initial date on every activation, including each time the hidden
        /// dialog is shown again.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
