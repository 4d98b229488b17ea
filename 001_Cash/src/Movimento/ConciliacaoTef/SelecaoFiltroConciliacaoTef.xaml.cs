using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Cash.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;

namespace Cash.Movimento.ConciliacaoTef
{
    /// <summary>
    /// The filter of the TEF receipts reconciliation: the card kind (0 all) and the period of the
    /// sale. The choice is static, so the list's captions show it.
    /// </summary>
    public partial class SelecaoFiltroConciliacaoTef : Window, IPesquisaComposta
    {
        public static short MeioDePagamentoAtual;
        public static DateTime DataInicialAtual = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        public static DateTime DataFinalAtual = DateTime.Today;

        private readonly CashEntidades Contexto;

        public SelecaoFiltroConciliacaoTef(CashEntidades contexto)
        {
            Contexto = contexto;
            InitializeComponent();
            var meios = new List<ItemCaixaCombinacao> { new ItemCaixaCombinacao { chaveNumerica = 0, texto = "TODOS" } };
            foreach (var meio in new short[] { (short)TipoMeioDePagamento.CARTAO_DEBITO_TEF, (short)TipoMeioDePagamento.CARTAO_CREDITO_TEF })
                meios.Add(new ItemCaixaCombinacao { chaveNumerica = meio, texto = (string)new ConversorMeioDePagamentoDescricao().Convert(meio, null, null, null) });
            meioPagamentoComboBox.ItemsSource = meios;
            meioPagamentoComboBox.SelectedValue = MeioDePagamentoAtual;
            dataInicialTextBox.Text = DataInicialAtual.ToString("dd/MM/yyyy");
            dataFinalTextBox.Text = DataFinalAtual.ToString("dd/MM/yyyy");
            Activated += (sender, args) => meioPagamentoComboBox.Focus();
        }

        /// <summary>The receipts of the chosen card kind whose sale lies in the period, the final day included.</summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return p =>
                {
                    var conciliacao = (cash_conciliacao_tef)p;
                    return (MeioDePagamentoAtual == 0 || conciliacao.tipo_meio_pagamento == MeioDePagamentoAtual) &&
                           conciliacao.data_lancamento >= DataInicialAtual && conciliacao.data_lancamento < DataFinalAtual.AddDays(1);
                };
            }
        }

        public event EventHandler SelecaoSucesso;

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime dataInicial, dataFinal;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal) || dataFinal < dataInicial)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o período informado é inválido.", CorFundo.Amarela, 0);
                dataInicialTextBox.Focus();
                return;
            }
            MeioDePagamentoAtual = meioPagamentoComboBox.SelectedValue == null ? (short)0 : Convert.ToInt16(meioPagamentoComboBox.SelectedValue);
            DataInicialAtual = dataInicial;
            DataFinalAtual = dataFinal;
            SelecaoSucesso?.Invoke(null, null);
            Hide();
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void SelecaoFiltroConciliacaoTef_PreviewKeyDown(object sender, KeyEventArgs e)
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
    }
}
