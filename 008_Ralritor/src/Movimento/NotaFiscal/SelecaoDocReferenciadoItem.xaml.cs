/*
 * A WPF dialog that builds one referenced-document record for the given invoice, checks it
 * according to the chosen document model, then raises SelecaoSucesso and closes. The constructor
 * opens its own data context, and LimparTela binds a fresh record as DataContext. The model combo
 * shows either the access-key panels (55/65) or the number, series and emitter panels (01/04).
 * Leaving the NF-e number field, or the CNPJ field for non-01/04 models, runs LocalizarNFe, which
 * searches the company's fiscal_nfe rows to fill in the key. Escape cancels and F9 confirms.
 */
using Ralritor.Movimento.NotaFiscal.Relatorios;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Interaction logic for SelecaoDocReferenciadoItem.xaml
    /// </summary>
    public partial class SelecaoDocReferenciadoItem : Window
    {
        /// <summary>
        /// Opened in the constructor with the login connection string; LocalizarNFe runs its
        /// fiscal_nfe queries through it.
        /// </summary>
        public RalritorEntidades Contexto;
        private fiscal_nfe NotaFiscal;

        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;

        private fiscal_nfe_doc_referenciado _itemAtual;

        /// <summary>
        /// The record being edited; callers read it after SelecaoSucesso fires, because LimparTela
        /// replaces it with a new instance.
        /// </summary>
        public fiscal_nfe_doc_referenciado ItemAtual
        {
            get { return _itemAtual; }
            set { _itemAtual = value; }
        }

        /// <summary>
        /// NotaFiscal must be assigned before LimparTela, which reads its codi_nfe to link the new
        /// record to this invoice.
        /// </summary>
        public SelecaoDocReferenciadoItem(fiscal_nfe notaFiscal)
        {
            NotaFiscal = notaFiscal;
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            InitializeComponent();
            LimparTela();
        }

        public void LimparTela()
        {
            // Starts as model "55" with an empty key, so the form opens in the NF-e key layout.
            ItemAtual = new fiscal_nfe_doc_referenciado
            {
                codi_nfe = NotaFiscal.codi_nfe,
                mode_doc_ref = "55",
                nume_chave_nfe_referenciada = ""
            };
            DataContext = ItemAtual;
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Membership is a substring test on "55_65", so both "55" and "65" match (e.g. "65" is
            // found at position 3).
            if ("55_65".Contains(ItemAtual.mode_doc_ref))
            {
                // Only the length is tested: a 43-character key is refused and a 44-character one
                // is accepted.
                if (string.IsNullOrEmpty(chaveNfeReferenciadaTextBox.Text) || chaveNfeReferenciadaTextBox.Text.Length < 44)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a CHAVE da NF-e deve conter 44  dígitos.", CorFundo.Vermelho);
                    chaveNfeReferenciadaTextBox.Focus();
                    return;
                }
            }

            // For models 01/04 the checks run in order, and the first failure shows a message,
            // focuses its field and stops: emitter id present, only one of CPF/CNPJ, CNPJ for
            // model 01, number and series, month, year, state registration.
            if ("01_04".Contains(ItemAtual.mode_doc_ref))
            {
                if (string.IsNullOrEmpty(ItemAtual.emit_nf_ref_cpf) && string.IsNullOrEmpty(ItemAtual.emit_nf_ref_cnpj))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o CNPJ ou CPF do Emitente deve ser informado.", CorFundo.Vermelho);
                    cnpjEmitNfRefTextBox.Focus();
                    return;
                }
                if (!string.IsNullOrEmpty(ItemAtual.emit_nf_ref_cpf) && !string.IsNullOrEmpty(ItemAtual.emit_nf_ref_cnpj))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", APENAS o CNPJ ou o CPF do Emitente DEVE ser informado.", CorFundo.Vermelho);
                    cnpjEmitNfRefTextBox.Focus();
                    return;
                }
                if (ItemAtual.mode_doc_ref=="01" && string.IsNullOrEmpty(ItemAtual.emit_nf_ref_cnpj))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", p/ NF Modelo 1/1-A o CNPJ do Emitente deve ser informado.", CorFundo.Vermelho);
                    cnpjEmitNfRefTextBox.Focus();
                    return;
                }

                // A number of 0 is treated as not filled in.
                if ( ItemAtual.nume_nf_ref== 0 || string.IsNullOrEmpty(ItemAtual.seri_nf_ref))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Nº e a Série da NF são obrigatórios.", CorFundo.Vermelho);
                    numeroNfRefTextBox.Focus();
                    return;
                }

                short mes_ano_emi_mes = 0;
               
                    // The month/year text is read as MMYYYY. Null becomes "" and PadRight(6) keeps
                    // Substring in range. For example, "032024" gives "03", which parses to 3 and
                    // is accepted; an empty value gives blanks, the parse fails, the month stays 0
                    // and is refused.
                    short.TryParse((ItemAtual.emis_nf_ref_mes_ano ?? "").PadRight(6).Substring(0, 2), out mes_ano_emi_mes);
                    if (mes_ano_emi_mes<1 || mes_ano_emi_mes > 12)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Mês da Emissão foi recusado.", CorFundo.Vermelho);
                        mesAnoNfRefTextBox.Focus();
                        return;
                    }

                short mes_ano_emi_ano = 0;

                // Characters 2 to 5 are the year, and only the current year or the one before
                // passes. In year Y, "12" followed by Y-1 is accepted and Y-2 is refused; an
                // unparsable year stays 0 and is refused.
                short.TryParse((ItemAtual.emis_nf_ref_mes_ano ?? "").PadRight(6).Substring(2, 4), out mes_ano_emi_ano);
                if (mes_ano_emi_ano > DateTime.Today.Year || mes_ano_emi_ano < DateTime.Today.Year-1)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Ano da Emissão foi recusado.", CorFundo.Vermelho);
                    mesAnoNfRefTextBox.Focus();
                    return;
                }

                double ieDouble = 0;
                
                    // A value that is null, does not parse, or parses to 0 leaves ieDouble at 0.
                    // It then passes only if it is exactly "ISENTO", since the comparison is
                    // case-sensitive.
                    double.TryParse(ItemAtual.emit_nf_ref_ie, out ieDouble);
                    if (ieDouble == 0 && ItemAtual.emit_nf_ref_ie!="ISENTO")
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Inscrição Estadual do Emitente deve ser informada com NÚMEROS ou a expressão 'ISENTO'.", CorFundo.Vermelho);
                        inscEstEmitRefTextBox.Focus();
                        return;
                    }
                
            }


            // Reached when every check for the model passes, or when the model is in neither
            // group, which skips all validation.
            SelecaoSucesso(null,null);
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both keys are marked handled in the preview phase, so focused child controls never
        /// receive them. F9 confirms only while the confirm button is visible.
        /// </summary>
        private void SelecaoNotaFiscalNfeReferenciada_OnPreviewKeyDown(object sender, KeyEventArgs e)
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
        /// Applies panel visibility for the initial model, since no selection change has fired yet
        /// from user input.
        /// </summary>
        private void SelecaoNotaFiscalNfeReferenciada_OnLoaded(object sender, RoutedEventArgs e)
        {
            modeloDocComboBox_SelectionChanged(null, null);
        }

        private void numeroNfeReferenciadaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            LocalizarNFe();
        }

        /// <summary>
        /// A number of 0, including unparsable text, means manual entry: the CNPJ is cleared and
        /// the key box is enabled. Otherwise the NF-e is looked up by number within the logged-in
        /// company.
        /// </summary>
        private void LocalizarNFe()
        {
            int numeroNf = 0;

            int.TryParse(numeroNfeReferenciadaTextBox.Text, out numeroNf);
            if (numeroNf == 0)
            {
                cnpjEmitNfRefTextBox.Text = "";
                chaveNfeReferenciadaTextBox.IsEnabled = true;
                chaveNfeReferenciadaTextBox.Focus();
            }
            else
            {
                // When the list screen type is "S" and the parent invoice has ide_finNFe "4", only
                // rows typed "T" or "E" are candidates. ToList runs the query at once.
                var lstNf = (ListaNotasFiscais.TipoNotaFiscal == "S" && NotaFiscal.ide_finNFe == "4")
                    ?Contexto.fiscal_nfe.Where(p => p.ide_nNF == numeroNf && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && (p.tipo_nfe_entrada_saida == "T" || p.tipo_nfe_entrada_saida == "E")).ToList()
                    : Contexto.fiscal_nfe.Where(p => p.ide_nNF == numeroNf && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).ToList();

                if (lstNf.Any()==false)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario+ ", a NF-e com o nº " +numeroNf+" não foi localizada.\nVocê pode informar a CHAVE da NF-e Referenciada.",CorFundo.Ambar);

                    // On a miss, the number, CNPJ and key are cleared and the key box is unlocked,
                    // so the user can type the key directly.
                    numeroNfeReferenciadaTextBox.Text = "";
                    cnpjEmitNfRefTextBox.Text = "";
                    numeroNfeReferenciadaTextBox.Text = "";
                    ItemAtual.nume_chave_nfe_referenciada = "";
                    chaveNfeReferenciadaTextBox.IsEnabled = true;
                    chaveNfeReferenciadaTextBox.Focus();
                }

                else
                {
                    var nfRef = lstNf.First();

                    // Several invoices can share a number across emitters. The typed CNPJ, with
                    // dots, slashes, hyphens and underscores removed, must then equal one row's
                    // ide_emit_cnpj exactly.
                    if (lstNf.Count() > 1)
                    {
                        var cnpj = cnpjEmitNfRefTextBox.Text.Replace(".", "").Replace("/", "").Replace("-", "").Replace("_", "");
                        if (string.IsNullOrEmpty(cnpj))
                        {
                            MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, existem {lstNf.Count()} NF-e com este nº.\nInforme o CNPJ do Emitente da NF referenciada.", CorFundo.Ambar);
                            cnpjEmitNfRefTextBox.Focus();
                            return;
                        }
                        nfRef = lstNf.FirstOrDefault(p => p.ide_emit_cnpj == cnpj);
                        if (nfRef == null)
                        {
                            MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, não existe NF com este Nº emitida pelo CNPJ {cnpjEmitNfRefTextBox.Text}", CorFundo.Ambar);
                            cnpjEmitNfRefTextBox.Focus();
                            return;
                        }
                    }else
                    {
                        // With a single match, the emitter CNPJ is taken from that row instead of
                        // from the user.
                        ItemAtual.emit_nf_ref_cnpj = lstNf.First().ide_emit_cnpj;
                    }

                    // The key comes from the matched row's protocol. The key box is locked so it
                    // stays consistent with the lookup, and it is reopened only when a later
                    // lookup finds nothing or gets number 0.
                    ItemAtual.nume_chave_nfe_referenciada = nfRef.protNFe_infProt_chNFe;
                    chaveNfeReferenciadaTextBox.IsEnabled = false;
                    confirmarButton.Focus();
                }
            }
        }

        /// <summary>
        /// The controls can still be null while the XAML loads, and SelectedValue can be null
        /// before any selection. Models 55/65 show the key panels, 01/04 show the number/emitter
        /// panels, and any other value hides both.
        /// </summary>
        private void modeloDocComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (modeloDocComboBox == null || modeloDocComboBox.SelectedValue == null)
                return;

            var modDoc = modeloDocComboBox.SelectedValue.ToString();
            nfeStackPanel.Visibility = numeroNFeStackPanel.Visibility = "55_65".Contains(modDoc) ? Visibility.Visible : Visibility.Collapsed;
            dadosNf1aProdutoStackPanel.Visibility = numeroNf1aProdutorStackPanel.Visibility = "01_04".Contains(modDoc) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Runs on every activation, so returning to the window always puts focus on the model
        /// combo.
        /// </summary>
        private void SelecaoDocReferenciadoItem_OnActivated(object sender, EventArgs e)
        {
            modeloDocComboBox.Focus();
        }

        /// <summary>
        /// For key-based models, typing a CNPJ repeats the lookup, which is how a number shared by
        /// several emitters gets resolved.
        /// </summary>
        private void CnpjEmitNfRefTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (modeloDocComboBox.SelectedValue == null)
                return;

            var modDoc = modeloDocComboBox.SelectedValue.ToString();
            if (! "01_04".Contains(modDoc))
                LocalizarNFe();
        }


    }
}
