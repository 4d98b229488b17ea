/*
 * A filter dialog for sawn-timber production records. It keeps its criteria in static fields, so
 * every instance shares them and they survive between openings. Clearing the filters loads the
 * production table and fills the sawmill and shift combo boxes with only the codes that occur in
 * it. Confirming validates the typed dates, stores them, sets SelecionadoComSucesso and raises
 * SelecaoSucesso, after which a caller can apply Filtro to production objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Movimento.ProducaoMadeiraSerrada
{
    public partial class SelecaoFiltroProducaoMadeiraSerrada : INotifyPropertyChanged, IPesquisaComposta
    {
        #region Atributos Estaticos

        /// <summary>
        /// Static, so all instances see the same values; until assigned they hold
        /// default(DateTime).
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short SerrariaAtual;
        public static short EspecieAtual;
        public static short TurnoAtual;

        #endregion

        #region Propriedades

        /// <summary>
        /// The date setters and code setters write straight to the shared static fields and notify
        /// bindings.
        /// </summary>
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

        public short CodigoSerraria
        {
            get { return SerrariaAtual; }
            set
            {
                SerrariaAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoSerraria"));
            }
        }

        public short CodigoTurno
        {
            get { return TurnoAtual; }
            set
            {
                TurnoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoTurno"));
            }
        }

        public Func<Object, bool> Filtro
        {
            get
            {
                // The lambda reads the properties each time it runs, so one delegate follows later
                // changes to the criteria. A code of 0 matches any record, and both date bounds
                // are inclusive. For example, with serraria 0 and turno 2, only records with shift
                // 2 dated from DataInicial to DataFinal pass.
                return p =>
                    (CodigoSerraria == 0 || (p as dalvatec_producao_madeira_serrada).codi_serraria_producao == CodigoSerraria) &&
                    (CodigoTurno == 0 || (p as dalvatec_producao_madeira_serrada).codi_turno_producao == CodigoTurno) &&
                    ((p as dalvatec_producao_madeira_serrada).data_producao_madeira_serrada >= DataInicial && (p as dalvatec_producao_madeira_serrada).data_producao_madeira_serrada <= DataFinal);
            }
        }

        #endregion

        #region Eventos

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler SelecaoSucesso;

        #endregion

        #region Propriedades Interfaces

        public bool SelecionadoComSucesso { get; private set; }

        #endregion

        #region Construtores

        public SelecaoFiltroProducaoMadeiraSerrada()
        {
            // DataContext is set before InitializeComponent so the XAML bindings find this
            // instance as soon as they are created.
            DataContext = this;

            InitializeComponent();
            
            // Fills the combo boxes on construction; the dates are not touched here.
            limpaFiltrosButton_Click(null, null);
        }

        #endregion

        #region Métodos de Eventos dos Controles

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Verifica se está fechando, caso positivo fecha a janela
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            // Verifica se deve confirmar os dados
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
            // Verifica se deve limpar os filtros
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide rather than Close, so the same instance can be shown again with its state kept.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner's opacity when the dialog actually closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            #region Validações de Dados Básicos

            // The dates are parsed into locals and copied to the static fields only once all
            // checks pass, without raising PropertyChanged.
            DateTime dataInicialDigitada, dataFinalDigitada;
            // Each failed check shows a message, focuses the offending box and returns, leaving
            // SelecionadoComSucesso as it was.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.");
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.");
                dataFinalTextBox.Focus();
                return;
            }
            
            // Only a start after the end is rejected; equal dates pass and select a single day.
            if (dataInicialDigitada > dataFinalDigitada)
            {
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.");
                dataFinalTextBox.Focus();
                return;
            }

            #endregion

            DataInicialAtual = dataInicialDigitada;
            DataFinalAtual = dataFinalDigitada;
            SelecionadoComSucesso = true;
            SelecaoSucesso(null, null);
            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            using (var Control = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                // The whole table is read without change tracking and used only to see which codes
                // appear.
                var Banco = Control.dalvatec_producao_madeira_serrada.AsNoTracking().ToList();

                var serrarias = new SerrariaProducaoItem().ListaItens;

                var serrariasF = new List<ItemCaixaCombinacao>();

                foreach (var item in serrarias)
                {
                    if (Banco.Any(p => p.codi_serraria_producao == item.chaveNumerica)) serrariasF.Add(item);
                }

                serrariasF.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

                serrariaComboBox.ItemsSource = serrariasF;
                serrariaComboBox.SelectedIndex = 0;

                var turnos = new TurnoProducaoItem().ListaItens;

                var turnosF = new List<ItemCaixaCombinacao>();

                foreach (var item in turnos)
                {
                    if (Banco.Any(p => p.codi_turno_producao == item.chaveNumerica)) turnosF.Add(item);
                }

                turnosF.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

                turnoComboBox.ItemsSource = turnosF;
                turnoComboBox.SelectedIndex = 0;
            }
            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Each time the window is activated, focus returns to the initial date.
            dataInicialTextBox.Focus();
        }

        #endregion
    }
}
