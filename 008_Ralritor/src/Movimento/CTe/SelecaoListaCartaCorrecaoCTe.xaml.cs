/*
 * Window that lists a CT-e's correction letters and their changed items, and passes each action to
 * a child dialog or to the shared context. On load it looks in the company's CT-e folder for the
 * authorized event XML of each letter that has no protocol number yet, copies status, registration
 * time and protocol from that file into the letter, and saves. Buttons and shortcuts add a letter
 * or its items, transmit the selected letter, print the letters, and delete letters or items that
 * have no protocol number. Changes are saved through the context the caller passed in, which the
 * child dialogs also receive.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;



namespace Ralritor.Movimento.CTe
{
    public partial class SelecaoListaCartaCorrecaoCTe

    {
        /// <summary>
        /// Raised with a null sender and null args, and only after the transmission dialog closes
        /// with a result that contains "Sucesso".
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public RalritorEntidades Contexto;

        private fiscal_cte CTe;

        /// <summary>
        /// The CT-e becomes the DataContext for the window's bindings, and focus starts on the
        /// cancel button.
        /// </summary>
        public SelecaoListaCartaCorrecaoCTe(fiscal_cte cte, RalritorEntidades contexto)
        {
            CTe = cte;

            Contexto = contexto;

            InitializeComponent();

            DataContext = CTe;

            cancelarButton.Focus();
        }

        /// <summary>
        /// Centers the window and sets its top at 10% of screen height, then updates protocol data
        /// for letters that are not yet transmitted from their XML files.
        /// </summary>
        private void SelecaoCartaCorrecaoCTeLista_OnLoaded(object sender, RoutedEventArgs e)
        {
            var telaLargura = SystemParameters.PrimaryScreenWidth;

            var telaAltura = SystemParameters.PrimaryScreenHeight;

            Left = telaLargura / 2 - Width / 2;

            Top = telaAltura * 0.1;

            // First throws when the logged-in company has no emitter row, so loading depends on
            // one existing.
            var emissor = Contexto.fiscal_emissor_nf
                .First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

            // The subfolder is the CNPJ when present, otherwise the state registration passed
            // through RemoveNaoNumeros. If neither is present it stays empty and files are looked
            // up directly under the root.
            var pastaCnpj = "";

            if (!String.IsNullOrEmpty(emissor.sistema_empresa.nume_cnpj))

                pastaCnpj = emissor.sistema_empresa.nume_cnpj;

            else if (!String.IsNullOrEmpty(emissor.sistema_empresa.nume_inscricao_estadual))

                pastaCnpj = emissor.sistema_empresa.nume_inscricao_estadual.RemoveNaoNumeros();

            // Path.Combine with one argument simply returns the configured directory.
            var pastaFisica = Path.Combine(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Titanium.Parametros.Diretorio_NFe_Env_Recibo_Canc_Consulta_Inutilizacao));

            var pastaFisicaRaizCnpj = pastaFisica;

            // An unset directory, or one equal to the common files folder, is replaced by that
            // common folder plus a CTe subfolder.
            if (String.IsNullOrEmpty(pastaFisica) || pastaFisica == Login.PastaArquivosComunsValrazo)

                pastaFisicaRaizCnpj = Path.Combine(Login.PastaArquivosComunsValrazo, "CTe");

            var folder = Path.Combine(pastaFisicaRaizCnpj, pastaCnpj);

            foreach (var carta in CTe.fiscal_cte_carta_correcao)
            {
                // Letters that already have a protocol number are left unchanged, so each load
                // revisits only pending ones.
                if (!String.IsNullOrEmpty(carta.proc_retNProt)) continue;

                // The first year-month folder guess takes four characters of the access key
                // starting at index 2 and prefixes "20". If those characters are "2403", the
                // folder is "202403".
                var ano_mes = "20" + CTe.protCTe_infProt_chCTe.Substring(2, 4);

                var arquivo = Path.Combine(folder, "Enviado", "Autorizados", ano_mes,
                    CTe.protCTe_infProt_chCTe + "_110110_" +
                    carta.nume_carta_correcao.ToString().PadLeft(2, '0') + "-procEventoCTe.xml");

                // If the first guess has no file, up to five more folders are tried, using the
                // emission date plus 1 to 5 months. An emission in January 2024 tries 202402
                // through 202406, and ide_dEmi must have a value here.
                var contador = 1;

                while (!File.Exists(arquivo) && contador < 6)
                {
                    ano_mes = CTe.ide_dEmi.Value.AddMonths(contador).ToString("yyyyMM");

                    arquivo = Path.Combine(folder, "Enviado", "Autorizados", ano_mes,
                        CTe.protCTe_infProt_chCTe + "_110110_" +
                        carta.nume_carta_correcao.ToString().PadLeft(2, '0') + "-procEventoCTe.xml");

                    contador++;
                }

                // A letter whose file is in none of the six folders is skipped and stays pending.
                if (!File.Exists(arquivo))

                    continue;

                var retorno = new XmlDocument();

                retorno.Load(arquivo);

                var sta = "";

                var recebido = DateTime.MinValue;

                var prot = "";

                // For each tag the last occurrence in the document is used, so a repeated element
                // later in the file takes precedence over earlier ones.
                var protocolos = retorno.GetElementsByTagName("cStat");

                if (protocolos.Count > 0)

                    sta = protocolos[protocolos.Count - 1].InnerText;

                protocolos = retorno.GetElementsByTagName("dhRegEvento");

                // If the tag is absent, recebido stays DateTime.MinValue, and a failed parse also
                // leaves it at MinValue.
                if (protocolos.Count > 0)

                    DateTime.TryParse(protocolos[protocolos.Count - 1].InnerText, out recebido);

                protocolos = retorno.GetElementsByTagName("nProt");

                if (protocolos.Count > 0)

                    prot = protocolos[protocolos.Count - 1].InnerText;

                // A missing nProt is stored as an empty string, which keeps the letter pending for
                // the next load. The context is saved once per letter.
                carta.proc_retNProt = prot;

                carta.proc_retDhRegEvento = recebido;

                carta.proc_eventoStatus = sta;

                Contexto.SaveChanges();
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #region Navegacao

        /// <summary>
        /// Escape closes the window. Insert and Delete act on the items of the selected letter
        /// rather than on letters, Ctrl+T transmits and Ctrl+D prints.
        /// </summary>
        private void SelecaoCartaCorrecaoCTeLista_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.Insert)
            {
                e.Handled = true;

                incluirItemButton_OnClick(null, null);
            }

            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                excluirItemButton_OnClick(null, null);
            }

            if (e.Key == Key.T && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;

                transmitirButton_OnClick(null, null);
            }

            if (e.Key == Key.D && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;

                dacceCTeButton_OnClick(null, null);
            }
        }

        #endregion

        /// <summary>
        /// Letters can be added only to a CT-e whose situation is TRANSMITIDO; otherwise the user
        /// is warned and no dialog opens.
        /// </summary>
        private void incluirCartaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (CTe.situ_cte != "TRANSMITIDO")
            {
                if (CTe.situ_cte != "TRANSMITIDO")

                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", só é possível gerar cartas de correção para Notas Fiscais na situação TRANSMITIDA.",
                        CorFundo.Vermelha);


                return;
            }

            var selecao = new SelecaoCartaCorrecaoCTe(CTe, Contexto)

                {Owner = GetWindow(this)};

            // If the child dialog raises its event, the grid is pointed back at the CT-e's letter
            // collection.
            selecao.SelecaoSucesso += (o, args) =>

                {
                    cartasCorrecaoDataGrid.ItemsSource = CTe.fiscal_cte_carta_correcao;
                };

            selecao.ShowDialog();
        }

        /// <summary>
        /// Opens the item editor for the selected letter, under the same TRANSMITIDO rule as adding
        /// a letter.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (CTe.situ_cte != "TRANSMITIDO")
            {
                if (CTe.situ_cte != "TRANSMITIDO")

                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", só é possível gerar cartas de correção para Notas Fiscais na situação TRANSMITIDA.",
                        CorFundo.Vermelha);


                return;
            }

            var cartaCorrecao = cartasCorrecaoDataGrid.SelectedItem as fiscal_cte_carta_correcao;

            if (cartaCorrecao == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", é necessário selecionar a Carta de Correção, antes de incluir as alterações.",
                    CorFundo.Vermelha);

                return;
            }

            var selecao = new SelecaoItemCartaCorrecaoCTe(CTe, cartaCorrecao, Contexto)

                {Owner = GetWindow(this)};

            // Resets the item grid source when the item dialog reports success.
            selecao.SelecaoSucesso += (o, args) =>

                cartasCorrecaoItemDataGrid.ItemsSource = cartaCorrecao.fiscal_cte_carta_correcao_item;

            selecao.ShowDialog();
        }

        /// <summary>
        /// Row headers show a 1-based position, so the first row reads 1.
        /// </summary>
        private void CartasCorrecaoDataGrid_OnLoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        /// <summary>
        /// The owner is dimmed to 60% opacity while this window is active and restored when it
        /// loses activation. Both handlers read Owner, so it must be set before the window is
        /// shown.
        /// </summary>
        private void SelecaoCartaCorrecaoCTeLista_OnActivated(object sender, EventArgs e)
        {
            Owner.Opacity = 0.6;
        }

        private void SelecaoCartaCorrecaoCTeLista_OnDeactivated(object sender, EventArgs e)
        {
            Owner.Opacity = 1;
        }

        /// <summary>
        /// Printing needs at least one letter on the CT-e; otherwise a warning is shown and focus
        /// returns to the print button.
        /// </summary>
        private void dacceCTeButton_OnClick(object sender, RoutedEventArgs e)
        {
            var cte = CTe;

            if (!cte.fiscal_cte_carta_correcao.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", a Nota Fiscal não possui cartas de correção.",
                    CorFundo.Vermelha);

                dacceButton.Focus();
            }

            else
            {
                var gerador = new GeradorDacceCTe(cte, Contexto);

                gerador.ExibeDacceCTe();
            }
        }

        private void transmitirButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (cartasCorrecaoDataGrid.SelectedItem == null)

            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", selecione a Carta de Correção que deseja transmitir.",
                    CorFundo.Vermelha);
            }

            else
            {
                var cartaCorrecao = cartasCorrecaoDataGrid.SelectedItem as fiscal_cte_carta_correcao;

                // A letter with no changed items is not sent for transmission.
                if (!cartaCorrecao.fiscal_cte_carta_correcao_item.Any())
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", informe os Grupos/Campos alterados nesta Carta de Correção.",
                        CorFundo.Vermelha);

                    return;
                }

                // The transmission dialog receives the letter and the CARTA_CORRECAO action, with
                // an empty string and false as its other arguments.
                var selecaoGeracaoXml = new SelecaoTransmissaoCTe(CTe, Contexto, AcaoCTe.CARTA_CORRECAO, "", cartaCorrecao, false);

                selecaoGeracaoXml.Owner = GetWindow(this);

                // Success is judged from the dialog's Resultado text after it closes, and only
                // then is SelecaoSucesso raised.
                selecaoGeracaoXml.Closed += (o, args) =>

                {
                    if (selecaoGeracaoXml.Resultado.Contains("Sucesso")) SelecaoSucesso?.Invoke(null, null);
                };

                // Any exception thrown while the dialog is shown is caught and dropped, leaving
                // this window open.
                try
                {
                    selecaoGeracaoXml.ShowDialog();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Deletion is refused for a letter that already has a protocol number, and otherwise asks
        /// for Yes/No confirmation first.
        /// </summary>
        private void excluirCartaCorrecaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (cartasCorrecaoDataGrid.SelectedItem == null)
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", selecione a Carta de Correção que deseja EXCLUIR.",
                    CorFundo.Vermelha);

            else
            {
                var carta = cartasCorrecaoDataGrid.SelectedItem as fiscal_cte_carta_correcao;

                if (!string.IsNullOrEmpty(carta.proc_retNProt))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", essa Carta de Correção já foi Transmitida.", CorFundo.Vermelha);

                    return;
                }

                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                                            ", você quer mesmo EXCLUIR a Carta de Correção selecionada ?",
                        CorFundo.Amarela, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)

                    return;

                // The letter is removed from the CT-e's collection and marked deleted in the
                // context, and then SaveChanges runs once.
                CTe.fiscal_cte_carta_correcao.Remove(carta);

                Contexto.fiscal_cte_carta_correcao.DeleteObject(carta);

                Contexto.SaveChanges();
            }
        }

        /// <summary>
        /// Deleting an item needs a selected item and a selected letter with no protocol number.
        /// After confirmation the item is marked deleted in the context and saved.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (cartasCorrecaoItemDataGrid.SelectedItem == null)
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", selecione a Correção que deseja EXCLUIR.",
                    CorFundo.Vermelha);

            else
            {
                var carta = cartasCorrecaoDataGrid.SelectedItem as fiscal_cte_carta_correcao;

                if (carta == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", selecione a Carta de Correção da Correção que deseja EXCLUIR.",
                        CorFundo.Vermelha);

                    return;
                }

                if (!string.IsNullOrEmpty(carta.proc_retNProt))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", essa Carta de Correção já foi Transmitida.", CorFundo.Vermelha);

                    return;
                }

                var correcao = cartasCorrecaoItemDataGrid.SelectedItem as fiscal_cte_carta_correcao_item;

                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                                            ", você quer mesmo EXCLUIR a Correção selecionada ?",
                        CorFundo.Amarela, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)

                    return;

                Contexto.fiscal_cte_carta_correcao_item.DeleteObject(correcao);

                Contexto.SaveChanges();
            }
        }

        /// <summary>
        /// Selecting a letter points the item grid at that letter's items. A cleared selection
        /// leaves the previous items on screen.
        /// </summary>
        private void CartasCorrecaoDataGrid_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var carta = cartasCorrecaoDataGrid.SelectedItem as fiscal_cte_carta_correcao;

            if (carta == null) return;

            cartasCorrecaoItemDataGrid.ItemsSource = carta.fiscal_cte_carta_correcao_item;
        }
    }
}
