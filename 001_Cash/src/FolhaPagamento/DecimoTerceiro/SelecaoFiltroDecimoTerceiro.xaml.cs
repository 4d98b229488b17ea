/*
 * Collects the criteria for a thirteenth-salary query (employee, period, installment) in a dialog
 * and exposes them as the predicate Filtro over cash_folha_decimo_terceiro records. The values
 * live in static properties, so they are shared by every instance and survive between openings of
 * the dialog. Changing the employee, or activating the window, rebuilds the period list and
 * preselects the current year. Confirming sets SelecionadoComSucesso, raises SelecaoSucesso and
 * hides the window rather than closing it.
 */
using Cash.Utilitarios;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.FolhaPagamento.DecimoTerceiro
{
    /// <summary>
    /// Interaction logic for SelecaoFiltroDecimoTerceiro.xaml
    /// </summary>
    public partial class SelecaoFiltroDecimoTerceiro : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Static backing stores: the instance properties below read and write these, so every
        /// instance of the dialog sees the same selection.
        /// </summary>
        public static DateTime PeriodoInicialAtual { get; set; }
        public static string ParcelaAtual { get; set; }
        public static short CodigoFuncionarioAtual { get; set; }

        #region Propriedades de publicação em tela

        public short CodigoFuncionario
        {
            get => CodigoFuncionarioAtual;
            set
            {
                CodigoFuncionarioAtual = value;
                // The constructor subscribes to this event, which lets a new employee code trigger
                // a reload of that employee's periods.
                PropertyChanged(this,new System.ComponentModel.PropertyChangedEventArgs(nameof(CodigoFuncionario)));
            }
        }

        public DateTime PeriodoInicial
        {
            get => PeriodoInicialAtual;
            set
            {
                PeriodoInicialAtual = value;
                PropertyChanged(this,new System.ComponentModel.PropertyChangedEventArgs(nameof(PeriodoInicialAtual)));
            }
        }

        public string Parcela
        {
            get => ParcelaAtual;
            set
            {
                ParcelaAtual = value;
                PropertyChanged(this,new System.ComponentModel.PropertyChangedEventArgs(nameof(ParcelaAtual)));
            }
        }

        #endregion

        public Func<object, bool> Filtro
        {
            get
            {
                // The year is read once, when the getter runs, so the predicate keeps that year
                // even if PeriodoInicial changes afterwards.
                var anoAtual = PeriodoInicial.Year;

                // Each item must be a cash_folha_decimo_terceiro with data_lancamento set; an
                // employee code of 0 matches every employee, and the installment must be equal.
                return (p) =>
                    ((p as cash_folha_decimo_terceiro).codi_funcionario == CodigoFuncionario || CodigoFuncionario == 0) &&
                    ((p as cash_folha_decimo_terceiro).data_lancamento.Value.Year == anoAtual) &&
                    ((p as cash_folha_decimo_terceiro).parc_decimo_terceiro == Parcela);
            }
        }

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;
        
        
        public SelecaoFiltroDecimoTerceiro()
        {
            Mouse.OverrideCursor = null;
            InitializeComponent();
            DataContext = this;

            funcionarioComboBox.ItemsSource =
                new FuncionariosItem(p => p.codi_funcionario > 0, "TODOS",
                        GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.ObrigaFuncionario) !=
                        "S")
                    .ListaItens;
            funcionarioComboBox.SelectedIndex = 0;

            // Activated fires each time the window comes to the front, so the period list is
            // rebuilt on every reactivation, not only the first.
            Activated += (sender, args) =>
            {
                if (parcelaDecimoTerceiroComboBox.SelectedIndex < 0)
                    parcelaDecimoTerceiroComboBox.SelectedIndex = 0;
                FuncionarioComboBox_OnSourceUpdated(null, null);
                codigoNumericoFuncionario.Focus();
            };

            PropertyChanged += (o, args) =>
            {
                if (args.PropertyName == nameof(CodigoFuncionario))
                {
                    FuncionarioComboBox_OnSourceUpdated(null, null);
                }
            };
        }

        private void FuncionarioComboBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // The first period is selected by default and stays selected when no period falls in
            // the current year.
            periodoInicialComboBox.ItemsSource = new FuncionariosPeriodoItem(CodigoFuncionario).ListaItens;
            periodoInicialComboBox.SelectedIndex = 0;
            var indice = (short)0;
            // Finds the first entry whose chaveData year is the current year; for example, if only
            // the third entry matches, indice reaches 2 and that entry is selected.
            foreach (var dataItem in periodoInicialComboBox.Items)
            {
                var itm = dataItem as ItemCaixaCombinacao;
                if (itm.chaveData.Year == DateTime.Today.Year)
                {
                    periodoInicialComboBox.SelectedIndex = indice;
                    break;
                }

                indice += 1;
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = true;
            SelecaoSucesso(null,null);
            // Hide keeps the instance alive, so it can be shown again and still reports
            // SelecionadoComSucesso.
            Hide();
        }

        #region Eventos

        /// <summary>
        /// Escape acts like the cancel button and F9 like the confirm button; marking the key
        /// handled stops it from reaching the controls.
        /// </summary>
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
                return;
            }

            if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
                return;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Sets the owner back to full opacity when this window closes.
            if (Owner != null)
                Owner.Opacity = 1;
        }

        #endregion

    }
}
