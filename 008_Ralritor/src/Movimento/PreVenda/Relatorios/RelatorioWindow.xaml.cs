using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.PreVenda.Relatorios
{
    /// <summary>
    /// Reports of the pre-sale selected in the list (ListaPreVendas): its espelho and its delivery order.
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        private readonly ralritor_prevenda preVendaSelecionada;

        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow(object preVendaSelecionada)
        {
            InitializeComponent();
            this.preVendaSelecionada = preVendaSelecionada as ralritor_prevenda;
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Espelho de Pré-Venda", "Espelho da pré-venda selecionada", new EspelhoPreVenda(), true),
                new RelatorioBase("Ordem de Entrega de Pré-Venda", "Ordem de entrega da pré-venda selecionada", new OrdemDeEntregaPreVenda(), true)
            };
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();
        }

        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            var relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            if (relatorio == null) return;
            if (preVendaSelecionada == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione uma Pré-Venda na lista.", CorFundo.Amarelo);
                return;
            }

            var dados = new List<TicketPreVenda> { new TicketPreVenda(preVendaSelecionada) };
            relatorio.Parametros.Clear();
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(dados);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(dados[0].EspelhoPreVendaItemLista);
            if (relatorio.ClasseRelatorio is EspelhoPreVenda)
            {
                var descUnidade = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
                relatorio.DefineParametro("totalItens", preVendaSelecionada.ralritor_prevenda_item.Count.ToString());
                relatorio.DefineParametro("totalUnidades", preVendaSelecionada.ralritor_prevenda_item.Sum(p => p.qtde_produto ?? 0).FormataDecimais(9, 9));
                relatorio.DefineParametro("descUnidade", string.IsNullOrEmpty(descUnidade) ? "Unidades" : descUnidade);
                relatorio.DefineParametro("UtilizaReferencia", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S");
                relatorio.DefineParametro("OcultaMarcaFabricante", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_OCULTA_MARCA_FABRICANTE_NO_ESPELHO_DE_VENDA_E_PREVENDA_SN) == "S");
            }
            relatorio.DefineParametro("msgRodape", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));
            new Report(relatorio, true, false);
        }

        private void selecaoRelatorioListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            gerarRelatorioButton_Click(null, null);
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape) { e.Handled = true; Close(); }
            if (e.Key == Key.F9) { e.Handled = true; gerarRelatorioButton_Click(null, null); }
        }
    }
}
