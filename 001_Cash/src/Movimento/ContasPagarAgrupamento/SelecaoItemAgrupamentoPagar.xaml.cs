using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasPagarAgrupamento
{
    /// <summary>
    /// Interaction logic for SelecaoItemAgrupamentoPagar.xaml
    /// </summary>
    public partial class SelecaoItemAgrupamentoPagar
    {
        /// <summary>
        /// Grouping being edited; used only to reject a bill it already holds.
        /// </summary>
        public cash_conta_pagar_agrupamento AgrupamentoAtual;
        public cash_conta_pagar_agrupamento_item ItemAtual { get; set; }
        public CashEntidades Contexto;
        
        /// <summary>
        /// Responsável pelo evento de selecção com sucesso.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Construtor da classe SelecaoItemAgrupamentoPagar.
        /// Objetivo: Recebe o agrupamento atual e o contexto e prepara a tela para a seleção.
        /// </summary>
        public SelecaoItemAgrupamentoPagar(cash_conta_pagar_agrupamento agrupamentoAtual, CashEntidades contexto)
        {
            AgrupamentoAtual = agrupamentoAtual;
            Contexto = contexto;
            InitializeComponent();
            LimparTela();
        }

        /// <summary>
        /// Limpa a tela de seleção dos itens.
        /// </summary>
        public void LimparTela()
        {
            // A fresh item with code 0 is rebound, so the textbox and previously loaded amounts
            // are reset together.
            ItemAtual = new cash_conta_pagar_agrupamento_item { codi_conta_pagar = 0 };
            DataContext = ItemAtual;
            contaPagarTextBox.Focus();
        }

        #region :: Events

        /// <summary>
        /// Fecha a janela e retorna ao pai.
        /// </summary>
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Trata as teclas de atalho: Esc cancela e F9 confirma.
        /// </summary>
        private void SelecaoItemAgrupamentoPagar_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handled stops the key reaching the focused textbox.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 runs the full validation again, because LostKeyboardFocus may not have fired
                // yet.
                confirmarButton_OnClick(null, null);
            }

        }

        /// <summary>
        /// Inicia a janela centralizada horizontalmente na tela.
        /// </summary>
        private void SelecaoItemAgrupamentoPagar_OnLoaded(object sender, RoutedEventArgs e)
        {
            double screenWidth = SystemParameters.PrimaryScreenWidth;
            Left = (screenWidth / 2) - (Width / 2);
            Top = 50;
        }

        /// <summary>
        /// Localizar uma determinada conta a pagar e carregar seus dados na tela.
        /// </summary>
        private void contaPagarTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ValidarContaAPagar();
        }

        #endregion

        #region :: Methodos
        
        /// <summary>
        /// Valida a conta a pagar e define se é válido o mesmo
        /// </summary>
        private bool ValidarContaAPagar()
        {
            int codigocontaPagar = 0;
            // Text that does not parse leaves the code at 0, which is then looked up like any
            // other number.
            int.TryParse(contaPagarTextBox.Text, out codigocontaPagar);
            cash_conta_pagar contaPagar = Contexto.cash_conta_pagar.FirstOrDefault(p => p.codi_conta_pagar == codigocontaPagar);

            if (contaPagar == null)
            {
                // LimparTela runs before the message so the message is not cleared along with the
                // other labels.
                LimparTela(); nomeClienteLabel.Content = "Lançamento NÃO LOCALIZADO.";  contaPagarTextBox.Focus(); return false;
            }

            ItemAtual.codi_conta_pagar = contaPagar.codi_conta_pagar;
            ItemAtual.valo_aberto = contaPagar.valo_aberto ?? 0;
            // Payments made through a grouping are added back into the open amount, since joining
            // this grouping settles them again. Example: open 100 plus 30 paid by a grouping gives
            // 130.
            ItemAtual.valo_aberto += contaPagar.cash_conta_pagar_pagamento.Where(p=>p.codi_agrupamento.GetValueOrDefault() > 0).Sum(q => q.valo_pagamento ?? 0);
            // "J", "A" and "M" entries count as additions and "D" as deductions; any other type is
            // ignored.
            ItemAtual.valo_acrescimo = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "J" || p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "M").Sum(q => q.valo_dedu_acres ?? 0);
            ItemAtual.valo_deducao = contaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "D").Sum(q => q.valo_dedu_acres ?? 0);
            // Only payments with no grouping count as received, so each payment lands in either
            // open or received, never both.
            ItemAtual.valo_liquidado = contaPagar.cash_conta_pagar_pagamento.Where(p=> p.codi_agrupamento.GetValueOrDefault() == 0).Sum(q => q.valo_pagamento ?? 0);
            
            // Emission and due dates must have a value, or Value throws.
            dataEmissaoLabel.Content = contaPagar.data_emissao.Value.ToShortDateString();
            nomeClienteLabel.Content = contaPagar.geral_relacionamento.nome_razao_social;
            vencimentoLabel.Content = contaPagar.data_vencimento.Value.ToShortDateString();
            valorDocumentoLabel.Content = $"{contaPagar.valo_documento ?? 0:c2}";
            valorLiquidoLabel.Content = $"{contaPagar.valo_liquido ?? 0:c2}";
            valorRecebidoLabel.Content = $"{ItemAtual.valo_liquidado:c2}";
            valorAbertoLabel.Content = $"{ItemAtual.valo_aberto:c2}";

            //VALIDAÇÕES
            if (AgrupamentoAtual.cash_conta_pagar_agrupamento_item.Any(p => p.codi_conta_pagar == contaPagar.codi_conta_pagar))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Lançamento já está lançado nesse agrupamento.");
                LimparTela(); contaPagarTextBox.Focus(); return false;
            }

            // A bill tied to another grouping may not be moved into this one.
            if (!GerenciadorObjetos.EstaNuloOuZero(contaPagar.codi_agrupamento))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Lançamento já está lançado no AGRUPAMENTO nº " + contaPagar.codi_agrupamento);
                LimparTela(); contaPagarTextBox.Focus(); return false;
            }

            // The stored open amount is tested here, not the adjusted one, so a bill left at zero
            // only by payments from a grouping is still treated as fully paid.
            if (contaPagar.valo_aberto <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Lançamento já está TOTALMENTE RECEBIDO.");

                // Only the "SUP" login may override, and only by confirming the question.
                if (Login.UsuarioRegistrado.logi_usuario != "SUP" || MensagemAlerta.Pergunta(@"Posso incluir assim mesmo ? ") == BotaoSelecao.Nao)
                {
                    LimparTela(); contaPagarTextBox.Focus(); return false;
                }
            }


            // Links the bill to the item's grouping code, which stays 0 on a newly made item.
            contaPagar.codi_agrupamento = ItemAtual.codi_conta_pagar_agrupamento;
            return true;
        }

        #endregion

        /// <summary>
        /// Lança a Conta a pagar no Agrupamento.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Validation runs again on confirm and the window closes only if it passed;
            // SelecaoSucesso fires only on success, with null sender and arguments.
            if (!ValidarContaAPagar()) return;
            SelecaoSucesso?.Invoke(null, null);
            Close();
        }
    }
}
