/*
 * A WPF window that lets the user pick one of two document-and-inspection reports, narrow it by
 * vehicle/machine and document type, and pass the result to a Crystal Reports viewer. Construction
 * fills the filter combos through limpaFiltrosButton_Click and restores the last filter values
 * kept in SelecaoFiltroDocumentoVistoria. The selected list index is the key shared by every step:
 * it decides which date panel is visible and which query and caption gerarRelatorioButton_Click
 * builds. Generation, from the button or F9, validates the dates, queries
 * frota_movimentacao_documento, maps each row to an ItemDocumentoVistoria and binds the list to
 * the selected report's class.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Botao = System.Windows.Forms.Keys;
using Frota.Utilitarios;
using Titanium;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.DocumentoVistoria.DocumentoVistoria.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        //********************************* <Propriedades> ********************************************************
        public List<RelatorioBase> Relatorios { get; set; }
        //********************************* </Propriedades> *******************************************************

        public RelatorioWindow()
        {
            InitializeComponent();
            
            // The order of the two Add calls fixes the indexes that the selection and generation
            // handlers switch on, so adding or reordering entries means updating those switches.
            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Documentação e Vistoria por data da Ocorrência", "Lista as Documentações e Vistorias por data da Ocorrência.", new Frota.Movimento.DocumentoVistoria.Relatorios.RelatorioDocumentoVistoria(), false));
            Relatorios.Add(new RelatorioBase("Documentação e Vistoria por data de Vencimento", "Lista as Documentações e Vistorias por data de Vencimento", new Frota.Movimento.DocumentoVistoria.Relatorios.RelatorioDocumentoVistoria(), false));

            // The combos must hold their items before the stored selections are applied below;
            // otherwise the SelectedValue assignments find no matching item and leave the combos
            // empty.
            limpaFiltrosButton_Click(null, null);
            veiculoMaquinaComboBox.SelectedValue = SelecaoFiltroDocumentoVistoria.VeiculoMaquinaAtual;
            dataVencimentoInicialTextBox.Text = SelecaoFiltroDocumentoVistoria.DataVencimentoInicialAtual.ToShortDateString();
            dataVencimentoFinalTextBox.Text = SelecaoFiltroDocumentoVistoria.DataVencimentoFinalAtual.ToShortDateString();
            documentoVistoriaComboBox.SelectedValue = SelecaoFiltroDocumentoVistoria.DocumentoVistoriaAtual;
            
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Setting the index after ItemsSource raises SelectionChanged, which shows the
            // occurrence-date panel and fills its period boxes for the first report.
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            naoFiltrosLabel.Visibility = Visibility.Collapsed;
            // Cases follow the order of the entries added in the constructor; any other index
            // leaves both panels as they were.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    periodoStackPanel.Visibility = Visibility.Visible;
                    dataVencimentoStackPanel.Visibility = Visibility.Collapsed;

                    // Refills the period boxes from the stored occurrence period each time the
                    // user switches reports.
                    dataInicialTextBox.Text = SelecaoFiltroDocumentoVistoria.DataInicialAtual.ToShortDateString();
                    dataFinalTextBox.Text = SelecaoFiltroDocumentoVistoria.DataFinalAtual.ToShortDateString();
                    break;
                case 1:
                    periodoStackPanel.Visibility = Visibility.Collapsed;
                    dataVencimentoStackPanel.Visibility = Visibility.Visible;

                    dataInicialTextBox.Text = SelecaoFiltroDocumentoVistoria.DataInicialAtual.ToShortDateString();
                    dataFinalTextBox.Text = SelecaoFiltroDocumentoVistoria.DataFinalAtual.ToShortDateString();
                    break;
            }
        }

        public void gerarRelatorioButton_Click (object sender, RoutedEventArgs e)
        {
            // The loading indicator is shown first and collapsed only on the no-report path below;
            // RelatorioWindow_Activated hides it again whenever the window is activated.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            RelatorioBase relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            ReportClass classeRelatorio = relatorio?.ClasseRelatorio;

            // Guards against no selection and against a selected entry with no report class.
            if ( classeRelatorio == null )
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Amarelo);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                return;
            }
            

            relatorio.Parametros.Clear();

            // An index below 0 (nothing selected) becomes 0, which both queries treat as "no
            // filter". When something is selected, its SelectedValue must be numeric text, or
            // int.Parse throws.
            int veiculoMaquinaSelecionado = veiculoMaquinaComboBox.SelectedIndex < 0 ? 0 : int.Parse(veiculoMaquinaComboBox.SelectedValue.ToString());
            int documentoVistoriaSelecionada = documentoVistoriaComboBox.SelectedIndex < 0 ? 0 : int.Parse(documentoVistoriaComboBox.SelectedValue.ToString());

            relatorio.Parametros.Clear();

            // A new context is created on each click, so every report reads the data as it stands
            // at that moment.
            FrotaEntidades frotaEntities = new FrotaEntidades(Login.ConexaoStringFrota);
            string textoUsuarioModelo = "";
            var lista = new List<ItemDocumentoVistoria>();

            // Occurrence-date report: both boxes must parse and the start must not be after the
            // end; each failure shows a warning, moves focus back to the start box and stops
            // generation.
            if ( selecaoRelatorioListBox.SelectedIndex == 0 )
            {
                DateTime dataInicial, dataFinal;
                if ( !DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal) )
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Amarelo);
                    dataInicialTextBox.Focus();
                    return;
                }

                if ( dataInicial > dataFinal )
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Amarelo);
                    dataInicialTextBox.Focus();
                    return;
                }

                // The range is inclusive at both ends. A 0 filter value matches every vehicle or
                // document; any other value keeps only rows with that exact code.
                foreach ( frota_movimentacao_documento item in (from p in frotaEntities.frota_movimentacao_documento
                                                                where p.data_movimentacao_documento >= dataInicial
                                                                      && p.data_movimentacao_documento <= dataFinal
                                                                      && (veiculoMaquinaSelecionado == 0 || (veiculoMaquinaSelecionado != null && p.codi_veiculo_maquina == veiculoMaquinaSelecionado))
                                                                      && (documentoVistoriaSelecionada == 0 || (documentoVistoriaSelecionada != null && p.codi_documento_vistoria == documentoVistoriaSelecionada))
                                                                select p).ToList() )
                {
                    
                    ItemDocumentoVistoria itemRelatorio = new ItemDocumentoVistoria();
                    itemRelatorio.codigoLancamento = item.codi_movimentacao_documento;
                    // The period filter only matches rows with an occurrence date; a row with no
                    // due date recorded gets the default date instead.
                    itemRelatorio.dataLancamento = item.data_movimentacao_documento.Value;
                    itemRelatorio.dataProximoVencimento = item.data_validade_documento.GetValueOrDefault();
                    itemRelatorio.codigoVeiculoMaquina = item.geral_veiculo_maquina.codi_veiculo_maquina;
                    itemRelatorio.nomeVeiculoMaquina = item.geral_veiculo_maquina.desc_veiculo_maquina;
                    itemRelatorio.codigoDocumentoVitoria = item.frota_documento_vistoria.codi_documento_vistoria;
                    itemRelatorio.nomeDocumentoVistoria = item.frota_documento_vistoria.desc_documento_vistoria;
                    itemRelatorio.observacaoDocumentoVistoria = item.hist_movimentacao_documento;
                    lista.Add(itemRelatorio);
                }
                
                // Stops here when the occurrence query finds nothing, so no report is produced for
                // an empty period.
                if ( !lista.Any() )
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Amarelo);
                    return;
                }

                classeRelatorio.SetDataSource(lista);

                // The caption becomes the report's "filtroRelatorio" parameter. When both dates
                // are the same day, only one date is shown; otherwise the text reads "start a
                // end".
                textoUsuarioModelo = "Data da Ocorrência: " + dataInicial.ToShortDateString();
                textoUsuarioModelo += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();

            }

            // Due-date report: only parsing is checked here, so a start date after the end date is
            // accepted and simply yields an empty result.
            if ( selecaoRelatorioListBox.SelectedIndex == 1 )
            {
                DateTime dataVencimentoInicial, dataVencimentoFinal;
                if ( !DateTime.TryParse(dataVencimentoInicialTextBox.Text, out dataVencimentoInicial) || !DateTime.TryParse(dataVencimentoFinalTextBox.Text, out dataVencimentoFinal) )
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Amarelo);
                    dataVencimentoInicialTextBox.Focus();
                    return;
                }
                
                // Same filter rules as the occurrence query, applied to data_validade_documento
                // instead of the occurrence date.
                foreach ( frota_movimentacao_documento item in (from p in frotaEntities.frota_movimentacao_documento
                                                                where p.data_validade_documento >= dataVencimentoInicial
                                                                      && p.data_validade_documento <= dataVencimentoFinal
                                                                      && (veiculoMaquinaSelecionado == 0 || (veiculoMaquinaSelecionado != null && p.codi_veiculo_maquina == veiculoMaquinaSelecionado))
                                                                      && (documentoVistoriaSelecionada == 0 || (documentoVistoriaSelecionada != null && p.codi_documento_vistoria == documentoVistoriaSelecionada))
                                                                select p).ToList() )
                {
                    
                    ItemDocumentoVistoria itemRelatorio = new ItemDocumentoVistoria();
                    itemRelatorio.codigoLancamento = item.codi_movimentacao_documento;
                    // The due-date filter only matches rows with a due date; a row with no
                    // occurrence date recorded gets the default date instead.
                    itemRelatorio.dataLancamento = item.data_movimentacao_documento.GetValueOrDefault();
                    itemRelatorio.dataProximoVencimento = item.data_validade_documento.Value;
                    itemRelatorio.codigoVeiculoMaquina = item.geral_veiculo_maquina.codi_veiculo_maquina;
                    itemRelatorio.nomeVeiculoMaquina = item.geral_veiculo_maquina.desc_veiculo_maquina;
                    itemRelatorio.codigoDocumentoVitoria = item.frota_documento_vistoria.codi_documento_vistoria;
                    itemRelatorio.nomeDocumentoVistoria = item.frota_documento_vistoria.desc_documento_vistoria;
                    itemRelatorio.observacaoDocumentoVistoria = item.hist_movimentacao_documento;
                    lista.Add(itemRelatorio);
                }


                // Same caption rule as the occurrence report, labelled with the due-date range.
                textoUsuarioModelo = "Data de Vencimento: " + dataVencimentoInicial.ToShortDateString();
                textoUsuarioModelo += dataVencimentoInicial == dataVencimentoFinal ? "" : " a " + dataVencimentoFinal.ToShortDateString();

            }

            // Covers the due-date report's empty result; the occurrence report already returned
            // above if its list was empty.
            if ( !lista.Any() )
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Amarelo);
                return;
            }

            classeRelatorio.SetDataSource(lista);
            // Flags the report as fed from the in-memory list just bound, and replaces any earlier
            // parameters with the single filter caption before the report object is built.
            relatorio.FonteDeDadosLocal = true;
            relatorio.Parametros.Clear();
            relatorio.DefineParametro("filtroRelatorio", textoUsuarioModelo);
            // The Report is constructed from the prepared RelatorioBase, which carries the data
            // source and the filter parameter set above.
            Report relatorioCrystal = new Report(relatorio);
        }

        /// <summary>
        /// PreviewKeyDown runs before the focused child control handles the key. Escape hides the
        /// window rather than closing it, so the same instance and its filters can be shown again;
        /// F9 runs generation with null arguments, which that handler never reads.
        /// </summary>
        private void Window_PreviewKeyDown ( object sender, KeyEventArgs e )
        {
            if ( e.Key == Key.Escape )
            {
                Hide();
                e.Handled = true;
            }

            if ( e.Key == Key.F9 )
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }
        private void sairButton_Click ( object sender, RoutedEventArgs e )
        {
            Hide();
        }

        /// <summary>
        /// Enter in the report list is turned into a simulated Tab key press, so Enter moves focus
        /// to the next control instead of being consumed by the list.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown ( object sender, KeyEventArgs e )
        {
            if ( e.Key != Key.Return )
            {
                return;
            }

            e.Handled = true;
            KeyboardSimulator.KeyDown(Botao.Tab);
        }

        private void VeiculoMaquinaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            Titanium.Controles.Popup popJanela;
            ListaVeiculosMaquinasImobilizado listaVeiculosMaquinasImobilizado = new ListaVeiculosMaquinasImobilizado();
            listaVeiculosMaquinasImobilizado.ListaBaseTela.AbertaComoPopup = true;
            listaVeiculosMaquinasImobilizado.ListaBaseTela.ComboBoxRetornoPesquisa = veiculoMaquinaComboBox;
            listaVeiculosMaquinasImobilizado.ListaBaseTela.TipoComboBoxItem = typeof(VeiculoMaquinaItem);
            popJanela = new Popup(listaVeiculosMaquinasImobilizado, Window.GetWindow(this));
            popJanela.ShowDialog();
            

            // The value is read after the dialog closes, so whatever is selected at that point
            // survives the reload below.
            object veiculoAtualComboBox = veiculoMaquinaComboBox.SelectedValue;
            List<ItemCaixaCombinacao> lista = new VeiculoMaquinaItem().ListaItens;
            lista.Insert(0, new ItemCaixaCombinacao(null, 00, "TODOS"));
            veiculoMaquinaComboBox.ItemsSource = lista;

            veiculoMaquinaComboBox.SelectedValue = veiculoAtualComboBox;
        }

        /// <summary>
        /// Rebuilds both filter combos so they list only document types and vehicles that appear in
        /// at least one movement row. Each candidate triggers its own Any query against the
        /// database.
        /// </summary>
        private void limpaFiltrosButton_Click ( object sender, RoutedEventArgs e )
        {
            var objectSet = new FrotaEntidades(Login.ConexaoStringFrota).frota_movimentacao_documento;

            List<ItemCaixaCombinacao> listagem = new DocumentoVistoriaItem(p => p.codi_documento_vistoria > 0).ListaItens;
            List<ItemCaixaCombinacao> novaLista = new List<ItemCaixaCombinacao>();
            foreach ( ItemCaixaCombinacao item in listagem )
            {
                // Keeps a document type only if at least one movement row refers to its numeric
                // key.
                if ( objectSet.Any(p => p.codi_documento_vistoria == item.chaveNumerica) )
                {
                    novaLista.Add(item);
                }
            }
            if ( novaLista.Count > 1 )
            {
                novaLista.Insert(0, new ItemCaixaCombinacao(null, 00, "TODOS"));
            }
            else
            {
                documentoVistoriaComboBox.IsEnabled = false;
            }
            documentoVistoriaComboBox.ItemsSource = novaLista;


            var dbContext = new FrotaEntidades(Login.ConexaoStringFrota);
            var objectSet2 = dbContext.frota_movimentacao_documento;

             // Same filtering as for document types, applied to vehicles and machines that have at
             // least one movement row.
             listagem = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0).ListaItens;
             novaLista = new List<ItemCaixaCombinacao>();
            foreach ( ItemCaixaCombinacao item in listagem )
            {
                if ( objectSet2.Any(p => p.codi_veiculo_maquina == item.chaveNumerica) )
                {
                    novaLista.Add(item);
                }
            }
            if ( novaLista.Count > 1 )
            {
                novaLista.Insert(0, new ItemCaixaCombinacao(null, 00, "TODOS"));
            }
            else
            {
                veiculoMaquinaComboBox.IsEnabled = false;
            }
            veiculoMaquinaComboBox.ItemsSource = novaLista;
        }

        /// <summary>
        /// Runs on every activation, including the first showing and each return to this window. It
        /// hides the loading indicator and puts focus on the report list, so Enter and the arrow
        /// keys work straight away.
        /// </summary>
        private void RelatorioWindow_Activated ( object sender, EventArgs e )
        {
            carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Hidden;
            selecaoRelatorioListBox.Focus();
        }
    }
}
