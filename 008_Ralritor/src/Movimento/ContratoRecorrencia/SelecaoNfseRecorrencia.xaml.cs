/*
 * Lets the user pick a single month, list the recurrences for it, correct NFS-e numbers in the
 * grid and send each selected NFS-e to its client by e-mail or WhatsApp. Filtering validates the
 * two date boxes and requires both dates to fall in the same month and year. It then reloads
 * ListaRecorrencias through CarregaRecorrenciasPeriodo and shows the count and total value. Every
 * lookup and save goes through the static context of ListaContratoRecorrencia. Sending works row
 * by row: the boleto, contract and client are checked, a receipt PDF is generated, the XML key is
 * recovered, the message is sent and the temporary files are deleted.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.ContratoRecorrencia
{
    /// <summary>
    /// Interaction logic for SelecaoNfseRecorrencia.xaml
    /// </summary>
    public partial class SelecaoNfseRecorrencia : Window
    {
        #region Atributos
        private static SelecaoGerarRecorrencia _instance;
        #endregion

        #region Propriedades
        public static SelecaoGerarRecorrencia Instance
        {
            get { return _instance; }
            private set { _instance = value; }
        }
        public ObservableCollection<ItemRecorrencia> ListaRecorrencias { get; set; }
        /// <summary>
        /// The period limits are static, so they keep their values between openings of the window
        /// until the constructor resets them.
        /// </summary>
        public static DateTime DataInicialFiltro { get; set; }
        public static DateTime DataFinalFiltro { get; set; }
        #endregion

        #region Construtor
        public SelecaoNfseRecorrencia()
        {
            Mouse.OverrideCursor = null;
            InitializeComponent();

            DataContext = this;

            // The grid is bound to this collection from the start, so it never has a null source
            // before the first filter.
            ListaRecorrencias = new ObservableCollection<ItemRecorrencia>();
            RecorrenciaDataGrid.ItemsSource = ListaRecorrencias;

            // The default period is the whole current month; for a 30-day month that is day 1 to
            // day 30.
            DataInicialFiltro = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DataFinalFiltro = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));

            // foco
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }
        #endregion

        #region Métodos

        private void FiltrarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Each date box is checked before the static dates are compared. An invalid box gets
            // focus and the filter stops.
            if (!TrataString.EhDataValida(dataInicialTextBox.Text,true,true))
            {
                dataInicialTextBox.Focus();
                return;
            }
            if (!TrataString.EhDataValida(dataFinalTextBox.Text, true, true))
            {
                dataFinalTextBox.Focus();
                return;
            }

            // Comparing month and year keeps the period inside one month. For example, day 5 to
            // day 20 of the same month passes, but day 25 to day 3 of the next month fails.
            if (DataFinalFiltro.Month != DataInicialFiltro.Month ||
                DataFinalFiltro.Year != DataInicialFiltro.Year)
            {
                MensagemAlerta.Exibe("O Período deve ser do mesmo mês e ano", CorFundo.Vermelho);
                return;
            }

            MensagemStatus.ExibeStatus("Agrupando as Recorrências...", CorFundo.Amarelo);

            CarregaRecorrenciasPeriodo(false);

            // Setting ItemsSource to null and back makes the grid rebuild its rows from the
            // reloaded collection.
            RecorrenciaDataGrid.ItemsSource = null;
            RecorrenciaDataGrid.ItemsSource = ListaRecorrencias;

            quantidadeContratos.Content = ListaRecorrencias.Count;
            // The total is the sum of ValorRecorrencia over the rows just loaded; an empty list
            // shows 0 on both labels.
            valorTotal.Content = ListaRecorrencias.Sum(p => p.ValorRecorrencia);
        }
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F8 and Esc call the handlers with a null sender and null args; neither handler uses
            // them.
            if (e.Key == Key.F8)
            {
                e.Handled = true;
                FiltrarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }
        private void Window_Activated(object sender, EventArgs e)
        {
            // The owner window is dimmed while this dialog is active and restored when focus
            // leaves it.
            if (Owner != null) Owner.Opacity = 0.5;
        }
        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }
        private async void enviarNfseClienteButton_OnClick(object sender, RoutedEventArgs e)
        {
            var senderButton = (TitaniumButton)sender;
            // The selection is copied with ToList, so the loop keeps its set of rows across the
            // awaits below even if the grid selection changes.
            foreach (ItemRecorrencia itemSelecionado in RecorrenciaDataGrid.SelectedItems.Cast<ItemRecorrencia>().ToList())
            {
                // Verifica se esta tudo ok
                var boleto = ListaContratoRecorrencia.Contexto.cash_boleto_cobranca.FirstOrDefault(p => p.codi_boleto_cobranca == itemSelecionado.CodigoBoletoCobranca);
                // A row is skipped when its boleto is missing, has no remittance number or has no
                // NFS-e number.
                if (boleto == null || string.IsNullOrEmpty(boleto.nume_remessa) || boleto.nume_nfse == null)
                {
                    MensagemAlerta.Exibe("Boleto não encontrado! Verifique erro!", CorFundo.Vermelho);
                    continue;
                }
                var recorrencia = ListaContratoRecorrencia.Contexto.ralritor_contrato_recorrencia.FirstOrDefault(p => p.codi_contrato_recorrencia == itemSelecionado.CodigoRecorrencia);
                // && binds tighter than ||, so the row is skipped when the contract is missing or
                // when both WhatsApp and e-mail are empty; one channel is enough.
                if (recorrencia == null || string.IsNullOrEmpty(recorrencia.nume_whatsapp_cobranca) &&
                    string.IsNullOrEmpty(recorrencia.mail_cobranca))
                {
                    MensagemAlerta.Exibe("Recorrência não encontrada ou e-mail e whatsapp não cadastrado! Verifique erro!",
                        CorFundo.Vermelho);
                    continue;
                }
                var cliente = ListaContratoRecorrencia.Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == recorrencia.codi_relacionamento);
                // The client is rejected when it is missing, when its IBGE city code equals the
                // zero code tested here, or when that code is empty and the street field lacks the
                // text checked here.
                if (cliente == null || (!(cliente.desc_rua ?? string.Empty).Contains("dominio.com.br") && string.IsNullOrEmpty(cliente.nume_cidade_ibge) || cliente.nume_cidade_ibge == "0000000"))
                {
                    MensagemAlerta.Exibe("Cliente não encontrado ou sem endereço cadastrado! Verifique erro!", CorFundo.Vermelho);
                    continue;
                }

                // The button raising the event holds two inner buttons. A click whose original
                // source is BotaoWhats sends by WhatsApp; any other sends by e-mail.
                var modoEnvio = e.OriginalSource == senderButton.BotaoWhats ? EnvioWebApiControl.NFSeEnvioWas.ModoEnvio.Whats : EnvioWebApiControl.NFSeEnvioWas.ModoEnvio.Mail;

                // NFS-e
                MensagemStatus.ExibeStatus("Verificando disponibilidade da NFS-e " + itemSelecionado.NumeroNfse, CorFundo.Amarelo);
                // nume_nfse was checked for null above. Its text is parsed as a short, so a number
                // outside the short range throws.
                var numRps = short.Parse(boleto.nume_nfse.ToString());
                var trataNfse = new TrataNfse(ListaContratoRecorrencia.Contexto, recorrencia.ralritor_parametro.nume_serie_sistema);
                // A number of zero, or one above the series' NumeroRpsSerie, counts as not yet
                // emitted. This returns from the handler, so rows after it in the selection are
                // not sent.
                if (numRps == 0 || numRps > trataNfse.NumeroRpsSerie)
                {
                    MensagemAlerta.Exibe("O Nº da NFS-e indica que ainda não foi emitida. Finalize primeiro a emissão...", CorFundo.Vermelho);
                    return;
                }

                var tributacao = TrataNfse.DeParaCstTributacao(recorrencia.ralritor_parametro.codi_cst);

                // Emite DANFE
                var exibeReciboNfse = new ExibeReciboNfse(ListaContratoRecorrencia.Contexto);
                // This transaction serves only as the lookup key for the receipt: the situation
                // code from the CST mapping, today's date, the RPS number and the client.
                var rpsPesquisar = new ralritor_transacao
                {
                    codi_esta_nota = tributacao.CodigoSituacaoPesquisar,
                    data_nota_fiscal = DateTime.Today,
                    nume_numero_rps = numRps,
                    codi_relacionamento = recorrencia.codi_relacionamento
                };
                exibeReciboNfse.GeraReciboNFSe( rpsPesquisar, "Recibo Provisório de Serviços", ExibeReciboNfse.MetodoReciborNFSe.Gerar, false);
                // Without a PDF there is nothing to attach, so the row is skipped.
                if (exibeReciboNfse.PdfGerado == null)
                {
                    MensagemAlerta.Exibe("Falha ao gerar o PDF: " + itemSelecionado.NumeroNfse);
                    continue;
                }

                MensagemStatus.ExibeStatus("Recuperando o XML-e " + itemSelecionado.NumeroNfse, CorFundo.Amarelo);
                // The access key comes from the service note when present, otherwise from the
                // product note.
                string chaveXML = exibeReciboNfse.NotaFiscal != null
                    ? exibeReciboNfse.NotaFiscal.chave_transacao
                    : exibeReciboNfse.NotaFiscalProduto.chave_transacao;

                // Recuepra o xml e anexa o pdf
                var anexos = await NotaFiscalHelper.RecuperarXMLAnexarPdf(exibeReciboNfse.NotaFiscal, exibeReciboNfse.NotaFiscalProduto, exibeReciboNfse.PdfGerado, chaveXML);

                //Envia NFS-e
                MensagemStatus.ExibeStatus("Enviando " + (modoEnvio == EnvioWebApiControl.NFSeEnvioWas.ModoEnvio.Mail ? "e-mail" : "WhatsApp") +  " para: " + itemSelecionado.NomeRazaoSocial, CorFundo.Amarelo);

                var nfseEnvio = new EnvioWebApiControl.NFSeEnvioWas();
                await nfseEnvio.EnviarAsync(modoEnvio, recorrencia, cliente, itemSelecionado.NumeroNfse,
                              exibeReciboNfse.nomeArquivo, exibeReciboNfse.PdfGerado, chaveXML, anexos);

                if (nfseEnvio.Sucesso)
                {
                    MensagemAlerta.Exibe("Sucesso no envio para: " + itemSelecionado.NomeRazaoSocial); 
                }
                else
                {
                    MensagemAlerta.Exibe("Falha ao enviar para: " + itemSelecionado.NomeRazaoSocial + Environment.NewLine + nfseEnvio.ErroEnvio);
                }

                // Deleta arquivos
                NotaFiscalHelper.ApagarArquivos(exibeReciboNfse.nomeArquivo, chaveXML);

                exibeReciboNfse.Close();
            }
        }
        private void RecorrenciaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The edited row is taken from the first selected cell rather than from the event
            // args.
            var itemEditado = RecorrenciaDataGrid.SelectedCells.First().Item as ItemRecorrencia;

            // Busca os dados das colunas de referência
            var cnpjCpfDestinatario = itemEditado.CnpjCpfDestinatario;

            switch (e.Column.SortMemberPath)
            {
                case "NumeroNfse":
                    Int16 valorCol;
                    // Only non-negative values that fit in an Int16 are accepted; anything else,
                    // such as 40000 or -1, cancels the edit.
                    if (!Int16.TryParse(((e.EditingElement as TextBox).Text), out valorCol) || valorCol < 0)
                    {
                        e.Cancel = true;
                        MensagemAlerta.Exibe("Nº da NFS-e recusado.", CorFundo.Laranja);
                        return;
                    }
                    var boleto = ListaContratoRecorrencia.Contexto.cash_boleto_cobranca.FirstOrDefault(p => p.codi_boleto_cobranca == itemEditado.CodigoBoletoCobranca);
                    // The new number is saved to the boleto at once; if no boleto matches, nothing
                    // is stored.
                    if(boleto != null)
                    {
                        boleto.nume_nfse = valorCol;
                        ListaContratoRecorrencia.Contexto.SaveChanges();
                    }
                    break;
                case "CnpjCpfDestinatario":
                    // Não edita
                    (e.EditingElement as TextBox).Text = cnpjCpfDestinatario;
                    break;
            }
        }
        private void RecorrenciaDataGrid_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both send buttons are hidden first, so they stay hidden when no row was added;
            // afterwards a channel with no value collapses its button.
            enviarEmailButton.Visibility = whatsApiButton.Visibility = Visibility.Hidden;
            if (e == null || e.AddedItems.Count == 0) return;

            // Only the first newly selected row decides which send buttons are shown.
            var linhaCorrente = e.AddedItems[0] as ItemRecorrencia;
            if(linhaCorrente != null)
            {
                var registroSelecionado = ListaContratoRecorrencia.Contexto.ralritor_contrato_recorrencia.FirstOrDefault(p => p.codi_contrato_recorrencia == linhaCorrente.CodigoRecorrencia);
                whatsApiButton.Visibility = string.IsNullOrEmpty(registroSelecionado.nume_whatsapp_cobranca) ? Visibility.Collapsed : Visibility.Visible;
                enviarEmailButton.Visibility = string.IsNullOrEmpty(registroSelecionado.mail_cobranca) ? Visibility.Collapsed : Visibility.Visible;
            }
        }
        #endregion
    }
}
