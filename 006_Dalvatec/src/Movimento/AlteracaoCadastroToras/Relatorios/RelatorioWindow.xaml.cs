/*
 * A WPF window gathers filters for a log registration report, validates them, queries the log
 * records and sends the matching rows with a title text to a report viewer. The filters are a date
 * range, yard, extraction area, species, status, origin, write-off type and yard confirmation. The
 * constructor fills every combo box through the clear-filters handler, then restores the last
 * selections from the static values on SelecaoFiltroAlteracaoCadastroToras. Choosing a report
 * shows or hides filter panels and can force a status value. The generate handler, run by its
 * button or by F9, checks the filters in a fixed order and builds a flat, sorted list of
 * ItemEstoqueTora rows. It clears and refills the chosen RelatorioBase's parameters on every run.
 */
using System;
using System.Windows;
using Titanium;
using Titanium.Controles;
using System.Collections.Generic;
using MouseKeyboardLibrary;
using System.Linq;
using System.Windows.Input;
using System.Windows.Controls;
using Dalvatec.Utilitarios;

namespace Dalvatec.Movimento.AlteracaoCadastroToras.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        /// <summary>
        /// Bound to the report list box, so a position in this list is the SelectedIndex that the
        /// visibility switch, the validation and the title code test against.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();

            // The list gets one entry here, so it sits at index 0 and selects the fully visible
            // filter layout in the switch below.
            Relatorios.Add(new RelatorioBase("Alteração no Cadastro  de Toras", "Lista as torasalteradas por nº de PLAQUETA c/ as respectivas medidas", new RelatorioAlteracaoCadastroToras(),false));

            // Called with null arguments to fill every combo box before the stored selections are
            // applied; setting SelectedValue on a combo with no ItemsSource selects nothing. A
            // stored value that matches no item leaves SelectedIndex at -1, which the generate
            // handler then rejects with an alert.
            this.limpaFiltrosButton_Click(null, null);

            dataInicialTextBox.Text = SelecaoFiltroAlteracaoCadastroToras.DataInicialAtual.ToShortDateString();

            dataFinalTextBox.Text = SelecaoFiltroAlteracaoCadastroToras.DataFinalAtual.ToShortDateString();

            matoSelecaoComboBox.SelectedValue = SelecaoFiltroAlteracaoCadastroToras.MatoAtual;

            patioEstoqueSelecaoComboBox.SelectedValue = SelecaoFiltroAlteracaoCadastroToras.PatioAtual;

            especieSelecaoComboBox.SelectedValue = SelecaoFiltroAlteracaoCadastroToras.EspecieAtual;

            tipoBaixaToraSelecaoComboBox.SelectedValue = SelecaoFiltroAlteracaoCadastroToras.TipoBaixaAtual;

            origemToraSelecaoComboBox.SelectedValue = SelecaoFiltroAlteracaoCadastroToras.OrigemAtual;

            statusToraSelecaoComboBox.SelectedValue = SelecaoFiltroAlteracaoCadastroToras.StatusAtual;

            // Confirmation is not restored from stored state; it always starts at the first item,
            // "TODAS".
            confirmacaoPatioComboBox.SelectedIndex = 0;

            selecaoRelatorioListBox.ItemsSource = Relatorios;

            // Setting the index raises SelectionChanged, so the panel visibility for report 0 is
            // applied before the window first shows.
            selecaoRelatorioListBox.SelectedIndex = 0;
        }
       
        /// <summary>
        /// Uses Hidden rather than Collapsed, so hidden panels keep their layout space. A hidden
        /// combo box still holds a value that the query reads, which is why cases 1 and 2 force the
        /// status value ("P" or "M") instead of leaving whatever the user last picked.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    {
                        naoFiltrosLabel.Visibility = Visibility.Visible;

                        tipoBaixaStackPanel.Visibility = Visibility.Visible;

                        statusToraStackPanel.Visibility = Visibility.Visible;

                        confirmacaoPatioStackPanel.Visibility = Visibility.Visible;

                        patioStackPanel.Visibility = Visibility.Visible;

                        origemStackPanel.Visibility = Visibility.Visible;

                        break;
                    }
                case 1:
                    {
                        naoFiltrosLabel.Visibility = Visibility.Visible;

                        tipoBaixaStackPanel.Visibility = Visibility.Hidden;

                        statusToraStackPanel.Visibility = Visibility.Hidden;
                        
                        confirmacaoPatioStackPanel.Visibility = Visibility.Hidden;

                        origemStackPanel.Visibility = Visibility.Visible;
                        
                        patioStackPanel.Visibility = Visibility.Visible;

                        statusToraSelecaoComboBox.SelectedValue = "P";

                        break;
                    }
                case 2:
                    {
                        naoFiltrosLabel.Visibility = Visibility.Visible;

                        tipoBaixaStackPanel.Visibility = Visibility.Hidden;

                        statusToraStackPanel.Visibility = Visibility.Hidden;
                       
                        confirmacaoPatioStackPanel.Visibility = Visibility.Hidden;
                        
                        patioStackPanel.Visibility = Visibility.Hidden;
                        
                        origemStackPanel.Visibility = Visibility.Hidden;

                        statusToraSelecaoComboBox.SelectedValue = "M";
                        break;
                    }
            }
        }

        /// <summary>
        /// PreviewKeyDown tunnels, so the window sees these keys before any focused child control
        /// does. Escape hides rather than closes, so the same instance can be shown again with its
        /// filters intact. F9 passes null arguments, which the generate handler never reads.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Return on the report list is swallowed and replaced by a simulated Tab press, so Enter
        /// moves focus to the next control instead of reaching the list box.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;

                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

       
        /// <summary>
        /// Runs the checks as one else-if chain, so at most one alert appears per click and focus
        /// goes to the first control that fails. The query and report run only when every check
        /// passes. Public, so code outside this class can start generation too.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            if (selecaoRelatorioListBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.",CorFundo.Laranja);
                return;
            }
            
            // The list holds only RelatorioBase items and the index check above rules out no
            // selection, so the cast yields an item here.
            var relat = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            var reportClass = relat.ClasseRelatorio;

            short codigoPatio = 0, codigoMato = 0, codigoEspecie = 0;

            DateTime dataInicial, dataFinal;

            if (matoSelecaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Mato/Extração recusado !");

                matoSelecaoComboBox.Focus();

            }
            else if (especieSelecaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Espécie  Recusada !");

                especieSelecaoComboBox.Focus();

            }
            else if (patioEstoqueSelecaoComboBox.SelectedIndex < 0)
            {

                MensagemAlerta.Exibe("Opa. Pátio/Estoque recusado !");

                patioEstoqueSelecaoComboBox.Focus();

            }
            else if (origemToraSelecaoComboBox.SelectedIndex < 0)
            {

                MensagemAlerta.Exibe("Opa. Origem da Tora recusado !");

                origemToraSelecaoComboBox.Focus();

            }
            else if (tipoBaixaToraSelecaoComboBox.SelectedIndex < 0)
            {

                MensagemAlerta.Exibe("Opa. Tipo de Baixa recusado !");

                tipoBaixaToraSelecaoComboBox.Focus();

            }
            else if (statusToraSelecaoComboBox.SelectedIndex < 0)
            {

                MensagemAlerta.Exibe("Opa. Status da Tora recusado !");

                statusToraSelecaoComboBox.Focus();
            }
            else if (confirmacaoPatioComboBox.SelectedIndex < 0)
            {

                MensagemAlerta.Exibe("Opa. Opção de Confirmação no Pátio recusada !");

                confirmacaoPatioComboBox.Focus();
            }

            else if ((selecaoRelatorioListBox.SelectedIndex == 1) && (statusToraSelecaoComboBox.SelectedIndex ==4 || statusToraSelecaoComboBox.SelectedIndex == 0))
            {
                MensagemAlerta.Exibe("Opa. Status da Tora recusado !");

                statusToraSelecaoComboBox.Focus();
            }

            else if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe("Período inválido");

                dataInicialTextBox.Focus();
            }
            else if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final");

                dataInicialTextBox.Focus();
            }

            else
            {
                // The loading image is hidden again on the empty-result path below or when the
                // window is next activated.
                carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

                relat.Parametros.Clear();

                var context = new DalvatecEntidades(Login.ConexaoStringDalvatec);

                string statusTora;
                
                string confirmacaoPatio;

                string origemTora;
                string tipoBaixa;

                // The unboxing casts need the selected values of these combo boxes to be boxed
                // shorts, and of the four below to be strings. In the string combos "T" is the
                // "TODAS" key and disables that filter in the query.
                codigoPatio = (short)patioEstoqueSelecaoComboBox.SelectedValue;
                codigoMato = (short)matoSelecaoComboBox.SelectedValue;
                codigoEspecie = (short)especieSelecaoComboBox.SelectedValue;

                statusTora = (string)statusToraSelecaoComboBox.SelectedValue;
                confirmacaoPatio = (string)confirmacaoPatioComboBox.SelectedValue;
                origemTora = (string)origemToraSelecaoComboBox.SelectedValue;
                tipoBaixa =  (string)tipoBaixaToraSelecaoComboBox.SelectedValue;

                List<ItemEstoqueTora> listaNaoAgrupadaToras = new List<ItemEstoqueTora>();

                string nomePeriodo;

                // Only this report class gets a query. For any other class the list stays empty,
                // and generation ends at the "nothing to print" alert.
                if (reportClass is RelatorioAlteracaoCadastroToras)
                {
                    // Each (value == 0 || ...) or (value == "T" || ...) term turns a filter off
                    // when "all" is chosen. For confirmation, "C" keeps rows with a positive
                    // confirmation code, while "N" keeps rows whose code is 0 or null. For
                    // example, with "N", a log with a null code passes and one with code 7 is
                    // dropped.
                    var x = from p in context.dalvatec_cadastro_tora
                        where p.data_cadastro_tora >= dataInicial &&
                              p.data_cadastro_tora <= dataFinal &&
                              (codigoPatio == 0 || p.codi_patio_estoque_tora == codigoPatio) &&
                              (codigoMato == 0 || p.codi_mato_extracao == codigoMato) &&
                              (codigoEspecie == 0 || p.codi_especie_madeira == codigoEspecie) &&
                              (statusTora == "T" || p.stat_tora == statusTora) &&
                              (origemTora == "T"  || p.tipo_origem_tora == origemTora) && 
                              (tipoBaixa == "T" || p.tipo_baixa_tora == tipoBaixa) &&
                        
                              ((confirmacaoPatio == "T")||
                               ((confirmacaoPatio == "C") && (p.codi_confirmacao_tora_patio.Value > 0))|| ((confirmacaoPatio == "N") && ((p.codi_confirmacao_tora_patio == 0) ||  (p.codi_confirmacao_tora_patio == null))))
                        
                        select p;

                    // ToList runs the query once. The navigation properties read in the loop are
                    // then accessed on the loaded entities row by row.
                    foreach (var toraAtual in x.ToList())
                    {
                        ItemEstoqueTora item = new ItemEstoqueTora();

                        item.numeroTora = toraAtual.nume_tora.GetValueOrDefault();

                        if (toraAtual.dalvatec_especie_madeira != null)
                            item.nomeEspecieMadeira = toraAtual.dalvatec_especie_madeira.nome_especie_madeira;

                        // A null registration date can't satisfy the >= and <= range test in the
                        // query, so every row here has a value to read.
                        item.dataCadastroTora = toraAtual.data_cadastro_tora.Value;

                      

                        if (toraAtual.data_baixa_tora.HasValue)
                            item.dataBaixaTora = toraAtual.data_baixa_tora.Value;

                        // o mato
                        if (toraAtual.dalvatec_mato_extracao == null)
                        {
                            // A log with no extraction area first gets a "not found" label. If its
                            // entry record has a related party, the label becomes "COMPRA " plus
                            // that party's name. This costs one extra lookup per such log.
                            item.nomeMatoExtracao = "?? NÃO LOCALIZADO";

                            var entrada = context.dalvatec_entrada_tora.FirstOrDefault(p => p.codi_entrada_tora == toraAtual.codi_entrada_tora);

                            if (entrada != null)
                            {
                                if (entrada.geral_relacionamento != null)
                                    item.nomeMatoExtracao = "COMPRA " + entrada.geral_relacionamento.nome_razao_social;
                            }
                        }

                        else
                            item.nomeMatoExtracao = toraAtual.dalvatec_mato_extracao.nome_mato_extracao;

                        // The placeholder stays for any status other than B, N or M, and for
                        // status P when the log has no linked yard. Otherwise it is replaced by
                        // the fixed label or the yard name.
                        item.nomeLocalizacaoTora = " ?? TORAS NÃO LOCALIZADAS";

                        if (toraAtual.stat_tora == "B")
                            item.nomeLocalizacaoTora = " TORAS BAIXADAS";

                        if (toraAtual.stat_tora == "N")
                            item.nomeLocalizacaoTora = " TORAS EM TRÂNSITO";

                        if (toraAtual.stat_tora == "M")
                            item.nomeLocalizacaoTora = " TORAS NO MATO";

                        if (toraAtual.stat_tora == "P" && toraAtual.dalvatec_patio_estoque_tora != null)
                            item.nomeLocalizacaoTora = toraAtual.dalvatec_patio_estoque_tora.nome_patio_estoque_tora;

                        item.comprimentoTora = toraAtual.comp_tora_metro.GetValueOrDefault();

                        item.alturaTora = toraAtual.altu_tora_metro.GetValueOrDefault();

                        item.larguraTora = toraAtual.larg_tora_metro.GetValueOrDefault();

                        item.metroCubicoAritmetico = toraAtual.metr_cubico_aritmetico;

                        item.metroCubicoGeometrico = toraAtual.metr_cubico_geometrico;

                        item.raioTora = toraAtual.raio_tora_metro.GetValueOrDefault();

                        // Every row counts as one log, so the report can total logs by summing
                        // this field.
                        item.quantidadeToras = 1;

                        listaNaoAgrupadaToras.Add(item);
                    }

                    // The sort key is species name and number joined as text, so ordering is
                    // alphabetical, not numeric. For example, "IPE10" comes before "IPE9". A null
                    // species name joins as an empty string, so those rows sort by number text
                    // alone.
                    listaNaoAgrupadaToras = new List<ItemEstoqueTora>(from p in listaNaoAgrupadaToras
                                                                      orderby p.nomeEspecieMadeira + p.numeroTora.ToString()
                                                                      select p);
                }

                // On an empty result the spinner is hidden before the alert, since this path
                // returns without reaching the report.
                if (!listaNaoAgrupadaToras.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;

                    MensagemAlerta.Exibe("Sem Lançamentos para imprimir.",CorFundo.Laranja);

                    return;
                }

                reportClass.SetDataSource(listaNaoAgrupadaToras);

                //standard ,  para todos
                relat.Parametros.Clear();

                // The period shows only the start date when both dates are equal, and "start a
                // end" otherwise; the format follows the current culture's short date.
                nomePeriodo = "Período:" + dataInicial.ToShortDateString();

                nomePeriodo += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();

                // The yard is added only for report classes other than
                // RelatorioAlteracaoCadastroToras, so the title of this window's only listed
                // report never names it.
                if (!(reportClass is RelatorioAlteracaoCadastroToras))
                    nomePeriodo += " Pátio:" + patioEstoqueSelecaoComboBox.Text;

                nomePeriodo += "\n Espécie:" + especieSelecaoComboBox.Text;

                if (selecaoRelatorioListBox.SelectedIndex == 0)
                    nomePeriodo += " Status das Toras:" + statusToraSelecaoComboBox.Text;

                if (matoSelecaoComboBox.SelectedIndex + selecaoRelatorioListBox.SelectedIndex>0)
                    nomePeriodo += " Mato:" + matoSelecaoComboBox.Text;

                // One line break is added when an origin or a write-off type filter is set, before
                // either label is appended.
                if (origemToraSelecaoComboBox.SelectedIndex>0 || tipoBaixaToraSelecaoComboBox.SelectedIndex > 0)
                    nomePeriodo += "\n";

                if (origemToraSelecaoComboBox.SelectedIndex > 0)
                    nomePeriodo += " Origem das Toras:" + origemToraSelecaoComboBox.Text;

                // The write-off type appears only for report 0, matching the panel that only case
                // 0 of the switch shows.
                if ((tipoBaixaToraSelecaoComboBox.SelectedIndex > 0) && selecaoRelatorioListBox.SelectedIndex == 0)
                    nomePeriodo += " Tipo de Baixa:" + tipoBaixaToraSelecaoComboBox.Text;

                // Adds a line only when confirmation is narrowed, with "C" giving the confirmed
                // wording and "N" the unconfirmed one.
                if (reportClass is RelatorioAlteracaoCadastroToras && confirmacaoPatio != "T")
                    nomePeriodo += "\n Toras " + (confirmacaoPatio == "C" ? "CONFIRMADAS NO PÁTIO" : "NÃO CONFIRMADAS NO PÁTIO");

                relat.DefineParametro("tituloFiltroRelatorio", nomePeriodo);

                // The start parameter is the day before the chosen start date, as short-date text.
                // The end parameter passes the typed text as it stands, without reformatting the
                // parsed date.
                relat.DefineParametro("dataEstoqueInicial", dataInicial.AddDays(-1).ToShortDateString());
                relat.DefineParametro("dataEstoqueFinal", dataFinalTextBox.Text);

                relat.FonteDeDadosLocal = true;

                new Report(relat, true, false,"",false,"",1);
            
            }
        }

        /// <summary>
        /// Rebuilds every combo box and resets its selection. For yard, extraction area and species
        /// it keeps only the items that at least one log references, using one Any query per item.
        /// It then puts an "all" item with key 0 on top and selects it. The constructor runs this
        /// before restoring stored selections.
        /// </summary>
        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            //atualizando o PATIO
            DalvatecEntidades context = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            var listaPatios = new PatioEstoqueToraItem().ListaItens;

            var patioComSaldo = new List<ItemCaixaCombinacao>();

            // Each Any call sends its own existence query, so the number of queries grows with the
            // number of yards.
            foreach (var item in listaPatios)
            {
                //busca estoque de patio

                var x = context.dalvatec_cadastro_tora.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica);

                if (x)
                    patioComSaldo.Add(item);
            }

            // The "all" item goes in after filtering, so it is offered even when no log references
            // any yard.
            patioComSaldo.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            patioEstoqueSelecaoComboBox.ItemsSource = patioComSaldo;

            patioEstoqueSelecaoComboBox.SelectedIndex = 0;

            //Mato-Extração

            var listaMato = new MatoExtracaoItem().ListaItens;

            var matoComSaldo = new List<ItemCaixaCombinacao>();

            foreach (var item in listaMato)
            {
                var x = context.dalvatec_cadastro_tora.Any(p => p.codi_mato_extracao == item.chaveNumerica);

                if (x)
                    matoComSaldo.Add(item);
            }

            matoComSaldo.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            
            matoSelecaoComboBox.ItemsSource = matoComSaldo;

            matoSelecaoComboBox.SelectedIndex = 0;

            //especie

            var listaEspecies = new EspecieMadeiraItem().ListaItens;

            var especieComSaldo = new List<ItemCaixaCombinacao>();

            foreach (var item in listaEspecies)
            {
                var x = context.dalvatec_cadastro_tora.Any(p => p.codi_especie_madeira == item.chaveNumerica);

                if (x)
                    especieComSaldo.Add(item);
            }

            especieComSaldo.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));

            especieSelecaoComboBox.ItemsSource = especieComSaldo;

            especieSelecaoComboBox.SelectedIndex = 0;

            //STATUS
            var listaStatusToras = new StatusToraItem().ListaItens;

            // "TODAS" is inserted into the list returned by ListaItens, putting it at position 0.
            // This is the position that the report 1 check refuses.
            listaStatusToras.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));

            statusToraSelecaoComboBox.ItemsSource = listaStatusToras;

            // Position 3 is the third entry of the StatusToraItem list, counted after the inserted
            // "TODAS". Choosing report 1 or 2 overwrites this through the status value the switch
            // sets.
            statusToraSelecaoComboBox.SelectedIndex = 3;

            // The yard-confirmation options are built here with the keys "T", "C" and "N" that the
            // query and the title code test for.
            var listaStatusConfirmacaoToras = new List<ItemCaixaCombinacao>();

            listaStatusConfirmacaoToras.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
            listaStatusConfirmacaoToras.Insert(1, new ItemCaixaCombinacao("C", 0, "CONFIRMADAS"));
            listaStatusConfirmacaoToras.Insert(2, new ItemCaixaCombinacao("N", 0, "NÃO CONFIRMADAS"));

            confirmacaoPatioComboBox.ItemsSource = listaStatusConfirmacaoToras;

            confirmacaoPatioComboBox.SelectedIndex = 0;

            //ORIGEM

            var listaOrigemToras = new OrigemToraItem().ListaItens;

            listaOrigemToras.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));

            origemToraSelecaoComboBox.ItemsSource = listaOrigemToras;

            origemToraSelecaoComboBox.SelectedIndex = 0;

            //TIPOS DE BAIXAS

            var listaBaixatoras = new TipoBaixaToraItem().ListaItens;

            listaBaixatoras.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));

            tipoBaixaToraSelecaoComboBox.ItemsSource = listaBaixatoras;

            tipoBaixaToraSelecaoComboBox.SelectedIndex = 0;
        
        }

       
        /// <summary>
        /// Runs each time the window regains activation, so focus returns to the start date and any
        /// spinner left visible by a finished generation is cleared.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();

            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }
    }
}
