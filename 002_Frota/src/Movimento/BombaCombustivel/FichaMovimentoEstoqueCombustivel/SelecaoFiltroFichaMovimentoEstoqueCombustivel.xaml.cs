/*
 * Provides a dialog that collects a date range and an optional fuel pump and turns them into a
 * predicate for filtering fuel stock movement items. The values live in static fields, so every
 * instance shares them and they persist between showings. The window is hidden instead of closed,
 * and each time it becomes visible again its first activation rebuilds the defaults and the pump
 * suggestion. Confirming validates the text boxes, writes the results into the shared state and
 * raises SelecaoSucesso before hiding. Callers then read Filtro and apply it to the grid items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.BombaCombustivel.
                  FichaMovimentoEstoqueCombustivel
{
    /// <summary>
    /// Define um painel de filtrar as movimentações de bombas combustíveis
    /// </summary>
    public partial class SelecaoFiltroFichaMovimentoEstoqueCombustivel : Window,
                                                                         INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Shared by all instances; DateTime.MinValue means "not set yet", which makes the
        /// default-filling routine substitute the first day of the current month.
        /// </summary>
        public static DateTime DataInicialAtual;

        /// <summary>
        /// Shared like the start date; MinValue is replaced with today by the default-filling
        /// routine.
        /// </summary>
        public static DateTime DataFinalAtual;

        /// <summary>
        /// Zero means no pump restriction in Filtro.
        /// </summary>
        public static short BombaCombustivelAtual
        { get; set; }

        //Cria um evento que altera a propriedade
        public event PropertyChangedEventHandler PropertyChanged;

        //Cria um evento disparado quando a seleção é confirmada
        public event EventHandler SelecaoSucesso;

        // Data inicial
        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new
                                      PropertyChangedEventArgs("DataInicial"));
            }
        }


        //Data final
        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new
                                      PropertyChangedEventArgs("DataFinal"));
            }
        }


        //Código da bomba de combustível
        public short CodigoBombaCombustivel
        {
            get { return BombaCombustivelAtual; }
            set
            {
                BombaCombustivelAtual = value;
                PropertyChanged(this, new
                                      PropertyChangedEventArgs("CodigoBombaCombustivel"));
            }
        }


        /// <summary>
        /// Retorna uma função booleana que indica se esse item será exibido
        /// na grid da aplicação
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // Both date bounds are inclusive. With code 0, the start on the 1st of the month
                // and the end today, an item dated the 1st passes, whatever its pump. With code 3,
                // only items whose pump code is 3 and whose date falls in that range pass.
                return
                    p => (CodigoBombaCombustivel == 0 ||
                          (p as ItemEstoqueCombustivel).
                              codigoBombaCombustivel == CodigoBombaCombustivel) &&
                         (p as ItemEstoqueCombustivel).dataLancamento >= DataInicial &&
                         (p as ItemEstoqueCombustivel).dataLancamento <= DataFinal;
            }
        }

        /// <summary>
        /// Informa ao programa que a seleção foi confirmada.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }


        /// <summary>
        /// Construtor
        /// </summary>
        public SelecaoFiltroFichaMovimentoEstoqueCombustivel()
        {
            Mouse.OverrideCursor = null;
            // Set before InitializeComponent so the XAML bindings resolve against this window's
            // own properties.
            DataContext = this;
            InitializeComponent();
            // Clearing the flag on hide makes the next Window_Activated rebuild the defaults.
            IsVisibleChanged += (s, e) => { if (!IsVisible) filtrosAtualizados = false; };
            
            limpaFiltrosButton_Click(null, null);
            // The text boxes were just filled from short date strings, so parsing them back stores
            // the dates with their time part dropped.
            if (DateTime.TryParse(dataInicialTextBox.Text,out DateTime dataInicial))
                            DataInicial = dataInicial;

            if (DateTime.TryParse(dataFinalTextBox.Text, out DateTime dataFinal))
                DataFinal = dataFinal;
        }


        private void PopupPesquisaComposta_PreviewKeyDown(object sender,
                                                          KeyEventArgs e)
        {
            // Pressionada ESC
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Treated like the cancel button: no success flag, window only hidden.
                cancelarButton_Click(null, null);
            }

            // Foi pressionada a tecla F9
            if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }


            // Foi pressionada a tecla F10
            if (e.Key == Key.System &&
                e.SystemKey == Key.F10)
            {
                // Setting both dates to MinValue makes limpaFiltrosButton_Click fall back to the
                // start of the current month and today.
                DataInicial = DataFinal = DateTime.MinValue;
                CodigoBombaCombustivel = 0;

                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }


        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide keeps the instance and its state alive for reuse; it does not raise Closing.
            Hide();
        }


        private void PesquisaComposta_OnClosing(object sender,
                                                CancelEventArgs e)
        {
            // Brings the owner back to full opacity when the window is really closed.
            if (Owner != null) Owner.Opacity = 1;
        }


        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static field, skipping PropertyChanged. On failure
            // it leaves MinValue there, which the next default-filling run replaces with the start
            // of the month.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, a Data Inicial informada é inválida.",
                    CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, a Data Final informada é inválida.",
                    CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }


            // Only a start later than the end is rejected; a single-day range with equal dates
            // passes.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, a Data Final deve ser MAIOR que a DATA INICIAL.",
                    CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }


            SelecionadoComSucesso = true;
            // Subscribers are notified only after both dates are stored, so they see the new range
            // when they read Filtro.
            SelecaoSucesso(null, null);

            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // Only unset dates are replaced, so a previously confirmed range survives reopening
            // the window; on the 17th an unset start becomes the 1st of the same month.
            DataInicial = DataInicial == DateTime.MinValue
                ? new DateTime(
                    DateTime.Today.Year,
                    DateTime.Today.Month,
                    day: 1)
                : DataInicial;

            DataFinal = DataFinal == DateTime.MinValue
                ? DateTime.Today
                : DataFinal;

            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();

            FrotaEntidades contexto = new FrotaEntidades(ConexaoStringFrota);

            // Loads every row of all three movement tables each time this runs, which includes
            // the first activation each time the window is shown.
            List<frota_entrada_combustivel> ln = contexto.frota_entrada_combustivel.ToList();
            List<frota_abastecimento_veiculo_maquina> la = contexto.frota_abastecimento_veiculo_maquina.ToList();
            List<frota_outra_saida_combustivel> lo = contexto.frota_outra_saida_combustivel.ToList();


            // Index 0 stays selected if no pump below has any movement.
            bombaCombustivelSelecaoComboBox.SelectedIndex = 0;

            // Takes pumps with a code above zero in the list's order and selects the first one
            // that appears in any of the entry, refuelling or other-outflow tables, then stops.
            foreach (ItemCaixaCombinacao item in new BombaCombustivelItem(
                p => p.codi_bomba_combustivel > 0).ListaItens)
                if (ln.Any(p => p.codi_bomba_combustivel == item.chaveNumerica) ||
                    la.Any(p => p.codi_bomba_combustivel == item.chaveNumerica) ||
                    lo.Any(p => p.codi_bomba_combustivel == item.chaveNumerica))
                {
                    bombaCombustivelSelecaoComboBox.SelectedValue = item.chaveNumerica;
                    break;
                }
        }

        /// <summary>
        /// False until the first activation after the window becomes visible; the IsVisibleChanged
        /// handler resets it on hide.
        /// </summary>
        private bool filtrosAtualizados;

        private void Window_Activated(object sender, EventArgs e)
        {
            // Runs on the first activation after the window is shown, so the pump suggestion is
            // reapplied then; later activations keep what the user entered.
            if (filtrosAtualizados) return;
            // Set before rebuilding, so any activation that happens during the rebuild returns
            // early.
            filtrosAtualizados = true;
            limpaFiltrosButton_Click(null, null);
        }
    }
}
