/*
 * A WPF window that counts and transmits the logged-in company's model "65" fiscal_nfe records
 * whose situ_nfe is a substring of "GRAVADA_EM CONTINGÊNCIA" and whose issue date is on or after a
 * chosen start date. The count runs on load and whenever the date box loses focus, and it also
 * stores the parsed date in DataInicial, which transmission reads. Transmission first deletes
 * zero-value pending records. It then loops: it reloads pending records, restamps and re-keys each
 * one, shows a SelecaoTransmissaoNFe dialog for it, saves, recounts and waits for the user before
 * the next pass.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Interaction logic for TransmissorNfce.xaml
    /// </summary>
    public partial class TransmissorNfce : Window
    {
        /// <summary>
        /// Written only by ContagemNceTransmitir, so transmission uses the date from the last
        /// count, not whatever text is in the box at that moment.
        /// </summary>
        public static DateTime DataInicial;

        public TransmissorNfce()
        {
            InitializeComponent();

            // inicializar data inicial para o primeiro dia do mês atual
            dataEmissaoTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            dataEmissaoTextBox.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ContagemNceTransmitir();
        }

        private void ContagemNceTransmitir()
        {
            var contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            var dataIni = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DateTime.TryParse(dataEmissaoTextBox.Text, out dataIni);
            // Writing the parsed value back puts the box in short-date format.
            dataEmissaoTextBox.Text = dataIni.ToShortDateString();
            DataInicial = dataIni;

            // The Contains test is on the literal, so "GRAVADA", "EM CONTINGÊNCIA" or any other
            // substring of it counts as pending.
            var count = contexto.fiscal_nfe.Count(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.ide_mod == "65" && "GRAVADA_EM CONTINGÊNCIA".Contains(p.situ_nfe) && p.ide_dEmi >= DataInicial);
            labelTitulo.Content = count + " NFC-e para transmitir  ";
        }

        private void transmitirButton_OnClick(object sender, RoutedEventArgs e)
        {
            ProcessarTransmissao();
        }

        private void ProcessarTransmissao()
        {
            var duracao = DateTime.Today.Subtract(DataInicial);
            // With DataInicial on the first of the month this never triggers, but a start date 61
            // days back is rejected before anything is deleted or sent.
            if (duracao.TotalDays > 60)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período MÁXIMO para Transmissão de NFC-e é de 60 dias.");
                dataEmissaoTextBox.Focus();
                return;
            }
            
            ListaNotasFiscais.ModeloNotaFiscal = "65";
            var contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            // excluir NFC-e vazias
            if (contexto.fiscal_nfe.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.ide_mod == "65" && "GRAVADA_EM CONTINGÊNCIA".Contains(p.situ_nfe) && p.total_ICMSTot_vProd.Value == 0))
            {
                // Unlike the count, this deletion has no date filter, so every pending record
                // whose product total is zero goes.
                var lista = contexto.fiscal_nfe.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.ide_mod == "65" && "GRAVADA_EM CONTINGÊNCIA".Contains(p.situ_nfe) && p.total_ICMSTot_vProd.Value == 0).ToList();
                foreach (var nfe in lista)
                {
                    contexto.fiscal_nfe.DeleteObject(nfe);
                }

                contexto.SaveChanges();
            }

            var parametro = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.TRANSMITIR_NFE_NFC_SEFAZ);
            bool continuar = true;

            while (continuar)
            {
                // A new context on each pass rereads records saved or deleted in the previous
                // pass.
                contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
                var listanotas = contexto.fiscal_nfe.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.ide_mod == "65" && "GRAVADA_EM CONTINGÊNCIA".Contains(p.situ_nfe) && p.ide_dEmi >= DataInicial && p.total_ICMSTot_vProd.Value > 0 && p.ide_nNF > 0).ToList();


                int numero = 1, total = listanotas.Count;
                labelTitulo.Content = total + " NFC-e para transmitir  ";

                foreach (var nfe in listanotas)
                {
                    // A record issued in another month loses its key, so the key is built again
                    // for today's date.
                    if (nfe.ide_dEmi.Value.Month != DateTime.Today.Month)
                        nfe.protNFe_infProt_chNFe = "";

                    nfe.data_sped = nfe.ide_dSaiEnt = nfe.ide_dEmi = DateTime.Today;
                    // The time is cut to whole minutes, so seconds are dropped.
                    nfe.ide_hSaiEnt = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));

                    if (nfe.ide_dSaiEnt < nfe.ide_dEmi)
                        nfe.ide_dSaiEnt = nfe.ide_dEmi;

                    // The note number is padded to nine digits, e.g. 123 becomes "000000123", to
                    // match its slice of the access key.
                    var NNF = nfe.ide_nNF.Value.ToString().PadLeft(9, '0');
                    // The length check keeps Substring(25, 9) in range, since it needs at least 34
                    // characters; characters 25 to 33 hold the note number in an NF-e access key.
                    if (nfe.protNFe_infProt_chNFe != null && nfe.protNFe_infProt_chNFe.Length > 33)
                    {
                        if (nfe.protNFe_infProt_chNFe.Substring(25, 9) != NNF)
                        {
                            nfe.protNFe_infProt_chNFe = "";
                        }
                    }                    
                    // This runs after the checks above, so it sees an empty key whenever the month
                    // or the number disagreed.
                    GeradorNFe.MontaChave(nfe);

                    labelStatus.Content = numero + "/" + total + " - Nfc-e " + nfe.ide_nNF + " ";
                    numero++;

                    var selecaoGeracaoXml = new SelecaoTransmissaoNFe(nfe, contexto);
                    // A result saying the number differs from the key marks the record for
                    // deletion, which only reaches the database at the SaveChanges after the loop.
                    selecaoGeracaoXml.Closed += (s, ev) =>
                    {
                        labelStatus.Content += selecaoGeracaoXml.Resultado ?? "";
                        if (selecaoGeracaoXml.Resultado != null && selecaoGeracaoXml.Resultado.Contains("diferente do informado na chave da NF-e"))
                            contexto.fiscal_nfe.DeleteObject(nfe);
                    };
                    // Any exception thrown while the dialog runs is ignored, and the loop goes on
                    // to the prompt.
                    try
                    {
                        selecaoGeracaoXml.ShowDialog();
                    }
                    catch (Exception)
                    {
                    }

                    var quer = MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Continuar Transmitindo ?");
                    // The second button stops both the current pass and the outer loop.
                    if (quer == BotaoSelecao.Segundo)
                    {
                        continuar = false;
                        break;
                    }
                }
                contexto.SaveChanges();
                // The recount refreshes the title and sets DataInicial again from the box.
                ContagemNceTransmitir();

                // Only the Quarto answer stops; any other answer starts another pass.
                if (continuar)
                    if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", aguardando para reiniciar Transmissão...", CorFundo.Amarelo, BotoesVisiveis.SimNao, 60) == BotaoSelecao.Quarto)
                    {
                        continuar = false;
                    }

            }
            dataEmissaoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void dataEmissaoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            ContagemNceTransmitir();
        }

        /// <summary>
        /// Escape closes the window and is marked handled so it goes no further.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            Owner.Opacity = 1;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // The owner is dimmed while this window is active and restored at full opacity when it
            // loses focus.
            Owner.Opacity = 0.5d;
        }
    }
}
