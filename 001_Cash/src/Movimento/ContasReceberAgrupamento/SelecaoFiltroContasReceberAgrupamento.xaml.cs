/*
 * A filter dialog that collects a due-date range, a client and a receivable status, keeping them
 * in static fields that the bound instance properties only wrap. The static FiltroExpress builds
 * its query from those statics, so it reflects whatever any instance last stored. Confirming
 * parses the date boxes straight into the statics, validates them, sets SelecionadoComSucesso,
 * raises SelecaoSucesso and hides the window. Escape cancels, F9 confirms and Alt+F10 clears the
 * dates and client. Hide rather than Close is used, so the same window can be shown again with its
 * values.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Cash.Movimento.ContasReceberAgrupamento
{
    public partial class SelecaoFiltroContasReceberAgrupamento : INotifyPropertyChanged, IPesquisaComposta
    {
        #region Atributos de instância
        /// <summary>
        /// Static so the values outlive each dialog instance and can be read by the static
        /// FiltroExpress.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short ClienteAtual;
        public static string SituacaoAtual { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler SelecaoSucesso;
        #endregion

        #region [Properties]

        public DateTime DataInicial
        {
            get =>  DataInicialAtual;
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get => DataFinalAtual;
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public short CodigoCliente
        {
            get => ClienteAtual;
            set
            {
                ClienteAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoCliente"));
            }
        }

        public string Situacao
        {
            get => SituacaoAtual;
            set
            {
                SituacaoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("Situacao"));
            }
        }


        public Func<object, bool> Filtro
        {
            get
            {
                Func<object, bool> filtro;

                // Accepts every item; the real narrowing happens in FiltroExpress.
                filtro = p => true;

                return filtro;
            }
        }


        public static Expression<Func<cash_agrupamento_conta_receber, bool>> FiltroExpress
        {
            get
            {
                Expression<Func<cash_agrupamento_conta_receber, bool>> filtroExpress;

                // Client 0 means any client. The status strings must match exactly: "VENCIDAS"
                // keeps rows with an open balance above 0 and a due date before today. Any
                // unlisted status matches no row. Both date bounds are inclusive.
                filtroExpress = p => p.data_vencimento >= DataInicialAtual && p.data_vencimento <= DataFinalAtual &&
                    (ClienteAtual == 0 || p.codi_relacionamento == ClienteAtual) && (SituacaoAtual == "TODAS" ||
                    (SituacaoAtual == "RECEBIDAS" && p.valo_aberto == 0) ||
                    (SituacaoAtual == "A RECEBER" && p.valo_aberto > 0) ||
                    (SituacaoAtual == "VENCIDAS" && p.valo_aberto > 0 && p.data_vencimento < System.DateTime.Today));
                return filtroExpress;
            }
        }


        public bool SelecionadoComSucesso { get; private set; }

        #endregion //Properties

        #region Contrutores
        public SelecaoFiltroContasReceberAgrupamento()
        {
            #region [LIMPA CURSOR AMPULHETA]

            Mouse.OverrideCursor = null;

            #endregion

            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // this instance.
            this.DataContext = this;

            InitializeComponent();

            // Set after InitializeComponent so the bound controls already exist when the default
            // status is published.
            Situacao = "TODAS";

        }
        #endregion //Construtores

        #region Metodos

        private void SelecaoFiltroContasReceberAgrupamento_OnLoaded(object sender, RoutedEventArgs e)
        {
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo , "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null,null);
                e.Handled = true;
            }

            // Alt+F10 arrives as Key.System with the real key in SystemKey, so it is tested apart
            // from the Escape/F9 chain.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                // Both dates become MinValue and client 0, which FiltroExpress treats as any
                // client.
                DataInicial = DataFinal = DateTime.MinValue;
                CodigoCliente = 0;
                e.Handled = true;
            }

        }
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Restores the owner's full opacity when this window closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static field; on failure it leaves
            // DateTime.MinValue there before the method returns.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.");
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.");
                dataFinalTextBox.Focus();
                return;
            }

            // Equal dates pass, so a single-day range is allowed.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.");
                dataFinalTextBox.Focus();
                return;
            }

            // With no client chosen, focus moves to the combo and nothing is confirmed, without a
            // message.
            if  (clienteComboBox.SelectedValue == null)
            {
                clienteComboBox.Focus();
                return;
            }

            SelecionadoComSucesso = true;

            // Subscribers get a null sender and args, so they must read the static values or this
            // window's properties.
            SelecaoSucesso(null, null);

            Hide();
        }


        #endregion //Metodos 

        private void Window_Activated(object sender, EventArgs e)
        {
            // Each activation returns focus to the start-date box.
            dataInicialTextBox.Focus();

        }
    }
}
