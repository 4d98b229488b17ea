using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Cash.Movimento.CaixaDiario
{
    /// <summary>
    /// The day a new daily cash session opens for, where each session is one day: it proposes the
    /// day after the account's last session (today when it has none) and refuses a day that
    /// already has a session.
    /// </summary>
    public partial class SelecaoDataCaixaDiario : Window
    {
        private readonly CashEntidades Contexto;
        private readonly short CodigoBancoCaixa;

        public DateTime DataCaixaDiario { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoDataCaixaDiario(CashEntidades contexto, short codigoBancoCaixa)
        {
            Contexto = contexto;
            CodigoBancoCaixa = codigoBancoCaixa;
            InitializeComponent();
            var ultimoDia = contexto.cash_caixa_diario_controle
                .Where(p => p.codi_banco_caixa == codigoBancoCaixa && p.data_movimento != null)
                .Max(p => p.data_movimento);
            dataCaixaDiarioTextBox.Text = (ultimoDia.HasValue ? ultimoDia.Value.Date.AddDays(1) : DateTime.Today).ToString("dd/MM/yyyy");
            Loaded += (sender, args) => dataCaixaDiarioTextBox.Focus();
        }

        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            DateTime data;
            if (!DateTime.TryParse(dataCaixaDiarioTextBox.Text, out data))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a data informada não é válida.", CorFundo.Vermelho);
                dataCaixaDiarioTextBox.Focus();
                return;
            }
            var dia = data.Date;
            var proximoDia = dia.AddDays(1);
            if (Contexto.cash_caixa_diario_controle.Any(p => p.codi_banco_caixa == CodigoBancoCaixa && p.data_movimento >= dia && p.data_movimento < proximoDia))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", já existe Caixa Diário no dia " + dia.ToShortDateString() + ".", CorFundo.Vermelho);
                dataCaixaDiarioTextBox.Focus();
                return;
            }
            DataCaixaDiario = dia;
            SelecaoSucesso?.Invoke(this, EventArgs.Empty);
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoDataCaixaDiario_OnPreviewKeyDown(object sender, KeyEventArgs e)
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
