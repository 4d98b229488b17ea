using Cash.Utilitarios;
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.FolhaPagamento.FolhaMensal
{
    /// <summary>
    /// Janela utilizada para seleção dos filtros da consulta, que será preenchido com os seguintes campos:
    /// Período Inicial Atual
    /// Período Final Atual
    /// Código Funcionário Atual
    /// </summary>
    public partial class SelecaoFiltroFolhaPagamento : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region Propriedades

        /// <summary>
        /// Evento disparado quando uma propriedade é alterada.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Armazena o primeiro registro inicialATUAL do período inicial selecionado no banco de dados.
        /// </summary>
        public static DateTime PeriodoInicialAtual { get; set; }

        /// <summary>
        /// Armazena o primeiro registro final ATUAL do período final selecionado no banco de dados.
        /// </summary>
        public static DateTime PeriodoFinalAtual { get; set; }

        /// <summary>
        /// Armazena o código único do funcionário referente ao período ATUAL.
        /// </summary>
        public static short CodigoFuncionarioAtual { get; set; }

        /// <summary>
        /// Código do funcionário selecionado. Zero indica todos os funcionários.
        /// </summary>
        public short CodigoFuncionario
        {
            // The value lives in a static property, so it is shared by every instance of this
            // window and survives after the window is hidden.
            get => CodigoFuncionarioAtual;
            set
            {
                CodigoFuncionarioAtual = value;
                // PropertyChanged is invoked with no null check. The constructor subscribes before
                // InitializeComponent, which keeps it non-null from then on.
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoFuncionario"));
            }
        }

        /// <summary>
        /// O primeiro período inicial selecionado no banco de dados.
        /// </summary>
        public DateTime PeriodoInicial
        {
            get => PeriodoInicialAtual;
            set
            {
                PeriodoInicialAtual = value;
                // The event is raised with the name of the instance property, so a binding to
                // PeriodoInicial is refreshed by this notification.
                PropertyChanged(this, new PropertyChangedEventArgs("PeriodoInicial"));
            }
        }

        /// <summary>
        /// O primeiro período final selecionado no banco de dados.
        /// </summary>
        public DateTime PeriodoFinal
        {
            get => PeriodoFinalAtual;
            set
            {
                PeriodoFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("PeriodoFinal"));
            }
        }

        /// <summary>
        /// Propriedade criada referente a fórmula dos parâmetros que será enviada aos relatórios.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // The start is moved back to the first day of its month, so the whole starting
                // month is included.
                DateTime primeiroDiaPeriodoInicial = new DateTime(PeriodoInicial.Year, PeriodoInicial.Month, 1);

                // Records match when the employee code agrees, or when CodigoFuncionario is 0,
                // which lets every employee through. The date range is half-open: for
                // PeriodoInicial 15/03 and PeriodoFinal 20/05, it keeps entries from 01/03 00:00
                // up to, but not including, 21/05 00:00.
                return
                    periodo =>
                        ((periodo as cash_folha_pagamento).codi_funcionario == CodigoFuncionario || CodigoFuncionario == 0) &&
                        ((periodo as cash_folha_pagamento).data_lancamento < PeriodoFinal.AddDays(1) && (periodo as cash_folha_pagamento).data_lancamento >= primeiroDiaPeriodoInicial);
            }
        }

        /// <summary>
        /// Variável que valida o sucesso da seleção do funcionário e do período.
        /// Para compatibilidade com a janela principal, informando que a seleção foi feita com sucesso.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }

        /// <summary>
        /// Evento disparado quando a seleção é confirmada com sucesso.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        #endregion Propriedades

        #region Construtores

        public SelecaoFiltroFolhaPagamento()
        {
            Mouse.OverrideCursor = null;

            // This handler is registered before InitializeComponent, so bindings that set
            // CodigoFuncionario while the XAML loads already find a subscriber. Both period lists
            // are rebuilt for the chosen employee.
            PropertyChanged += (o, args) =>
            {
                if (args.PropertyName == "CodigoFuncionario")
                {
                    periodoInicialComboBox.ItemsSource = periodoFinalComboBox.ItemsSource = new FuncionariosPeriodoItem(CodigoFuncionario).ListaItens;
                    periodoInicialComboBox.SelectedIndex = periodoFinalComboBox.SelectedIndex = 0;

                    // When the employee has no closings, the current period is checked
                    // automatically, which hides the start/end selectors.
                    if (periodoInicialComboBox.Items.Count == 0)
                        periodoAtualCheckBox.IsChecked = true;
                }
            };

            InitializeComponent();

            DataContext = this;

            funcionarioComboBox.ItemsSource = new FuncionariosItem(funcionario => funcionario.codi_funcionario > 0, "TODOS", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.PERMITE_VISUALIZAR_DADOS_OUTROS_USUARIOS) != "S").ListaItens;
            funcionarioComboBox.SelectedIndex = 0;

            // The period lists are reloaded every time the window is shown, because the window
            // is hidden and reused rather than closed.
            Activated += (sender, args) =>
            {
                codigoNumericoFuncionario.Focus();
            };
            IsVisibleChanged += (sender, args) =>
            {
                if (IsVisible)
                    FuncionarioComboBox_OnSourceUpdated(null, null);
            };
        }

        #endregion Construtores

        #region Métodos

        private void FuncionarioComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            periodoInicialComboBox.ItemsSource = periodoFinalComboBox.ItemsSource = new FuncionariosPeriodoItem(CodigoFuncionario).ListaItens;
            periodoInicialComboBox.SelectedIndex = 0;
            periodoFinalComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Evento utilizado para verificar se o checklist para verificação de período atual foi marcado. Isto fará com que as informações do período atual seja alterada.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PeriodoAtualCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            fechamentoStackPanel.Visibility = Visibility.Collapsed;

            periodoInicialComboBox.SelectedIndex = 0;
            periodoFinalComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Se desmarcar o checklist de período atual, o período será retirado, sendo zerado o período inicial e final.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PeriodoAtualCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            fechamentoStackPanel.Visibility = Visibility.Visible;

            // Both dates are reset to DateTime.MinValue. With that value the start-before-end
            // check passes, and if nothing is chosen the range runs from year 1 up to 02/01/0001.
            PeriodoInicial = PeriodoFinal = new DateTime(1, 1, 1);
            periodoInicialComboBox.Focus();
        }

        /// <summary>
        /// Evento do botão confirmar, informando que a janela foi ou não fechada com sucesso.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Only the order is checked. Equal periods are accepted.
            if (PeriodoInicial > PeriodoFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O período inicial deve ser anterior ao final.", CorFundo.Vermelho);
                periodoInicialComboBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;

                // SelecaoSucesso is invoked with no null check, so the caller must subscribe
                // before confirming.
                SelecaoSucesso(null, null);

                // Hide keeps the instance and its static selection for later reuse. Closing is
                // left to the owner.
                Hide();
            }
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape is marked handled before cancelling so the key press does not reach other
                // controls.
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Evento que fecha a janela ao clicar no botão cancelar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;

            Hide();
        }

        /// <summary>
        /// Ao fechar a janela, restaura a opacidade da janela proprietária.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void periodoInicial_LostFocus(object sender, RoutedEventArgs e)
        {
            // When the start selector loses focus, the end defaults to the same period.
            periodoFinalComboBox.SelectedValue = periodoInicialComboBox.SelectedValue;
        }

        private void periodoInicial_GotFocus(object sender, RoutedEventArgs e)
        {
            periodoFinalComboBox.IsEnabled = funcionarioComboBox.SelectedIndex == 0;
        }

        #endregion Métodos
    }
}
