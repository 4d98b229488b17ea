using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Ralritor.Utilitarios;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Movimento.OrdemServicoEquipamento
{
    /// <summary>
    /// Filter of the equipment service orders (ListaOrdemServicoEquipamento): period, delivery status ("A" to deliver,
    /// "E" delivered, "T" all) and client (0 all). The choice is static: the list and the report window read it.
    /// </summary>
    public partial class SelecaoFiltroOrdemServicoEquipamento : Window, IPesquisaComposta
    {
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static string SituacaoAtual = "A";
        public static short ClienteAtual;

        public Func<object, bool> Filtro
        {
            get
            {
                return p =>
                {
                    var ordem = p as ralritor_o_s_equipamento;
                    return ordem != null && ordem.data_ordem_servico >= DataInicialAtual && ordem.data_ordem_servico <= DataFinalAtual &&
                           (SituacaoAtual == "T" || ordem.situ_entrega == SituacaoAtual) &&
                           (ClienteAtual == 0 || ordem.codi_relacionamento_cliente == ClienteAtual);
                };
            }
        }

        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroOrdemServicoEquipamento()
        {
            InitializeComponent();

            situacaoEntregaComboBox.ItemsSource = new SituacaoEntregaOrdemServicoEquipamentoItem().ListaItens;
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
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
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime dataInicial, dataFinal;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Alerta);
                dataInicialTextBox.Focus();
                return;
            }
            if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinal) || dataFinal < dataInicial)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser uma data válida, MAIOR ou IGUAL à DATA INICIAL.", CorFundo.Alerta);
                dataFinalTextBox.Focus();
                return;
            }
            DataInicialAtual = dataInicial;
            DataFinalAtual = dataFinal;
            SituacaoAtual = situacaoEntregaComboBox.SelectedValue as string ?? "T";
            ClienteAtual = clienteComboBox.SelectedValue is short ? (short)clienteComboBox.SelectedValue : (short)0;

            SelecionadoComSucesso = true;
            SelecaoSucesso?.Invoke(this, EventArgs.Empty);
            Hide();
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsVisible) return;
            dataInicialTextBox.Text = DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = DataFinalAtual.ToShortDateString();
            situacaoEntregaComboBox.SelectedValue = SituacaoAtual;
            clienteComboBox.SelectedValue = ClienteAtual;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
