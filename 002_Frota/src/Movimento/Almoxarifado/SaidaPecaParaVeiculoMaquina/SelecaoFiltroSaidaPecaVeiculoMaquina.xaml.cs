using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using Frota.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina
{
    public partial class SelecaoFiltroSaidaPecaVeiculoMaquina : INotifyPropertyChanged, IPesquisaComposta
    {
        public SelecaoFiltroSaidaPecaVeiculoMaquina()
        {
            // Clears any wait cursor left by the screen that opened this window.
            Mouse.OverrideCursor = null;
            // Set before InitializeComponent so the XAML bindings resolve against this window's
            // own properties.
            DataContext = this;
            InitializeComponent();
        }

        #region Variaveis

        /// <summary>
        /// Static, so the value is shared by every instance and outlives each window.
        /// </summary>
        public static DateTime DataInicialAtual;

        public DateTime DataInicial
        {
            get => DataInicialAtual;
            set
            {
                DataInicialAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(DataInicial)));
            }
        }

        public static DateTime DataFinalAtual;

        public DateTime DataFinal
        {
            get => DataFinalAtual;
            set
            {
                DataFinalAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        public static short VeiculoMaquinaAtual;

        public short CodigoVeiculoMaquina
        {
            get => VeiculoMaquinaAtual;
            set
            {
                VeiculoMaquinaAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(CodigoVeiculoMaquina)));
            }
        }

        public static short AlmoxarifadoAtual;

        public short CodigoAlmoxarifado
        {
            get => AlmoxarifadoAtual;
            set
            {
                AlmoxarifadoAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(CodigoAlmoxarifado)));
            }
        }

        public Func<object, bool> Filtro => 
            p => 
            CodigoAlmoxarifado == (p as frota_manutencao).codi_almoxarifado &&
            (CodigoVeiculoMaquina == 0 || (p as frota_manutencao).codi_veiculo_maquina == CodigoVeiculoMaquina) && 
            ((p as frota_manutencao).data_manutencao >= DataInicial &&
             (p as frota_manutencao).data_manutencao <= DataFinal);

        public event PropertyChangedEventHandler PropertyChanged;

        public static System.Collections.Generic.List<ItemCaixaCombinacao> 
            ListaVeiculosMaquinasImobilizadoAtual;

        private bool _selecionadoComSucesso;

        public bool SelecionadoComSucesso
        {
            get => _selecionadoComSucesso;
            private set => _selecionadoComSucesso = value;
        }

        public event EventHandler SelecaoSucesso;

        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Distinct vehicle codes that have maintenance rows. The code is nullable, hence the
            // "?? 0" below.
            var linqListaVeiculoMaquinaImobilizado = ListaSaidaPecaParaVeiculoMaquina.Contexto.frota_manutencao
                .Select(p => p.codi_veiculo_maquina).Distinct().ToList();

            ListaVeiculosMaquinasImobilizadoAtual = new System.Collections.Generic.List<ItemCaixaCombinacao>();

            foreach (var itemCodigoVeicMaq in linqListaVeiculoMaquinaImobilizado)
            {
                // Runs one lookup per code. Codes with no vehicle record are skipped.
                var veiculoMaquina = ListaSaidaPecaParaVeiculoMaquina.Contexto.geral_veiculo_maquina
                    .FirstOrDefault(p => p.codi_veiculo_maquina == itemCodigoVeicMaq);

                if (veiculoMaquina == null) continue;

                var descricao = $"{veiculoMaquina.desc_veiculo_maquina} {veiculoMaquina.codi_patrimonio}";

                ListaVeiculosMaquinasImobilizadoAtual.Add(new ItemCaixaCombinacao
                {
                    chaveNumerica = itemCodigoVeicMaq ?? 0,
                    texto = descricao
                });
            }

            var linqListaVeiculoMaquinaNaoImobilizado =
                ListaSaidaPecaParaVeiculoMaquina.Contexto.geral_veiculo_maquina
                    .Where(p => p.stat_veiculo_maquina != "B")
                    .ToList();

            foreach (var itemVeiculoMaquina in linqListaVeiculoMaquinaNaoImobilizado)
            {
                // Adds active vehicles that are not already listed from maintenance, so no key
                // appears twice.
                if (ListaVeiculosMaquinasImobilizadoAtual.Any(p =>
                    p.chaveNumerica == itemVeiculoMaquina.codi_veiculo_maquina)) continue;

                var descricao =
                    $"{itemVeiculoMaquina.desc_veiculo_maquina} {itemVeiculoMaquina.codi_patrimonio}";

                ListaVeiculosMaquinasImobilizadoAtual.Add(new ItemCaixaCombinacao
                {
                    chaveNumerica = itemVeiculoMaquina.codi_veiculo_maquina,
                    texto = descricao
                });
            }

            ListaVeiculosMaquinasImobilizadoAtual = new System.Collections.Generic.List<ItemCaixaCombinacao>(
                ListaVeiculosMaquinasImobilizadoAtual.OrderBy(p => p.texto));

            ListaVeiculosMaquinasImobilizadoAtual.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            veiculoMaquinaComboBox.ItemsSource = ListaVeiculosMaquinasImobilizadoAtual;
            // Restores the vehicle kept in the static field from a previous use of the window.
            veiculoMaquinaComboBox.SelectedValue = CodigoVeiculoMaquina;

            almoxarifadoComboBox.ItemsSource = new AlmoxarifadoItem().ListaItens;

            // Selecting the first warehouse raises AlmoxarifadoComboBox_OnSelectionChanged, which
            // sets DataInicial.
            almoxarifadoComboBox.SelectedIndex = 0;

            // Set last, so the end date is always reset to today on load, whatever was kept
            // before.
            DataFinal = DateTime.Today;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Both shortcuts call the button handlers directly with null arguments, and the
                // handlers do not use them.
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

            // Hides instead of closing, so the same instance and its state can be shown again.
            Hide();
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The checks run in order. The first failure shows a yellow alert, moves focus to the
            // field at fault and stops, so only one problem is reported at a time.
            if (DataInicial.EstaNullOuMinValue())
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, a Data Inicial informada está incorreta.",
                    CorFundo.Amarelo);

                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, a Data Final informada está incorreta.",
                    CorFundo.Amarelo);

                dataFinalTextBox.Focus();
            }
            else if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, a Data Final deve ser MAIOR que a DATA INICIAL.",
                    CorFundo.Amarelo);

                dataFinalTextBox.Focus();
            }
            else if (veiculoMaquinaComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, selecione o Veículo/Máquina corretamente.",
                    CorFundo.Amarelo);

                veiculoMaquinaComboBox.Focus();
            }
            else if (almoxarifadoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(
                    $"{UsuarioRegistrado.nome_usuario}, selecione o Almoxarifado corretamente.",
                    CorFundo.Amarelo);

                almoxarifadoComboBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;

                // Raised with a null sender and null args, after SelecionadoComSucesso is true, so
                // handlers can rely on the flag.
                SelecaoSucesso.Invoke(null, null);

                Hide();
            }
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so focus returns to the start date whenever the window
            // comes back to the front.
            dataInicialTextBox.Focus();
        }

        private void AlmoxarifadoComboBox_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Uses the earliest maintenance date for the current CodigoAlmoxarifado. When that
            // warehouse has no rows, the nullable Min gives null and the start date falls back to
            // today.
            DataInicial = ListaSaidaPecaParaVeiculoMaquina.
                              Contexto.frota_manutencao.
                              Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).
                              Min(q => q.data_manutencao) ?? DateTime.Today;
        }
    }
}
