using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Cash.Movimento.ContaCorrente;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ChequesRecebidos
{
    /// <summary>
    /// Writes off received cheques into a bank or cash account on a date: each cheque gets its
    /// write-off date and account, a credit on that account ("C", origin "C": cheque write-off),
    /// and frees the client's credit limit by its amount, as the list's reversal takes back.
    /// </summary>
    public partial class SelecaoChequesBaixar : Window
    {
        private readonly CashEntidades Contexto = new CashEntidades(Login.ConexaoStringCash);
        private readonly List<cash_cheque_recebido> ChequesBaixar;

        /// <summary>How many cheques were written off.</summary>
        public int Contador { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoChequesBaixar(List<cash_cheque_recebido> chequesBaixar)
        {
            ChequesBaixar = chequesBaixar;
            InitializeComponent();
            dataBaixaTextBox.Text = DateTime.Today.ToString("dd/MM/yyyy");
            bancoCaixaComboBox.ItemsSource = GerenciadorContaCorrente.BancosCaixasPermitidos("BC");
            bancoCaixaComboBox.SelectedIndex = 0;
            chequesBaixarDataGrid.ItemsSource = chequesBaixar;
            Loaded += (sender, args) => dataBaixaTextBox.Focus();
        }

        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            DateTime dataBaixa;
            if (!DateTime.TryParse(dataBaixaTextBox.Text, out dataBaixa))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a data selecionada não é válida.", CorFundo.Erro);
                dataBaixaTextBox.Focus();
                return;
            }
            if (bancoCaixaComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a conta de destino da baixa.", CorFundo.Erro);
                bancoCaixaComboBox.Focus();
                return;
            }
            var codigoBancoCaixa = Convert.ToInt16(bancoCaixaComboBox.SelectedValue);

            foreach (var chequeSelecionado in ChequesBaixar)
            {
                var codigoCheque = chequeSelecionado.codi_cheque;
                var cheque = Contexto.cash_cheque_recebido.First(p => p.codi_cheque == codigoCheque);
                if (cheque.data_baixa != null)
                    continue;
                cheque.data_baixa = dataBaixa;
                cheque.codi_banco_caixa_baixa = codigoBancoCaixa;
                cheque.cash_conta_corrente.Add(new cash_conta_corrente
                {
                    codi_empresa = Login.EmpresaRegistrada.codi_empresa,
                    codi_banco_caixa = codigoBancoCaixa,
                    data_movimento = dataBaixa,
                    tipo_movimento = "C",
                    valo_movimento = cheque.valo_cheque,
                    nume_documento = TrataString.Trunca("CH." + cheque.nume_cheque, 10),
                    codi_relacionamento = cheque.codi_relacionamento,
                    nome_origem_favorecido = TrataString.Trunca(cheque.nome_emitente, 45),
                    tipo_origem_favorecido = "R",
                    tipo_conta_origem = "C",
                    hist_movimento = TrataString.Trunca("BAIXA DO CHEQUE Nº " + cheque.nume_cheque + " " + cheque.nome_emitente, 150)
                });
                var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == cheque.codi_relacionamento);
                if (relacionamento != null && relacionamento.nume_codigo_reduzido > 10)
                {
                    relacionamento.limi_usado -= cheque.valo_cheque;
                    relacionamento.limi_disponivel = relacionamento.limi_total_cliente - relacionamento.limi_usado;
                }
                Contexto.SaveChanges();
                Contador++;
            }

            SelecaoSucesso?.Invoke(this, EventArgs.Empty);
            Close();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoChequesBaixar_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                ConfirmarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }
    }
}
