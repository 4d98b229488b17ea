/*
 * Shows one recurring installment of a receivable as a row of text boxes and saves it through a
 * shared Entity Framework context. The constructor takes the entity, the context, the total the
 * installment is checked against and its display number, fills the fields and decides whether
 * value and due date can be edited. GravarParcela validates the typed value and due date, copies
 * every field into the entity, adds it to the context and saves. On success it locks the value and
 * due date and raises ParcelaGravada.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using StackPanel = System.Windows.Controls.StackPanel;

namespace Cash.Movimento.ContasReceber
{
    /// <summary>
    /// Interaction logic for ParcelaRecorrenteItem.xaml
    /// </summary>
    public partial class ParcelaRecorrenteItem : StackPanel
    {
        public event EventHandler ParcelaExcluida;
        public event EventHandler ParcelaGravada;

        /// <summary>
        /// Entity shown and edited by this row; GravarParcela writes the typed fields back into it
        /// before saving.
        /// </summary>
        public cash_conta_receber Parcela;
        /// <summary>
        /// Upper bound for this single installment's value in GravarParcela; the sum of all
        /// installments is not checked here.
        /// </summary>
        public decimal ValorTotalAtual;
        /// <summary>
        /// Context supplied by the caller; SaveChanges in GravarParcela commits every pending
        /// change tracked by it, not only this installment.
        /// </summary>
        private CashEntidades Contexto;

        public ParcelaRecorrenteItem(decimal valorTotalAtual, cash_conta_receber parcela, CashEntidades contexto, short numeroParcela)
        {
            ValorTotalAtual = valorTotalAtual;
            Parcela = parcela;
            this.Contexto = contexto;

            // Must run before the named controls below are used, since they are created here.
            InitializeComponent();

            // GotFocus and LostFocus are routed and bubble up from the inner text boxes, so the
            // whole row is highlighted while any of its fields has focus.
            this.GotFocus += (o, args) =>
            {
                Background = Brushes.Thistle;
            };
            this.LostFocus += (o, args) =>
            {
                Background = Brushes.Transparent;
            };

            // Pads the number to two digits, e.g. 3 becomes "03." and 12 stays "12.".
            numeroParcelaLabel.Content = numeroParcela.ToString().PadLeft(2, '0') + ".";
            valorParcelaTextBox.Text = String.Format("{0:n2}", Parcela.valo_documento.Value);
            vencimentoTextBox.Text = String.Format("{0:d}", Parcela.data_vencimento);
            numeroDocumentoTextBox.Text = this.Parcela.nume_documento;
            obseDocumentoTextBox.Text = this.Parcela.obse_documento;

            // Value and due date are editable only while the key is zero; otherwise they are
            // locked, just as GravarParcela locks them after a successful save.
            if (Parcela.codi_conta_receber == 0)
            {
                valorParcelaTextBox.defineEditavel(true);
                vencimentoTextBox.defineEditavel(true);
            }
            else
            {
                valorParcelaTextBox.defineEditavel(false);
                vencimentoTextBox.defineEditavel(false);
            }
        }

        // ReSharper disable once UnusedMember.Local
        private void ValorParcelaTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var pai = TreeHelper.TryFindParent<ParcelasRecorrentes>(this);
            if (pai == null)
                return;
        }

        // ReSharper disable once UnusedMember.Local
        private void valorParcelaTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal valorTexto = 0;
            // If parsing fails, valorTexto stays 0, so invalid text is redisplayed as 0.00; e.g.
            // 1234.5 is shown as 1,234.50 under a culture with comma grouping.
            Decimal.TryParse(valorParcelaTextBox.Text, out valorTexto);
            valorParcelaTextBox.Text = String.Format("{0:###,###,##0.00}", (valorTexto));
        }

        public bool GravarParcela()
        {
            decimal valor = 0;
            Decimal.TryParse(this.valorParcelaTextBox.Text, out valor);
            // Unparsable text also gives 0 here and is refused.
            if (valor <= 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", o Valor foi recusado.", CorFundo.Vermelha);
                valorParcelaTextBox.Focus();
                return false;
            }

            // E.g. with a total of 500, an installment of 600 is refused, while 500 is accepted.
            if (valor > this.ValorTotalAtual)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", o valor das Parcelas está maior que o Valor TOTAL", CorFundo.Amarela);
                valorParcelaTextBox.Focus();
                return false;
            }

            DateTime vencimento = new DateTime();
            if (!DateTime.TryParse(vencimentoTextBox.Text, out vencimento))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O vencimento da parcela não é válido.", CorFundo.Vermelha);
                vencimentoTextBox.Focus();
                return false;
            }

            // With a null data_emissao the lifted comparison is false, so any due date passes.
            if (vencimento < this.Parcela.data_emissao)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", o vencimento " + vencimento.ToShortDateString() + " foi RECUSADO  por ser anterior à Venda (" + ((DateTime)this.Parcela.data_emissao).ToShortDateString() + ") .");
                vencimentoTextBox.Focus();
                return false;
            }

            // A new installment starts fully open: document, open and net amounts all get the same
            // value.
            this.Parcela.valo_documento = this.Parcela.valo_aberto = this.Parcela.valo_liquido = valor;
            this.Parcela.situ_conta = "A RECEBER";
            this.Parcela.codi_empresa = EmpresaRegistrada.codi_empresa;
            this.Parcela.data_vencimento = vencimento;
            this.Parcela.obse_documento = obseDocumentoTextBox.Text;
            this.Parcela.nume_documento = numeroDocumentoTextBox.Text;
            // Added only after every check passes, so refused input never reaches the context.
            this.Contexto.cash_conta_receber.AddObject(this.Parcela);
            try
            {
                this.Contexto.SaveChanges();
            }
            catch (Exception erro)
            {
                ExcecaoValrazo.mostrarMensagem("Falha na gravação da Parcela.", null, erro, false);
                // Detaches the added entity so a later save on the same context does not retry it.
                Contexto.cash_conta_receber.DeleteObject(this.Parcela);
                return false;
            }

            this.valorParcelaTextBox.defineEditavel(false);
            this.vencimentoTextBox.defineEditavel(false);

            // Raised with a null sender and null arguments, after the fields are locked.
            ParcelaGravada(null, null);

            return true;
        }
    }
}
