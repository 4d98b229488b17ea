using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Cash.Movimento.ContaCorrente;
using Cash.Movimento.ContasReceberBoleto;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasReceber
{
    /// <summary>
    /// Generates or cancels the boletos of a client's open receivables in one go: generation
    /// takes the selected entries without a boleto, cancellation those with one.
    /// </summary>
    public partial class SelecaoGeraCancelaBoleto : Window
    {
        private readonly CashEntidades Contexto;

        public SelecaoGeraCancelaBoleto(CashEntidades contexto, short codigoCliente)
        {
            Contexto = contexto;
            InitializeComponent();
            contaCobrancaComboBox.ItemsSource = GerenciadorContaCorrente.BancosCaixasPermitidos("B");
            contaCobrancaComboBox.SelectedIndex = 0;
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens;
            clienteComboBox.SelectedValue = codigoCliente;
            CarregaContas();
        }

        private short CodigoCliente
        {
            get { return clienteComboBox.SelectedValue == null ? (short)0 : Convert.ToInt16(clienteComboBox.SelectedValue); }
        }

        /// <summary>The client's receivables still open in the company in use, by due date.</summary>
        private void CarregaContas()
        {
            var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
            var codigoCliente = CodigoCliente;
            contasDataGrid.ItemsSource = Contexto.cash_conta_receber
                .Where(p => p.codi_empresa == codigoEmpresa && p.codi_relacionamento == codigoCliente &&
                            p.situ_conta == "A RECEBER" && p.valo_aberto > 0)
                .OrderBy(p => p.data_vencimento).ToList();
        }

        private List<cash_conta_receber> Selecionadas
        {
            get { return contasDataGrid.SelectedItems.Cast<cash_conta_receber>().ToList(); }
        }

        private void ClienteComboBox_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (IsLoaded)
                CarregaContas();
        }

        private void GerarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var contas = Selecionadas.Where(p => string.IsNullOrEmpty(p.nume_boleto)).ToList();
            if (!contas.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione contas sem boleto para gerar.", CorFundo.Amarelo);
                return;
            }
            if (contaCobrancaComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe("A Conta para Cobrança não foi informada.", CorFundo.Amarelo);
                return;
            }
            var codigoConta = Convert.ToInt16(contaCobrancaComboBox.SelectedValue);
            var contaCobranca = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == codigoConta);
            if (GerenciadorBoletos.GerarBoleto(Contexto, null, contaCobranca, contas))
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", gerando " + contas.Count + " boleto(s).", CorFundo.Sucesso);
        }

        private void CancelarBoletosButton_OnClick(object sender, RoutedEventArgs e)
        {
            var contas = Selecionadas.Where(p => !string.IsNullOrEmpty(p.nume_boleto)).ToList();
            if (!contas.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione contas com boleto para cancelar.", CorFundo.Amarelo);
                return;
            }
            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", posso CANCELAR " + contas.Count + " boleto(s) ?",
                    CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                return;

            // As the detail screen cancels one: the generated-boleto record is kept marked "C"
            // and the entry's number cleared, so a new boleto can be generated.
            var boletos = new List<Tuple<cash_boleto_cobranca, DateTime>>();
            foreach (var conta in contas)
            {
                var codigoConta = conta.codi_conta_receber;
                var numeroBoleto = conta.nume_boleto;
                var boleto = Contexto.cash_boleto_cobranca.FirstOrDefault(p => p.codi_conta_receber == codigoConta && p.nume_boleto == numeroBoleto);
                if (boleto != null)
                {
                    boleto.situ_boleto = "C";
                    boletos.Add(Tuple.Create(boleto, conta.data_vencimento ?? DateTime.MinValue));
                }
                conta.nume_boleto = "";
            }
            Contexto.SaveChanges();
            foreach (var boleto in boletos)
                GerenciadorBoletos.ExcluirBoletoAreaDoClienteValrazo(boleto.Item1, boleto.Item2);
            contasDataGrid.Items.Refresh();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + contas.Count + " boleto(s) cancelado(s).", CorFundo.Sucesso);
        }

        private void SairButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoGeraCancelaBoleto_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                GerarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F8)
            {
                e.Handled = true;
                CancelarBoletosButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }
    }
}
