using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Movimento.VendaPdv
{
    /// <summary>
    /// Linha de parcela do fechamento da venda do PDV (SelecaoParcelas): meio de pagamento, valor e
    /// vencimento de uma ralritor_venda_base_parcela. Gravar guarda a parcela na venda temporária com
    /// o lançamento que a acompanha (caixa diário para dinheiro, conta a receber para o que vence
    /// depois), que o DepoisDeGravar da GridDetalheVendaPdv liga à venda finalizada.
    /// </summary>
    public partial class ParcelaItem
    {
        public event EventHandler ParcelaGravada;

        public ralritor_venda_base_parcela Parcela;
        public ralritor_venda_base VendaAtual;
        private readonly cash_forma_pagamento FormaPagamento;
        private readonly RalritorEntidades Contexto;

        public ParcelaItem(ralritor_venda_base vendaAtual, ralritor_venda_base_parcela parcela, cash_forma_pagamento formaPagamento, RalritorEntidades contexto)
        {
            VendaAtual = vendaAtual;
            Parcela = parcela;
            FormaPagamento = formaPagamento;
            Contexto = contexto;

            InitializeComponent();

            numeroParcelaLabel.Content = (Parcela.nume_parcela ?? 0).ToString().PadLeft(2, '0') + ".";
            meioDePagamentoComboBox.ItemsSource = new Cash.Utilitarios.MeioDePagamentoItem().ListaItens;
            meioDePagamentoComboBox.SelectedValue = Parcela.nume_modalidade;
            valorParcelaTextBox.Text = String.Format("{0:n2}", Parcela.valo_parcela ?? 0);
            vencimentoTextBox.Text = Parcela.data_vencimento == null ? "" : String.Format("{0:d}", Parcela.data_vencimento);
            vencimentoStackPanel.Visibility = Parcela.data_vencimento == null ? Visibility.Collapsed : Visibility.Visible;

            // Uma parcela já gravada (ligada à venda) só é exibida.
            if (Parcela.codi_venda.HasValue)
                Bloqueia();
            else if (FormaPagamento != null && FormaPagamento.stat_modalidade_venda_fixa)
                meioDePagamentoComboBox.defineEditavel(false);

            GotFocus += delegate { Background = Brushes.Thistle; };
            LostFocus += delegate { Background = Brushes.Transparent; };
        }

        private void Bloqueia()
        {
            meioDePagamentoComboBox.defineEditavel(false);
            valorParcelaTextBox.defineEditavel(false);
            vencimentoTextBox.defineEditavel(false);
            gravarButton.Visibility = Visibility.Collapsed;
        }

        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            GravarParcela(SelecaoParcelas.CodigoBandeiraCartao, SelecaoParcelas.CodigoInstituicaoFinanceira);
        }

        private void ParcelaItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F8 && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarButton_OnClick(null, null);
            }
        }

        private void meioDePagamentoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Dinheiro (1) é recebido na hora; os demais meios pedem o vencimento.
            var modalidade = Convert.ToInt16(meioDePagamentoComboBox.SelectedValue ?? (short)0);
            vencimentoStackPanel.Visibility = modalidade == 0 || modalidade == 1 ? Visibility.Collapsed : Visibility.Visible;
            if (vencimentoStackPanel.Visibility == Visibility.Visible && string.IsNullOrEmpty(vencimentoTextBox.Text))
                vencimentoTextBox.Text = String.Format("{0:d}", DateTime.Today);
        }

        /// <summary>
        /// Valida e grava a parcela na venda temporária. Recusa sem meio de pagamento, com valor
        /// zero ou inválido e com vencimento inválido ou anterior à venda.
        /// </summary>
        public bool GravarParcela(short codigoBandeiraCartao, short codigoInstituicaoFinanceira)
        {
            if (meioDePagamentoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", informe o Meio de Pagamento da parcela.", CorFundo.Vermelho);
                meioDePagamentoComboBox.Focus();
                return false;
            }

            decimal valor;
            if (!decimal.TryParse(valorParcelaTextBox.Text, out valor) || valor <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o valor da parcela não é válido.", CorFundo.Laranja);
                valorParcelaTextBox.Focus();
                return false;
            }

            DateTime? vencimento = null;
            if (vencimentoStackPanel.Visibility == Visibility.Visible)
            {
                DateTime data;
                if (!DateTime.TryParse(vencimentoTextBox.Text, out data) || (VendaAtual.data_venda.HasValue && data.Date < VendaAtual.data_venda.Value.Date))
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o vencimento da parcela não é válido ou é anterior à data da venda.", CorFundo.Laranja);
                    vencimentoTextBox.Focus();
                    return false;
                }
                vencimento = data;
            }

            Parcela.nume_modalidade = Convert.ToInt16(meioDePagamentoComboBox.SelectedValue);
            Parcela.valo_parcela = valor;
            Parcela.data_vencimento = vencimento;
            Parcela.codi_forma_pagamento = VendaAtual.codi_forma_pagamento;
            if (Parcela.codi_cliente == null) Parcela.codi_cliente = VendaAtual.codi_relacionamento_cliente;
            if (codigoInstituicaoFinanceira != 0) Parcela.codi_instituicao_financeira = codigoInstituicaoFinanceira;

            if (Parcela.nume_modalidade == 1)
            {
                // Venda em dinheiro: entrada no caixa diário aberto da venda (origem 4, venda); sem caixa
                // na venda, o aberto do ponto de acesso (o pendente é aberto aqui), como na Venda.
                var codigoCaixa = VendaAtual.codi_caixa_diario_controle ?? 0;
                if (codigoCaixa == 0)
                    using (var contextoCash = new Cash.CashEntidades(ConexaoStringCash))
                        codigoCaixa = Cash.Movimento.CaixaDiario.GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(contextoCash, 0, VendaAtual.data_venda ?? DateTime.Today);
                Parcela.cash_caixa_diario = new cash_caixa_diario
                {
                    codi_caixa_diario_controle = codigoCaixa,
                    data_movimento = DateTime.Today,
                    tipo_movimento = "E",
                    tipo_origem_movimento = 4,
                    valo_movimento = valor,
                    hist_movimento = "VENDA"
                };
            }
            else if (vencimento.HasValue)
            {
                // O que vence depois fica a receber do cliente da venda.
                Parcela.cash_conta_receber = new cash_conta_receber
                {
                    codi_empresa = VendaAtual.codi_empresa,
                    codi_relacionamento = Parcela.codi_cliente,
                    data_emissao = DateTime.Today,
                    data_vencimento = vencimento,
                    valo_documento = valor,
                    valo_liquido = valor,
                    valo_aberto = valor,
                    situ_conta = "A RECEBER",
                    codi_bandeira_cartao = codigoBandeiraCartao == 0 ? null : codigoBandeiraCartao
                };
            }

            if (!VendaAtual.ralritor_venda_base_parcela.Contains(Parcela))
                VendaAtual.ralritor_venda_base_parcela.Add(Parcela);
            try
            {
                Contexto.SaveChanges();
            }
            catch (Exception ex)
            {
                ExcecaoValrazo.mostrarMensagem("Falha na gravação da Parcela.", null, ex);
                gravarButton.Focus();
                return false;
            }

            Bloqueia();
            if (ParcelaGravada != null) ParcelaGravada(this, EventArgs.Empty);
            return true;
        }
    }
}
