/*
 * Runs a report window for card sales. The user picks a report (the list holds one card-sales
 * entry), a date range and a card brand. Generating a report queries fiscal_venda_cartao, copies
 * the matching rows into VendaCartaoItem objects and passes them to the report as its data source.
 * It then sets a parameter that describes the filter and hands the report to Report. Generation
 * starts from the button or F9. Escape and the exit button only hide the window, so its controls
 * keep their values between uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Key = System.Windows.Input.Key;

namespace Ralritor.Movimento.SpedFiscal.VendasCartaoDebitoCredito.Relatorios{
    public partial class RelatorioWindow{
        public List<RelatorioBase> Relatorios { get; set; }
        public RelatorioWindow(){
            InitializeComponent();
            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Venda por Cartão", "Lista o total de venda por Operadora Cartão.", new RelatorioVendaCartao(), false));

            // The default period runs from the first day of the current month to today. On the
            // 17th, for example, it covers days 1 to 17.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            var listaItens = new BandeirasCartaoItem().ListaItens;
            // Puts "TODAS" at the top of the brand list, and it is the item selected by default
            // below.
            listaItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            operadoraComboBox.ItemsSource = listaItens;
            operadoraComboBox.SelectedIndex = 0;
            dataInicialTextBox.Focus();
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            // Focus is set here last, so the list box, not the start date box, has focus when the
            // window opens.
            selecaoRelatorioListBox.Focus();
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e){
            naoFiltrosLabel.Visibility = Visibility.Collapsed;
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e){
            // The loading image is hidden again in finally, so every early return below also
            // clears it.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {
            var relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRelatorio = relatorio?.ClasseRelatorio;
            
            

            // The value is null when nothing is selected or the selected item is not a
            // RelatorioBase.
            if (classeRelatorio == null){
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario+", nenhum relatório válido foi selecionado.", CorFundo.VERMELHO);
                return;
            }
            relatorio.Parametros.Clear();
            
            // When no item is selected, the brand becomes 0. The query below treats 0 as "all
            // brands".
            var operadoraCartaoSelecionado = operadoraComboBox.SelectedIndex < 0 ? 0 : int.Parse(operadoraComboBox.SelectedValue.ToString());
            
            if (!DateTime.TryParse(dataInicialTextBox.Text, out var dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out var dataFinal)){
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Periodo é inválido", CorFundo.VERMELHO);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are accepted, which gives a one-day report.
            if (dataInicial > dataFinal){
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.VERMELHO);
                dataInicialTextBox.Focus();
                return;
            }

            var entidades = new RalritorEntidades(Login.ConexaoStringRalritor);
            
            if (classeRelatorio is RelatorioVendaCartao){
                var listaVendasCartao = new List<VendaCartaoItem>();

                // Both date bounds are inclusive. When the brand is 0, the brand condition is
                // skipped. ToList loads all matching rows before the loop starts.
                foreach (var item in entidades.fiscal_venda_cartao.Where(p=> p.data_movimento >= dataInicial && p.data_movimento <= dataFinal && (p.codi_bandeira_cartao == operadoraCartaoSelecionado || operadoraCartaoSelecionado == 0)).ToList()){
                    var vendaCartao = new VendaCartaoItem();
                    vendaCartao.codigoVendaCartao = item.codi_venda_cartao;
                    vendaCartao.dataMovimento = item.data_movimento.Value;
                    vendaCartao.nomeBandeiraCartao = item.cash_bandeira_cartao.nome_bandeira_cartao;
                    vendaCartao.vendaCartaoCredito = item.venda_credito.Value;
                    vendaCartao.vendaCartaoDebito = item.venda_debito.Value;
                    vendaCartao.valorTotal = item.valo_total.Value;

                    listaVendasCartao.Add(vendaCartao);
                }
                
                // When the period has no rows, the user gets a message and no report is opened.
                if (!listaVendasCartao.Any()){
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.VERMELHO);
                    return;
                }
                
                classeRelatorio.SetDataSource(listaVendasCartao);
            }

            relatorio.Parametros.Clear();
            // With a start of 01/03, an end of 17/03 and brand X selected, the text becomes
            // "Periodo: 01/03 a 17/03", a line break, then "Operadora:   -  X".
            var filtro = $"Periodo: {dataInicial.ToShortDateString()}";
            filtro += dataInicial == dataFinal ? "" : $" a {dataFinal.ToShortDateString()}\n";
            filtro +="Operadora: "+(operadoraCartaoSelecionado == 0 ? "TODAS" : "  -  "+operadoraComboBox.Text);
            
            relatorio.DefineParametro("filtroRelatorio", filtro);
            // The configured report is handed to Report, and the new instance is not kept.
            new Report(relatorio);
            }
            finally
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Escape hides the window. F9 runs the same code as the generate button, with null sender
        /// and event arguments.
        /// </summary>
        private  void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e){
            if (e.Key == Key.Escape){
                Hide();
                e.Handled = true;
            }
            if (e.Key != Key.F9) return;
            gerarRelatorioButton_Click(null, null);
            e.Handled = true;
        }

        private void sairButton_Click(object sender, RoutedEventArgs e){
            Hide();
        }

         /// <summary>
         /// Enter is swallowed and replaced with a simulated Tab key press, which moves focus on
         /// from the list.
         /// </summary>
         private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e){
            if (e.Key != Key.Enter) return;
            e.Handled = true;
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
         }
    }

    /// <summary>
    /// One row of the report's data source, filled from one fiscal_venda_cartao record.
    /// </summary>
    public class VendaCartaoItem{
        public int codigoVendaCartao       { get; set; }
        public DateTime dataMovimento      { get; set; }
        public short codiBandeiraCartao    { get; set; }
        public string nomeBandeiraCartao   { get; set; }
        public decimal vendaCartaoCredito  { get; set; }
        public decimal vendaCartaoDebito   { get; set; }
        public decimal valorTotal          { get; set; }
    }
}
