/*
 * Dialog that fills the transport section of an invoice entity passed in by the caller: carrier
 * identity, vehicle plate, volumes, weights, and an optional ICMS withholding on the freight
 * service with its CFOP. The constructor classifies the trip as state, interstate or foreign from
 * the emitter and destination municipalities, makes the invoice the window's DataContext, and then
 * either locks every control for viewing or resets the withholding and offers a weight computed
 * from the items. The confirm handler validates the choices, copies carrier data, the withheld
 * value, the generator municipality and the CFOP onto the same invoice object, raises
 * SelecaoSucesso and closes. LostFocus handlers normalize the numeric boxes and keep the
 * withheld-ICMS label equal to base times rate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor.Utilitarios;
using TextBox = Titanium.Controles.TextBox;
using ComboBox = Titanium.Controles.ComboBox;
using Controles = Titanium.Controles;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoTransporteNotaFiscal : Window
    {
        public RalritorEntidades Contexto;
        /// <summary>
        /// Invoice edited in place; it is also the DataContext, so anything this window writes is
        /// seen by the caller.
        /// </summary>
        private fiscal_nfe NotaFiscal;
        /// <summary>
        /// Set once in the constructor to "E", "I" or "N" and used only to pick which CFOP list
        /// fills cfopComboBox.
        /// </summary>
        private string TipoTransporteEstadualInter;
        /// <summary>
        /// Raised by the confirm handler just before closing, and only when every check has passed.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When permiteEditar is false, the window becomes a read-only view: the confirm button is
        /// hidden, so neither the click nor F9 can write back.
        /// </summary>
        public SelecaoTransporteNotaFiscal(fiscal_nfe notaFiscal, RalritorEntidades contexto, bool permiteEditar)
        {
            if (Owner != null) Owner.Opacity = 0.8;

            NotaFiscal = notaFiscal;
            Contexto = contexto;

            // "N" selects the international CFOP list; it is used whenever the emitter
            // municipality or the destination municipality is missing, before any state comparison.
            if (NotaFiscal.sistema_municipio_emitente == null || NotaFiscal.sistema_municipio_destinatario == null)
                TipoTransporteEstadualInter = "N";
            else if (NotaFiscal.sistema_municipio_emitente.esta_municipio != NotaFiscal.sistema_municipio_destinatario.esta_municipio)
                TipoTransporteEstadualInter = "I";
            else
                TipoTransporteEstadualInter = "E";

            InitializeComponent();

            // Model "65" invoices show a fixed freight-modality label in place of the selectable
            // combo.
            if (notaFiscal.ide_mod == "65")
            {
                modalidadeFreteComboBox.Visibility = Visibility.Hidden;
                modalidadeFreteNfceLabel.Visibility = Visibility.Visible;
            }

            DataContext = NotaFiscal;

            if (!permiteEditar)
            {
                confirmarButton.Visibility = Visibility.Hidden;
                // In view mode the withholding box is ticked exactly when a transport CFOP was
                // stored, since a CFOP is only kept when withholding was used.
                retencaoIcmsCheckBox.IsChecked = !string.IsNullOrWhiteSpace(notaFiscal.transp_CFOP);
                retencaoIcmsCheckBox.IsEnabled = false;

                foreach (var textBox in TreeHelper.FindChildren<TextBox>(this))
                    textBox.defineEditavel(false);

                foreach (var comboBox in TreeHelper.FindChildren<ComboBox>(this))
                    comboBox.defineEditavel(false);

                foreach (var pesquisaButton in TreeHelper.FindChildren<PesquisaButton>(this))
                    pesquisaButton.defineEditavel(false);
            }
            else
            {
                // Calling the unchecked handler directly clears the withholding fields and
                // disables their panels even if the box was already unchecked and no event fires.
                retencaoIcmsCheckBox.IsChecked = false;
                RetencaoIcmsCheckBox_OnUnchecked(null, null);
                
                // With the per-unit-weight parameter set to "S", volumes and weight are derived
                // from the items instead of typed.
                if(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PESO_POR_UNIDADE_NO_CADASTRO_DE_PRODUTOS_SN) == "S")
                {
                    var pesoEmKgCalculado = 0.0M;
                    var qtdVolumesCalculado = 0.0M;

                    // Example: items with qtde 2 and 3 and unit weights 1.5 kg and 0.4 kg give 5
                    // volumes and 2×1.5 + 3×0.4 = 4.2 kg.
                    foreach (var item in NotaFiscal.fiscal_nfe_item)
                    {
                        qtdVolumesCalculado += item.qtde_item ?? 0;

                        // The product expression is evaluated before ??, so an item with a null
                        // quantity adds 0 kg rather than failing.
                        if (item.ralritor_produto != null)
                            pesoEmKgCalculado += item.ralritor_produto.peso_kg_unidade * item.qtde_item ?? 0;
                    }

                    // The volume count is overwritten without asking; only the weight needs
                    // confirmation.
                    NotaFiscal.transp_qVol = qtdVolumesCalculado;

                    // The question is skipped when the computed weight already equals the stored
                    // gross weight, with a null gross weight read as 0.
                    if (pesoEmKgCalculado != (notaFiscal.transp_pesoB ?? 0) && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", o Peso dos Produtos que calculei é " + pesoEmKgCalculado + " Kg\nPosso gravá-lo como Peso Bruto e Peso Líquido da NF-e ?") == BotaoSelecao.Sim)
                        NotaFiscal.transp_pesoL = NotaFiscal.transp_pesoB = pesoEmKgCalculado;
                }
            }

            // No default case: if the value were outside "E", "I" and "N", the CFOP combo would
            // stay empty.
            switch (TipoTransporteEstadualInter)
            {
                case "E":
                    cfopComboBox.ItemsSource = new CfopTransporteEstadualItem().ListaItens;
                    break;
                case "I":
                    cfopComboBox.ItemsSource = new CfopTransporteInterestadualItem().ListaItens;
                    break;
                case "N":
                    cfopComboBox.ItemsSource = new CfopTransporteInternacionalItem().ListaItens;
                    break;
            }

            // The current selection is read before ItemsSource is replaced, because replacing the
            // list would otherwise drop it.
            var transportadorSelecionado = transportadorComboBox.SelectedValue;

            List<ItemCaixaCombinacao> listaTransportadores = new TransportadoresItem().ListaItens;
            // The "Nenhum" entry at index 0 lets the user choose no carrier; the confirm handler
            // treats a code that is not above 0 as that choice.
            listaTransportadores.Insert(0, new ItemCaixaCombinacao(null, 0, "Nenhum"));
            transportadorComboBox.ItemsSource = listaTransportadores;
            transportadorComboBox.SelectedValue = transportadorSelecionado;
            // With no stored carrier, the dialog opens on "Nenhum".
            if (transportadorSelecionado == null) transportadorComboBox.SelectedIndex = 0;

            // Called directly to load the plate box for the restored carrier, because setting
            // SelectedValue in code may not raise the event.
            TransportadorComboBox_OnSelectionChanged(null, null);

            // Focus is put on the modality combo, and a simulated Tab press then moves it on from
            // there.
            modalidadeFreteComboBox.Focus();
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Every failed check shows a message, focuses the offending control and returns without
        /// raising SelecaoSucesso.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (transportadorComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Um transportador deve ser selecionado.", CorFundo.Vermelho);
                transportadorComboBox.Focus();
                return;
            }

            if (modalidadeFreteComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Uma modalidade de frete deve ser selecionada.", CorFundo.Vermelho);
                modalidadeFreteComboBox.Focus();
                return;
            }

            // The withholding fields are only checked when the box is ticked; otherwise they were
            // cleared by the unchecked handler.
            if (retencaoIcmsCheckBox.IsChecked.Value)
            {
                var valorServico = 0.0M;
                // Unparsable text and zero are both rejected, whereas base and rate below only
                // need to parse, so zero passes for them.
                if (!decimal.TryParse(valorServicoTextBox.Text, out valorServico) || valorServico == 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do serviço deve ser preenchido e maior que zero.", CorFundo.Vermelho);
                    valorServicoTextBox.Focus();
                    return;
                }

                var valorBaseCalculo = 0.0M;
                if (!decimal.TryParse(bcRetencaoTextBox.Text, out valorBaseCalculo))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a base de cálculo da retenção deve ser preenchida.", CorFundo.Vermelho);
                    bcRetencaoTextBox.Focus();
                    return;
                }

                var valorAliquota = 0.0M;
                if (!decimal.TryParse(aliquotaIcmsRetencaoTextBox.Text, out valorAliquota))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a alíquota da retenção deve ser preenchida.", CorFundo.Vermelho);
                    aliquotaIcmsRetencaoTextBox.Focus();
                    return;
                }

                if (cfopComboBox.SelectedIndex < 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O CFOP deve ser preenchido.", CorFundo.Vermelho);
                    cfopComboBox.Focus();
                    return;
                }
            }

            // A code above 0 is a real carrier; otherwise the else branch blanks all carrier data
            // on the invoice.
            var codigoTransportador = (short)transportadorComboBox.SelectedValue;
            if (codigoTransportador > 0)
            {
                // The carrier company set is reloaded from the database first, so edits made
                // elsewhere since the context loaded are used.
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.geral_transportadora);
                var transportador = Contexto.geral_transportador.First(p => p.codi_transportador == codigoTransportador);

                // A carrier linked to a carrier company takes name, address, municipality, state
                // registration and tax id from that company; otherwise they come from the carrier
                // record or its owner.
                if (transportador.geral_transportadora != null)
                {
                    // Note that fields copied here stay on the invoice even if a later check
                    // returns.
                    NotaFiscal.transp_xNome = transportador.geral_transportadora.nome_transportadora;
                    NotaFiscal.transp_xEnder = TrataString.Trunca(transportador.geral_transportadora.ende_transportadora + " " + transportador.geral_transportadora.ende_nume +
                                                 " " + transportador.geral_transportadora.ende_complemento + " " + transportador.geral_transportadora.ende_bairro, 60);
                    NotaFiscal.transp_codi_municipio = transportador.geral_transportadora.codi_municipio;
                    // Only digits of the state registration are kept.
                    NotaFiscal.transp_ie = TrataString.RemoveNaoNumeros(transportador.geral_transportadora.nume_inscricao_estadual);

                    // If the company has both a CNPJ and a CPF, this block runs first and the CPF
                    // block below overwrites it, so the CPF wins.
                    if (!string.IsNullOrWhiteSpace(transportador.geral_transportadora.nume_cnpj))
                    {
                        NotaFiscal.transp_cnpj = transportador.geral_transportadora.nume_cnpj;
                        NotaFiscal.transp_cpf = "";
                    }

                    if (!string.IsNullOrWhiteSpace(transportador.geral_transportadora.nume_cpf))
                    {
                        NotaFiscal.transp_cpf = transportador.geral_transportadora.nume_cpf;
                        NotaFiscal.transp_cnpj = "";
                    }

                    // A company with neither CNPJ nor CPF stops the confirmation.
                    if (string.IsNullOrEmpty(transportador.geral_transportadora.nume_cnpj) && string.IsNullOrEmpty(transportador.geral_transportadora.nume_cpf))
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O CNPJ ou CPF da TRANSPORTADORA deve ser preenchido.", CorFundo.Vermelho);
                        transportadorComboBox.Focus();
                        return;
                    }
                }
                else
                {
                    // The owner's name, when present, is preferred over the carrier's own name.
                    NotaFiscal.transp_xNome = string.IsNullOrEmpty(transportador.nome_proprietario) ? transportador.nome_transportador : transportador.nome_proprietario;
                    NotaFiscal.transp_xEnder = TrataString.Trunca(transportador.ende_transportador + " " + transportador.ende_nume + " " + transportador.ende_complemento
                                               + " " + transportador.ende_bairro, 60);
                    NotaFiscal.transp_codi_municipio = transportador.codi_municipio;

                    // Tax id preference: owner CNPJ, then owner CPF, then the carrier's CPF;
                    // exactly one of CNPJ and CPF ends up non-empty unless all three are missing.
                    if (!string.IsNullOrEmpty(transportador.nume_cnpj_proprietario))
                    {
                        NotaFiscal.transp_cnpj = transportador.nume_cnpj_proprietario;
                        NotaFiscal.transp_cpf = "";
                    }
                    else
                    {
                        NotaFiscal.transp_cpf = string.IsNullOrEmpty(transportador.nume_cpf_proprietario) ? transportador.nume_cpf : transportador.nume_cpf_proprietario;
                        NotaFiscal.transp_cnpj = "";
                    }

                    // Vehicles whose plate state is "EX" may go without CPF or CNPJ.
                    if (transportador.plac_uf_veiculo != "EX" && string.IsNullOrEmpty(NotaFiscal.transp_cpf) && string.IsNullOrEmpty(NotaFiscal.transp_cnpj))
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O CPF ou CNPJ do Transportador/Proprietário deve ser preenchido.", CorFundo.Vermelho);
                        transportadorComboBox.Focus();
                        return;
                    }
            
                    // No state registration is carried for a carrier without a linked company.
                    NotaFiscal.transp_ie = "";
                }

                // Plate, plate state and RNTRC are copied in both branches, straight from the
                // carrier record.
                NotaFiscal.transp_placa = transportador.plac_veiculo;
                NotaFiscal.transp_ufPlaca = transportador.plac_uf_veiculo;
                NotaFiscal.transp_codigo_antt = transportador.nume_rntrc_veiculo;

                // A missing plate or a missing plate state is only a warning: answering yes keeps
                // going.
                if (string.IsNullOrEmpty(NotaFiscal.transp_placa))
                {
                    if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", a PLACA do Veículo Transportador não foi informada.\nPosso gravar assim mesmo ?", CorFundo.Vermelho) == BotaoSelecao.Nao)
                    {
                        transportadorComboBox.Focus();
                        return;
                    }
                }
                else
                    NotaFiscal.transp_ufPlaca = transportador.plac_uf_veiculo;

                if (!string.IsNullOrEmpty(NotaFiscal.transp_placa) && string.IsNullOrEmpty(NotaFiscal.transp_ufPlaca))
                {
                    if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", a UF da PLACA do Veículo Transportador não foi informada.\nPosso gravar assim mesmo ?", CorFundo.Vermelho) == BotaoSelecao.Nao)
                    {
                        transportadorComboBox.Focus();
                        return;
                    }
                }

                // Without a plate the plate state is blanked too.
                if (string.IsNullOrEmpty(NotaFiscal.transp_placa))
                    NotaFiscal.transp_ufPlaca = "";
            }
            else
            {
                // The plate itself is not cleared here; the selection handler already set
                // transp_placa to the empty plate box when "Nenhum" was chosen.
                NotaFiscal.transp_cpf = NotaFiscal.transp_cnpj = NotaFiscal.transp_ie = NotaFiscal.transp_xEnder = NotaFiscal.transp_xNome = NotaFiscal.transp_ufPlaca = "";
                NotaFiscal.transp_codi_municipio = 0;
            }

            if (retencaoIcmsCheckBox.IsChecked.Value)
            {
                // The withheld value is read back from the label text written by the base and rate
                // LostFocus handlers.
                NotaFiscal.transp_vICMSRet = decimal.Parse(valorIcmsRetencaoLabel.Content.ToString());
                // The generator municipality's IBGE code comes from the emitting company when one
                // is linked, else from the emitter relationship.
                NotaFiscal.transp_cMunFG = NotaFiscal.sistema_empresa_emitente != null ? NotaFiscal.sistema_empresa_emitente.sistema_municipio.codi_ibge :
                                                                                         NotaFiscal.geral_relacionamento_emitente.sistema_municipio.codi_ibge;
            }

            // The CFOP's four digits go to the XML's retTransp and tick the withholding on reopen.
            // Unticking clears the combo, so an invoice without withholding keeps no CFOP.
            NotaFiscal.transp_CFOP = (string) cfopComboBox.SelectedValue;

            // Subscribers are notified while the window is still open, then it closes.
            SelecaoSucesso(null, null);
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape cancels; F9 confirms, but only while the confirm button is visible, so read-only
        /// mode ignores it.
        /// </summary>
        private void SelecaoParcelas_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (confirmarButton.Visibility == Visibility.Visible)
                    confirmarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Centers the window horizontally on the primary screen: a 1920-pixel screen and an
        /// 800-pixel window give Left = 960 − 400 = 560.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var larguraDaTela = SystemParameters.PrimaryScreenWidth;
            Left = larguraDaTela / 2 - Width / 2;
            HorizontalAlignment = HorizontalAlignment.Center;
        }

        /// <summary>
        /// Opens the carrier list as a modal popup that returns its choice into
        /// transportadorComboBox.
        /// </summary>
        private void transportadorPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var listaTransportadores = new Titanium.Cadastro.Transportadores.ListaTransportadores
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = transportadorComboBox,
                    TipoComboBoxItem = typeof(TransportadoresItem)
                }
            };

            new Popup(listaTransportadores, GetWindow(this)).ShowDialog();

            // Both carrier sets are reloaded after the popup closes, so carriers added or changed
            // in it are seen by the list below and by the confirm handler.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.geral_transportadora);
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.geral_transportador);

            var transportadorSelecionado = transportadorComboBox.SelectedValue;

            // The list is rebuilt here through a different TransportadoresItem constructor than at
            // opening, with the code > 0 filter and "Nenhuma" argument, while the previous
            // selection is put back.
            transportadorComboBox.ItemsSource = new TransportadoresItem(p => p.codi_transportador > 0, "Nenhuma").ListaItens;
            transportadorComboBox.SelectedValue = transportadorSelecionado;

            TransportadorComboBox_OnSelectionChanged(null, null);
        }

        /// <summary>
        /// Unparsable, zero or negative text becomes the fixed text "0,00"; other values are
        /// reformatted with two decimals and group separators in the current culture.
        /// </summary>
        private void ImpedeNaoNumeroTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var valor = 0.0M;
            decimal.TryParse((e.Source as Controles.TextBox).Text, out valor);

            if (valor <= 0)
                (e.Source as Controles.TextBox).Text = "0,00";
            else
                (e.Source as Controles.TextBox).Text = string.Format("{0:###,###,##0.00}", valor);
        }

        /// <summary>
        /// Same as the non-number rule but also resets values above 100, so 150 becomes "0,00"
        /// while 12 becomes "12,00".
        /// </summary>
        private void ImpedeMaior100TextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var valor = 0.0M;
            decimal.TryParse((e.Source as Controles.TextBox).Text, out valor);

            if (valor <= 0 || valor > 100)
                (e.Source as Controles.TextBox).Text = "0,00";
            else
                (e.Source as Controles.TextBox).Text = string.Format("{0:###,###,##0.00}", valor);
        }

        /// <summary>
        /// Keeps the plate box and transp_placa in step with the chosen carrier.
        /// </summary>
        private void TransportadorComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (transportadorComboBox.SelectedValue == null) return;

            // The value goes through ToString and Int16.Parse, so it works whatever numeric type
            // the combo item boxed.
            var codigoTransportador = Int16.Parse(transportadorComboBox.SelectedValue.ToString());
            
            // Choosing "Nenhum" (code 0) empties the plate and disables its box.
            if (codigoTransportador == 0)
            {
                numeroPlacaTransportadorTextBox.Text = "";
                numeroPlacaTransportadorTextBox.IsEnabled = false;
            }
            else
            {
                // Looks up the carrier in the current context without reloading it; First throws
                // if the code is not found.
                var transportador = Contexto.geral_transportador.First(p => p.codi_transportador == codigoTransportador);
                numeroPlacaTransportadorTextBox.Text = transportador.plac_veiculo;
            }

            // Written whether or not a carrier was found, so the invoice's plate always mirrors
            // the box after this runs.
            NotaFiscal.transp_placa = numeroPlacaTransportadorTextBox.Text;
        }
        
        /// <summary>
        /// Ticking enables both the withholding panel and the CFOP panel together.
        /// </summary>
        private void RetencaoIcmsCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            retencaoIcmsStackPanel.IsEnabled = cfopTransporteStackPanel.IsEnabled = true;
        }

        /// <summary>
        /// Besides disabling the panels, every withholding input is emptied and the value label is
        /// reset.
        /// </summary>
        private void RetencaoIcmsCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            retencaoIcmsStackPanel.IsEnabled = cfopTransporteStackPanel.IsEnabled = false;

            valorServicoTextBox.SetValue(TextBox.TextProperty, "");
            bcRetencaoTextBox.SetValue(TextBox.TextProperty, "");
            aliquotaIcmsRetencaoTextBox.Text = "";
            valorIcmsRetencaoLabel.Content = "0,00";
            // Clearing the CFOP selection is what makes the confirm handler store a null CFOP when
            // withholding is off.
            cfopComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Normalizes the base, then recomputes the withheld ICMS as base × rate / 100; base 1000
        /// at rate 12 gives 120,00.
        /// </summary>
        private void ValorBaseCalculoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            ImpedeNaoNumeroTextBox_OnLostFocus(sender, e);

            var valorBaseCalculo = 0.0M;
            decimal.TryParse(bcRetencaoTextBox.Text, out valorBaseCalculo);

            var valorAliquota = 0.0M;
            decimal.TryParse(aliquotaIcmsRetencaoTextBox.Text, out valorAliquota);

            // Both base and rate handlers recompute this label, so it stays right whichever field
            // is edited last.
            valorIcmsRetencaoLabel.Content = string.Format("{0:###,###,###,##0.00}", valorBaseCalculo * (valorAliquota / 100));
        }

        /// <summary>
        /// Caps the rate to 0–100 through the other handler before recomputing the same withheld
        /// value.
        /// </summary>
        private void AliquotaIcmsRetencaoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            ImpedeMaior100TextBox_OnLostFocus(sender, e);

            var valorBaseCalculo = 0.0M;
            decimal.TryParse(bcRetencaoTextBox.Text, out valorBaseCalculo);

            var valorAliquota = 0.0M;
            decimal.TryParse(aliquotaIcmsRetencaoTextBox.Text, out valorAliquota);

            valorIcmsRetencaoLabel.Content = string.Format("{0:###,###,###,##0.00}", valorBaseCalculo * (valorAliquota / 100));
        }

        /// <summary>
        /// Quantity of volumes keeps three decimals and is not clamped, so a negative value stays
        /// negative.
        /// </summary>
        private void QuantidadeVolumesTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var valor = 0.0M;
            decimal.TryParse((e.Source as Controles.TextBox).Text, out valor);

            (e.Source as Controles.TextBox).Text = string.Format("{0:###,###,###,##0.000}", valor);
        }

        /// <summary>
        /// Two passes: the shared handler first turns non-positive input into "0,00", then the
        /// value is reformatted with three decimals, so 2,5 ends as "2,500".
        /// </summary>
        private void PesoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            ImpedeNaoNumeroTextBox_OnLostFocus(sender, e);

            var valor = 0.0M;
            decimal.TryParse((e.Source as Controles.TextBox).Text, out valor);

            (e.Source as Controles.TextBox).Text = string.Format("{0:###,###,###,##0.000}", valor);
        }

        /// <summary>
        /// Restores the owner's full opacity when the dialog closes.
        /// </summary>
        private void SelecaoTransporte_Closed(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }
    }
}
