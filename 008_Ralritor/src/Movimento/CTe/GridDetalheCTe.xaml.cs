/*
 * Backs the CT-e detail form. It fills a new conhecimento from the registered company and its
 * fiscal_emissor_nf row, checks and completes the record before it is stored, builds the
 * 44-character access key, and opens the transmission, cancellation, DACTE, correction-letter,
 * XML-export and e-mail dialogs. Most handlers read the record from View.CurrentItem and write
 * through the shared RalritorEntidades context. The status in situ_cte drives the flow: NOVO
 * becomes EM DIGITAÇÃO once a child dialog or a referenced NF-e is saved, AntesDeGravar turns it
 * into GRAVADO, and a successful transmission sets TRANSMITIDO or EM CONTINGÊNCIA. The next-number
 * counter in fiscal_emissor_nf is reloaded from the store before each read, then moved forward or
 * back as numbers are used or freed.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Xml;
using Ralritor.Cadastro.TabelasFiscais.Cfop;
using Ralritor.Movimento.CTe.Relatorios;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Cadastro.Transportadores;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Utilitarios.TrataString;

#endregion

namespace Ralritor.Movimento.CTe
{
    public partial class GridDetalheCTe : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Set once from the constructor argument. Every query, delete, refresh and SaveChanges
        /// below goes through this one context, so changes made by different handlers are saved
        /// together.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Permission value the host can check for this screen. It always returns the same enum
        /// member.
        /// </summary>
        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_CTeTL;
        /// <summary>
        /// Starts as the empty list set in the constructor.
        /// </summary>
        public List<string> ErrosValidacao { set; get; }
        /// <summary>
        /// Taken from DetalheCTe.View in the constructor. Its CurrentItem is the fiscal_cte the
        /// handlers read and write, and AddNew on it creates new records in InicializaNovo.
        /// </summary>
        private BindingListCollectionView View;
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;

        /// <summary>
        /// The control the host focuses first. InicializaNovo also hooks its visibility changes so
        /// that it takes focus.
        /// </summary>
        public UIElement PrimeiroCampo => tipoServicoComboBox;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Order matters here. InitializeComponent must run before the named controls exist. The
        /// DataContext is then pointed at the fiscal_cte that is current in DetalheCTe.View, so the
        /// XAML bindings start on that record.
        /// </summary>
        public GridDetalheCTe(RalritorEntidades contexto)
        {
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = DetalheCTe.View;
            this.DataContext = View.CurrentItem as fiscal_cte;
        }

        /// <summary>
        /// Runs each time the control is loaded. It first updates a GRAVADO record from an
        /// authorised XML found on disk. It then sets the status panels and field locks and reloads
        /// the three relationship combos. For stored records only, it also restores the UF and
        /// municipality combos and refreshes the CFOP list.
        /// </summary>
        private void GridDetalheCTe_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_cte;
            #region Atualiza situacao GRAVADO para TRANSMITIDO no caso do segundo processo de autorizacao ja ter sido realizado.
            // Only a GRAVADO record that has an emission date is looked up, because that date
            // supplies the year-month folder name in the path.
            if (itemAtual.situ_cte == "GRAVADO" && !GerenciadorObjetos.EstaNullOuMinValue(itemAtual.ide_dEmi))
            {
                var pastaCtesEnviados = Path.Combine(Login.PastaArquivosComunsValrazo, "CTe");
                var ano = itemAtual.ide_dEmi.Value.ToString("yyyyMM");
                // Path parts, in order: the common folder, then CTe, then the company's CNPJ. When
                // the CNPJ is empty, the state registration reduced to digits is used instead.
                // Then come Enviado, Autorizados, the emission year and month as yyyyMM, and
                // finally the key followed by -procCTe.xml.
                var caminhoXMLProcCte = Path.Combine(pastaCtesEnviados, string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj) ? TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual) : Login.EmpresaRegistrada.nume_cnpj, "Enviado", "Autorizados", ano, $"{itemAtual.protCTe_infProt_chCTe}-procCTe.xml");
                if (File.Exists(caminhoXMLProcCte))
                {
                    XmlDocument procCte = new XmlDocument();
                    procCte.Load(caminhoXMLProcCte);
                    // Each tag lookup takes the last matching element in the document. A missing
                    // tag leaves the stored field as it was.
                    var elementosXML = procCte.GetElementsByTagName("dhRecbto");
                    if (elementosXML.Count > 0)
                        itemAtual.protCTe_infProt_dhRecbto = DateTime.Parse(elementosXML[elementosXML.Count - 1].InnerText.ToString());
                    elementosXML = procCte.GetElementsByTagName("nProt");
                    if (elementosXML.Count > 0)
                        itemAtual.protCTe_infProt_nProt = elementosXML[elementosXML.Count - 1].InnerText.ToString();
                    elementosXML = procCte.GetElementsByTagName("digVal");
                    if (elementosXML.Count > 0)
                        itemAtual.protCTe_infProt_digVal = elementosXML[elementosXML.Count - 1].InnerText.ToString();

                    // The receipt time becomes the emission date and time. The hour is the text
                    // after the first space of the date's ToString, so it relies on the current
                    // culture printing the date, a space and then the time.
                    itemAtual.ide_dEmi = itemAtual.protCTe_infProt_dhRecbto;
                    var hora = itemAtual.protCTe_infProt_dhRecbto.ToString().Split(' ')[1];
                    itemAtual.ide_hEmi = TimeSpan.Parse(hora.ToString());
                    itemAtual.situ_cte = "TRANSMITIDO";
                    // Saved at once, so the TRANSMITIDO status and protocol data are stored even
                    // if the form is closed without saving.
                    Contexto.SaveChanges();
                }
            }
            #endregion
            tipoEmissorEmitenteDestinatarioLabel.Content = "Emitente:";
            // Both panels are first set from the status. The blocks below set them Visible again
            // and fill the labels with the cancellation or closing data.
            cancelamentoStackPanel.Visibility = itemAtual.situ_cte == "CANCELADO" ? Visibility.Visible : Visibility.Collapsed;
            encerramentoStackPanel.Visibility = itemAtual.situ_cte == "ENCERRADO" ? Visibility.Visible : Visibility.Collapsed;
            if (itemAtual.situ_cte == "CANCELADO")
            {
                cancelamentoStackPanel.Visibility = Visibility.Visible;
                dadosCancelamentoLabel.Content = " em " + itemAtual.cancCTe_dhCanc + " Motivo:" + itemAtual.cancCTe_xJust;
            }
            if (itemAtual.situ_cte == "ENCERRADO")
            {
                encerramentoStackPanel.Visibility = Visibility.Visible;
                dadosEncerramentoLabel.Content = " em " + itemAtual.encCTe_dhEnc + " Protocolo:" + itemAtual.encCTe_nProt;
            }
            // A substring test on one joined string. Any status that appears inside it, such as
            // CANCELADO or DENEGADO, locks the number, series and date boxes.
            if ("TRANSMITIDO_CANCELADO_ENCERRADO_DENEGADO".Contains(itemAtual.situ_cte))
                numeroCTeTextBox.IsEnabled = serieTextBox.IsEnabled = dataEmissaoTextBox.IsEnabled = false;
            // Atualiza remetente, destinatario e tomador selecionado apos vir de outra tela de cadastro
            var ListaSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 10 && p.stat_ativo).ListaItens;
            // Each combo's selection is kept, or 0 when nothing is selected. It is put back after
            // the new ItemsSource is assigned, so a party chosen in another screen shows in the
            // refreshed list.
            dynamic valorSelecionado = relacionamentoRemetenteComboBox.SelectedValue ?? 0;
            relacionamentoRemetenteComboBox.ItemsSource = ListaSource;
            relacionamentoRemetenteComboBox.SelectedValue = valorSelecionado;
            valorSelecionado = relacionamentoDestinatarioComboBox.SelectedValue ?? 0;
            relacionamentoDestinatarioComboBox.ItemsSource = ListaSource;
            relacionamentoDestinatarioComboBox.SelectedValue = valorSelecionado;
            valorSelecionado = relacionamentoTomadorComboBox.SelectedValue ?? 0;
            relacionamentoTomadorComboBox.ItemsSource = ListaSource;
            relacionamentoTomadorComboBox.SelectedValue = valorSelecionado;
            
            // Hidden by default. For stored records it is shown again below when ide_tpServ is not
            // 0.
            dadosCteOriginalButton.Visibility = Visibility.Hidden;
            
            // New records stop here. The UF, municipality and CFOP refresh below runs only for
            // records that already exist.
            if (View.IsAddingNew)
                return;
            #region Atualiza UF e Municipios com Code-Behind so porque o ItemsControl de municipios eh escondido inicialmente pelo listBox anterior ##Evitar consulta no BD
            if (itemAtual.ide_tpServ != "0")
                dadosCteOriginalButton.Visibility = Visibility.Visible;
            // The same pattern is applied to each of the three municipality codes. The
            // municipality row gives its state for the UF combo, and code -1 selects EXTERIOR
            // instead. Calling UfComboBox_OnLostFocus with that combo then reloads the matching
            // municipality list, so the bound code can be displayed.
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_municipio_env))
            {
                var municipioSimplicado = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemAtual.codi_municipio_env);
                if (municipioSimplicado != null)
                {
                    ufEmissaoComboBox.SelectedValue = municipioSimplicado.codi_municipio == -1 ? "EXTERIOR" : municipioSimplicado.esta_municipio;
                    UfComboBox_OnLostFocus(ufEmissaoComboBox, null);
                }
            }
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_municipio_ini))
            {
                var municipioSimplicado = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemAtual.codi_municipio_ini);
                if (municipioSimplicado != null)
                {
                    ufCargaComboBox.SelectedValue = municipioSimplicado.codi_municipio == -1 ? "EXTERIOR" : municipioSimplicado.esta_municipio;
                    UfComboBox_OnLostFocus(ufCargaComboBox, null);
                }
            }
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_municipio_fim))
            {
                var municipioSimplicado = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemAtual.codi_municipio_fim);
                if (municipioSimplicado != null)
                {
                    ufDescargaComboBox.SelectedValue = municipioSimplicado.codi_municipio == -1 ? "EXTERIOR" : municipioSimplicado.esta_municipio;
                    UfComboBox_OnLostFocus(ufDescargaComboBox, null);
                }
            }
            #endregion
            // Null arguments are passed because the method reads neither of them.
            AtualizaListaCfop(null, null);
        }

        /// <summary>
        /// Adds a new record to the shared view and fills its defaults from the registered company
        /// and its fiscal_emissor_nf row. The emissor table is reloaded with StoreWins first, so
        /// the series and next number reflect the database rather than values already held by the
        /// context. First throws when the company has no emissor row.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            dynamic novoRegistro = View.AddNew();
            novoRegistro.ide_dEmi = DateTime.Now.Date;
            // The seconds are dropped, so the stored time has whole minutes only.
            novoRegistro.ide_hEmi = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
            // NOVO marks a record nothing has been typed into yet. Adding a referenced NF-e or
            // saving one of the child dialogs moves it to EM DIGITAÇÃO and reserves its number.
            novoRegistro.situ_cte = "NOVO";
            novoRegistro.tot_cUnid = "99";
            novoRegistro.ide_tpAmb = "1";
            novoRegistro.ide_mod = "57"; 
            // The process text is the system name, then " Tit ", then the version text cut at its
            // first lowercase d, with "Versão " replaced by v. The whole is truncated to 20
            // characters and trimmed. For example, a version text "Versão 5.1 d" becomes "v5.1 ".
            novoRegistro.ide_verProc = TrataString.Trunca(Login.NomeSistema + " Tit " + Login.VersaoSistema.Split('d')[0].Replace("Versão ", "v"),20).Trim();
            novoRegistro.ide_procEmi = "0";
            novoRegistro.ide_tpEmis = "1";
            novoRegistro.ide_tpCTe = "0";
            novoRegistro.ide_tpTomador = "0";
            novoRegistro.ide_tpServ = "0";
            novoRegistro.infModal_tpModal = "1";
            novoRegistro.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
            var emissor = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa==Login.EmpresaRegistrada.codi_empresa);
            // COLOCAR EMPRESA EMITENTE E SERIE E NUMERO DE CTe
            #region Emitente
            var empresa = Login.EmpresaRegistrada;
            novoRegistro.codi_empresa_emitente = Login.EmpresaRegistrada.codi_empresa;
            novoRegistro.ide_emit_xNome = empresa.nome_razao_social;
            novoRegistro.ide_emit_xFant= empresa.nome_fantasia;
            novoRegistro.ide_emit_CNPJ = empresa.nume_cnpj;
            novoRegistro.ide_emit_CPF = empresa.nume_cpf;
            // Hyphens and dots are removed from the state registration. AntesDeGravar applies the
            // same cleaning to the three parties' registrations.
            novoRegistro.ide_emit_IE = empresa.nume_inscricao_estadual.Replace("-", "").Replace(".", "");
            novoRegistro.ide_emit_xLgr = empresa.ende_logradouro;
            novoRegistro.ide_emit_xCpl = empresa.ende_complemento;
            // An empty street number is stored as SN. The remetente, destinatário and tomador
            // numbers follow the same rule in AntesDeGravar.
            novoRegistro.ide_emit_nro = string.IsNullOrEmpty(empresa.ende_numero) ? "SN" : empresa.ende_numero;
            novoRegistro.ide_emit_xBairro = empresa.ende_bairro;
            novoRegistro.ide_emit_CEP = empresa.ende_cep;
            novoRegistro.ide_emit_codi_municipio = empresa.codi_municipio;
            #endregion
            // SERIE E NUMERO DE CTe
            novoRegistro.ide_serie = emissor.nume_serie_cte ?? "1";
            // A counter of 0 starts numbering at 1; any other counter value is used as it is, so
            // counter 57 gives nCT 57. The counter itself is moved forward later, by
            // AtualizaProximoNumero or AntesDeGravar.
            novoRegistro.ide_nCT = (int?)(emissor.nume_proximo_cte == 0 ? 1 : emissor.nume_proximo_cte);
            var municipioEmpresa = Login.EmpresaRegistrada.sistema_municipio;
            // Both the emission place and the loading place start at the company's municipality.
            // The UF combos are set directly because their values decide which municipalities are
            // listed.
            ufEmissaoComboBox.SelectedValue = ufCargaComboBox.SelectedValue = municipioEmpresa.esta_municipio;
            municipioEmissaoComboBox.Text = municipioCargaComboBox.Text = municipioEmpresa.nome_municipio.ToUpper();
            novoRegistro.codi_municipio_env = novoRegistro.codi_municipio_ini = municipioEmpresa.codi_municipio;
            // ConversorUfCodigo turns the state abbreviation into cUF. That value is the first
            // part of the access key built in AntesDeGravar and MontaChave.
            novoRegistro.ide_cUF = new ConversorUfCodigo().Convert(municipioEmpresa.esta_municipio, null, null, null)
                .ToString().ToUpper();
            // The company's latest CT-e, the one with the highest codi_cte, supplies the RNTRC and
            // the tax percentage. With no previous CT-e these two fields stay unset.
            fiscal_cte ultimoCTe =
                Contexto.fiscal_cte.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                    .OrderByDescending(q => q.codi_cte)
                    .FirstOrDefault();
            if (ultimoCTe != null)
            {
                #region Cte anterior
                novoRegistro.ide_emit_rntrc = ultimoCTe.ide_emit_rntrc;
                novoRegistro.vPercTrib = ultimoCTe.vPercTrib;
                #endregion
            }
            fiscal_emissor_nf Emissor = emissor;
            // The additional text for the taxpayer and for the tax office comes from the emissor
            // row read above.
            novoRegistro.infAdic_infCpl = Emissor.info_adicionais_contribuinte;
            novoRegistro.infAdic_infAdFisco = Emissor.info_adicionais_fisco;
            // Moving the view and resetting DataContext make the bindings target the new record
            // instead of the one that was current before.
            DetalheCTe.View.MoveCurrentTo(novoRegistro);
            DataContext = novoRegistro;
            // Each call adds one more handler. From then on, the first field takes focus whenever
            // its visibility changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }
        /// <summary>
        /// Runs before a save and returns false to stop it. The checks run in a fixed order, and
        /// the first failure shows a message, focuses the field and returns. After the checks it
        /// copies the three parties' data into the record, builds the observation text, advances
        /// the status and recomputes the key. Last, it checks the emissor counter and moves it
        /// forward. Fields changed before a later check fails stay changed on the tracked entity.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as fiscal_cte;
            // A negative cargo value always blocks the save. A value of zero is allowed only after
            // the user confirms.
            if (itemAtual.tot_vCarga < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o CT-e não pode ter valor menor que zero.");
                valorCargaTextBox.Focus();
                return false;
            }
            if (itemAtual.tot_vCarga == 0)
            {
                if (MensagemAlerta.Pergunta("Posso GRAVAR o CT-e com Valor TOTAL igual a R$ 0,00 ?",
                    CorFundo.Laranja, BotoesVisiveis.SomenteSim_e_Nao) == BotaoSelecao.Nao)
                {
                    valorCargaTextBox.Focus();
                    return false;
                }
            }
            // An RNTRC shorter than 8 characters only shows a warning; the method goes on and the
            // save can still succeed. An empty RNTRC is not checked.
            if (!string.IsNullOrEmpty(itemAtual.ide_emit_rntrc) && itemAtual.ide_emit_rntrc.Length < 8)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o RNTRC deve ter 8 dígitos.");
                rntrcEmitenteTextBox.Focus();
            }
            #region Valida campos relacionados a carga
            // The two quantities may not both be zero. Either a gross weight or a quantity in
            // another unit is enough.
            if (itemAtual.tot_qBruto == 0 && itemAtual.tot_qUnid == 0)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario +
                    ", é necessário informar o Peso Bruto ou outra Unidade de Medida da Carga");
                pesoBrutoCargaTextBox.Focus();
                return false;
            }
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_cfop))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a CFOP não foi informada corretamente.");
                cfopComboBox.Focus();
                return false;
            }
            #endregion
            #region Valida serie e numero duplicados
            if (string.IsNullOrEmpty(itemAtual.ide_serie))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário preencher a série do CT-e.");
                serieTextBox.Focus();
                return false;
            }
            if (itemAtual.ide_nCT == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário preencher o Número da do CT-e.");
                numeroCTeTextBox.Focus();
                return false;
            }
            // A duplicate has the same number, series, model and company but a different codi_cte.
            // This keeps the record being edited from matching itself.
            fiscal_cte itemDuplicado = Contexto.fiscal_cte.FirstOrDefault(
                    p => p.ide_nCT == itemAtual.ide_nCT && p.codi_cte != itemAtual.codi_cte
                         && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                         && p.ide_mod == itemAtual.ide_mod && p.ide_serie == itemAtual.ide_serie);
            if (itemDuplicado != null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", já existe um CT-e de mesmo número, série e modelo emitida em " + itemDuplicado.ide_dEmi.Value.ToShortDateString());
                numeroCTeTextBox.Focus();
                return false;
            }
            #endregion
            #region Valida serie pra pessoa física
            // An emitter without a CNPJ must use a series that parses into 920 to 969. Text that
            // does not parse leaves 0 and is rejected. For example, series 1 fails and 925 passes.
            if (string.IsNullOrEmpty(itemAtual.ide_emit_CNPJ))
            {
                short serieNf = 0;
                short.TryParse(itemAtual.ide_serie, out serieNf);
                if (serieNf < 920 || serieNf > 969)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", a série do CT-e para emitente Pessoa Física deve ser 920 a 969.");
                    serieTextBox.Focus();
                    return false;
                }
            }
            #endregion
            #region Atualiza Dados do Remetente
            // FirstOrDefault returns null when no remetente is chosen, and the save is then
            // stopped. The same applies to the destinatário and the tomador below.
            geral_relacionamento relacionamento = Contexto.geral_relacionamento.FirstOrDefault(
                p => p.codi_relacionamento == itemAtual.codi_relacionamento_remetente);
            if (relacionamento == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário informar o Remetente.");
                relacionamentoRemetenteComboBox.Focus();
                return false;
            }
            // The party's stored name, documents and address are copied into the ide_rem fields,
            // so the CT-e keeps them as they were at save time. The IE is replaced only when the
            // party has one; otherwise the earlier value stays.
            itemAtual.ide_rem_xNome = relacionamento.nome_razao_social;
            itemAtual.ide_rem_xFant = relacionamento.nome_fantasia;
            itemAtual.ide_rem_CNPJ = relacionamento.nume_cnpj;
            itemAtual.ide_rem_CPF = relacionamento.nume_cpf;
            if (!string.IsNullOrEmpty(relacionamento.nume_ie))
                itemAtual.ide_rem_IE = relacionamento.nume_ie.Replace("-", "").Replace(".", "");
            itemAtual.ide_rem_xLgr = relacionamento.ende_logradouro;
            itemAtual.ide_rem_xCpl = relacionamento.ende_complemento;
            itemAtual.ide_rem_nro = string.IsNullOrEmpty(relacionamento.ende_nume) ? "SN" : relacionamento.ende_nume;
            itemAtual.ide_rem_xBairro = relacionamento.ende_bairro;
            itemAtual.ide_rem_CEP = relacionamento.ende_cep;
            itemAtual.ide_rem_codi_municipio = relacionamento.codi_municipio;
            #endregion
            #region Atualiza Dados do Destinatario
            relacionamento =
                Contexto.geral_relacionamento.FirstOrDefault(
                    p => p.codi_relacionamento == itemAtual.codi_relacionamento_destinatario);
            if (relacionamento == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário informar o Destinatário.");
                relacionamentoDestinatarioComboBox.Focus();
                return false;
            }
            itemAtual.ide_dest_xNome = relacionamento.nome_razao_social;
            itemAtual.ide_dest_CNPJ = relacionamento.nume_cnpj;
            itemAtual.ide_dest_CPF = relacionamento.nume_cpf;
            if (!string.IsNullOrEmpty(relacionamento.nume_ie))
                itemAtual.ide_dest_IE = relacionamento.nume_ie.Replace("-", "").Replace(".", "");
            itemAtual.ide_dest_xLgr = relacionamento.ende_logradouro;
            itemAtual.ide_dest_xCpl = relacionamento.ende_complemento;
            itemAtual.ide_dest_nro = string.IsNullOrEmpty(relacionamento.ende_nume) ? "SN" : relacionamento.ende_nume;
            itemAtual.ide_dest_xBairro = relacionamento.ende_bairro;
            itemAtual.ide_dest_CEP = relacionamento.ende_cep;
            itemAtual.ide_dest_codi_municipio = relacionamento.codi_municipio;
            // For tomador types other than 0 and 3, the tomador must differ from both the
            // remetente and the destinatário. For types 0 and 3,
            // TomadorFreteComboBox_OnSourceUpdated copies the remetente or the destinatário into
            // the tomador, so equality is expected there.
            if (itemAtual.ide_tpTomador != "0" && itemAtual.ide_tpTomador != "3")
            {
                if (itemAtual.codi_relacionamento_remetente == itemAtual.codi_relacionamento_tomador)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ",o Tomador do Frete não pode ser igual ao Remetente");
                    tomadorFreteComboBox.Focus();
                    return false;
                }
                if (itemAtual.codi_relacionamento_destinatario == itemAtual.codi_relacionamento_tomador)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ",o Tomador do Frete não pode ser igual ao Destinatário");
                    tomadorFreteComboBox.Focus();
                    return false;
                }
            }
            #endregion
            #region Atualiza Dados do Tomador
            relacionamento =
                Contexto.geral_relacionamento.FirstOrDefault(
                    p => p.codi_relacionamento == itemAtual.codi_relacionamento_tomador);
            if (relacionamento == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário informar o Tomador.");
                relacionamentoTomadorComboBox.Focus();
                return false;
            }
            itemAtual.ide_toma_xNome = relacionamento.nome_razao_social;
            itemAtual.ide_toma_CNPJ = relacionamento.nume_cnpj;
            itemAtual.ide_toma_CPF = relacionamento.nume_cpf;
            if (!string.IsNullOrEmpty(relacionamento.nume_ie))
                itemAtual.ide_toma_IE = relacionamento.nume_ie.Replace("-", "").Replace(".", "");
            itemAtual.ide_toma_xLgr = relacionamento.ende_logradouro;
            itemAtual.ide_toma_xCpl = relacionamento.ende_complemento;
            itemAtual.ide_toma_nro = string.IsNullOrEmpty(relacionamento.ende_nume) ? "SN" : relacionamento.ende_nume;
            itemAtual.ide_toma_xBairro = relacionamento.ende_bairro;
            itemAtual.ide_toma_CEP = relacionamento.ende_cep;
            itemAtual.ide_toma_codi_municipio = relacionamento.codi_municipio;
            #endregion
            #region Atualiza campos de observacao
            // The observation text is rebuilt on every save from the vehicle plate, driver name
            // and driver CPF, so a manual edit of it is replaced. When vTotTrib is above zero, the
            // tax sentence is appended with two decimals in the current culture's number format.
            itemAtual.infAdic_xObsl = "Veículo:" + TrataString.FormataPlacaVeiculo(itemAtual.veic_tracao_placa) +
                                      " Motorista:" + itemAtual.nome_motorista +
                                      " CPF:" + TrataString.FormataCpf(itemAtual.ncpf_motorista, false);
            if (itemAtual.vTotTrib > 0)
                itemAtual.infAdic_xObsl += ". Valor aproximado dos tributos incidentes conforme Lei 12.741/2012: " +
                                           string.Format("{0:n2}", itemAtual.vTotTrib) + ". Fonte IBPT.";
            // The user's name is stored without accents and cut to 20 characters.
            itemAtual.infAdic_xEmi = TrataString.Trunca(TrataString.RemoveAcentos(Login.UsuarioRegistrado.nome_usuario), 20);
            #endregion
            // A substring test: NOVO and EM DIGITAÇÃO both become GRAVADO here.
            if ("EM DIGITAÇÃO_NOVO".Contains(itemAtual.situ_cte))
                itemAtual.situ_cte = "GRAVADO";
            // A GRAVADO record that already holds a 15-character protocol number is marked
            // TRANSMITIDO.
            if (itemAtual.situ_cte == "GRAVADO" && (itemAtual.protCTe_infProt_nProt ?? "").Length == 15)
                itemAtual.situ_cte = "TRANSMITIDO";
            // The emission type is 7 when that parameter returns S, and 1 otherwise. It is part of
            // the key, so it has to be set before the key is built below.
            itemAtual.ide_tpEmis =
                Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_ATIVAR_EMISSAO_DE_CTE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S" ? "7" : "1";
            #region Calcula digito verificador do Cte
            // The key parts, in order, are: cUF; the emission date as yyMM; the emitter CNPJ, or
            // the CPF left-padded with zeros to 14; the first two characters of the model; the
            // series padded to 3; the number padded to 9; and tpEmis. With series 1 and number 42,
            // the middle parts read 001 and 000000042. The 8-character numeric code and the check
            // digit follow. With a two-character cUF this gives 43 characters before the check
            // digit and 44 in all.
            var chaveCte = itemAtual.ide_cUF + itemAtual.ide_dEmi.Value.ToString("yyMM") +
                           (string.IsNullOrEmpty(itemAtual.ide_emit_CNPJ)
                               ? itemAtual.ide_emit_CPF.PadLeft(14, '0')
                               : itemAtual.ide_emit_CNPJ) + itemAtual.ide_mod.Substring(0, 2) +
                           itemAtual.ide_serie.PadLeft(3, '0') +
                           itemAtual.ide_nCT.ToString().PadLeft(9, '0') +
                           itemAtual.ide_tpEmis;
            var cct = CalculaCodigoNumericoDaChave(itemAtual);
            chaveCte += cct;
            // The check digit returned by DigitoValidador.DigitoModulo11 is computed over the key
            // built so far and appended as the last character.
            var cdv = DigitoValidador.DigitoModulo11(chaveCte);
            chaveCte += cdv.ToString();
            // The computed key is compared with the stored one. If they differ, or no key is
            // stored, a record whose status is a substring of EM CONTINGÊNCIA_GRAVADO takes the
            // new key, cDV and cCT. For any other status the user decides: Sim keeps the stored
            // key and the save goes on, and any other answer stops it.
            if (chaveCte != itemAtual.protCTe_infProt_chCTe || string.IsNullOrEmpty(itemAtual.protCTe_infProt_chCTe))
            {
                if ("EM CONTINGÊNCIA_GRAVADO".Contains(itemAtual.situ_cte))
                {
                    itemAtual.protCTe_infProt_chCTe = chaveCte;
                    itemAtual.ide_cDV = cdv.ToString();
                    itemAtual.ide_cCT = cct;
                }
                else
                {
                    if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", a CHAVE do CT-e " + "\ninformada:" +
                                                itemAtual.protCTe_infProt_chCTe + "\né diferente da Chave " +
                                                "\nCALCULADA:" + chaveCte + "\nIsso pode acontecer quando um dos campos é alterado:" +
                                                "\nNº do CT-e,  Mês/Ano da Emissão, Destinatário, Tomador, Valor Total da Carga, Valor do Frete ou a chave do CT-e." +
                                                "\nPosso gravar com a CHAVE QUE VOCÊ INFORMOU ? ",
                        CorFundo.Vinho, BotoesVisiveis.SomenteSim_e_Nao) != BotaoSelecao.Sim)
                        return false;
                }
            }
            #endregion
            #region Atualiza Emissor com o Proximo Numero
            // The counter is reloaded from the database for the emitting company. A number above
            // the counter is refused: counter 15 rejects nCT 16. Otherwise the counter is raised
            // to nCT + 1 when it is lower, so nCT 15 with counter 15 sets 16, while nCT 10 with
            // counter 15 leaves 15.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
            var emissor = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == itemAtual.codi_empresa_emitente);
            if (itemAtual.ide_nCT > emissor.nume_proximo_cte)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o nº do CT-e (" + itemAtual.ide_nCT +
                                     ") está maior do que consta no Cadastro do Emissor de CT-e (" + emissor.nume_proximo_cte + ") \n");
                numeroCTeTextBox.Focus();
                return false;
            }
            if (emissor.nume_proximo_cte < itemAtual.ide_nCT + 1)
                emissor.nume_proximo_cte = (int)itemAtual.ide_nCT + 1;
            #endregion
            return true;
        }

        /// <summary>
        /// Builds the 8-digit numeric part of the key. It adds the destinatário code, cargo value,
        /// freight value and the tipo tomador parsed as a short, then multiplies the sum by nCT
        /// twice. A null nCT counts as 0, and a tipo tomador that is not numeric makes short.Parse
        /// throw. Example: destinatário 5, cargo 100.00, freight 20.50, tomador 0 and nCT 3 give
        /// 125.50 × 3 × 3 = 1129.50. Keeping only the digits leaves 112950, which is padded to
        /// 00112950.
        /// </summary>
        private static string CalculaCodigoNumericoDaChave(fiscal_cte itemAtual)
        {
            string cct = ((itemAtual.codi_relacionamento_destinatario + itemAtual.tot_vCarga + itemAtual.valo_frete
                                                + short.Parse(itemAtual.ide_tpTomador)) * (itemAtual.ide_nCT ?? 0) *
                                        (itemAtual.ide_nCT ?? 0)).ToString();
            cct = TrataString.RemoveNaoNumeros(cct);
            // Results longer than 8 digits keep their first 8; shorter ones get leading zeros, so
            // the code is always 8 characters.
            cct = cct.Length > 8 ? cct.Substring(0, 8) : cct.PadLeft(8, '0');
            return cct;
        }

        /// <summary>
        /// After a save, offers to send a GRAVADO record at once. It asks for confirmation and
        /// repeats the zero-value question. It then stamps the current date and time, fills the key
        /// when it is missing and shows the transmission dialog modally. It returns false only when
        /// the user declines the zero-value question, or when the dialog closes without a result
        /// containing Sucesso. Declining the first question returns true.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            dynamic itemAtual = View.CurrentItem as fiscal_cte;
            bool resultado = true;
            if (itemAtual.situ_cte == "GRAVADO")
            {
                if (MensagemAlerta.Pergunta("Posso transmitir o CT-e ?", CorFundo.Laranja,
                    BotoesVisiveis.SomenteSim_e_Nao) == BotaoSelecao.Sim)
                {
                    #region Codigo Comum com o transmitir
                    if (itemAtual.tot_vCarga == 0)
                    {
                        if (MensagemAlerta.Pergunta("Posso TRANSMITIR o CT-e com Valor TOTAL igual a R$ 0,00 ?",
                            CorFundo.Laranja, BotoesVisiveis.SomenteSim_e_Nao) == BotaoSelecao.Nao) return false;
                    }
                    // The status is GRAVADO at this point, so the date and time are always
                    // restamped and saved before the key is built. MontaChave then uses that date
                    // for the key's yyMM part.
                    if (!"TRANSMITIDO".Contains((string) itemAtual.situ_cte))
                    {
                        itemAtual.ide_dEmi = DateTime.Today;
                        itemAtual.ide_hEmi = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
                        Contexto.SaveChanges();
                    }
                    MontaChave(itemAtual);
                    SelecaoTransmissaoCTe selecaoGeracaoXml = new SelecaoTransmissaoCTe(itemAtual, Contexto,
                        AcaoCTe.TRANSMITIR, "", null, false);
                    // The Closed handler runs before ShowDialog returns, so resultado is settled
                    // by the time the method returns it. A result containing Contingência gives EM
                    // CONTINGÊNCIA; any other success text gives TRANSMITIDO.
                    selecaoGeracaoXml.Closed += (s, r) =>
                    {
                        if (selecaoGeracaoXml.Resultado != null &&
                            selecaoGeracaoXml.Resultado.Contains("Sucesso"))
                        {
                            itemAtual.situ_cte = selecaoGeracaoXml.Resultado.Contains("Contingência")
                                ? "EM CONTINGÊNCIA"
                                : "TRANSMITIDO";
                            Contexto.SaveChanges();
                        }
                        else
                        {
                            resultado = false;
                        }
                    };
                    selecaoGeracaoXml.Owner = Window.GetWindow(this);
                    // Any exception from the dialog is caught and dropped. The status and
                    // resultado then stay as the Closed handler left them, if it ran.
                    try
                    {
                        selecaoGeracaoXml.ShowDialog();
                    }
                    catch (Exception)
                    {
                    }
                    #endregion
                }
            }
            return resultado;
        }

        /// <summary>
        /// Cancelling an EM DIGITAÇÃO record deletes it from the store, because it was already
        /// saved when it left NOVO. The counter is given back only when it still points just past
        /// this number: nCT 20 with counter 21 sets the counter to 20. If the counter has moved on
        /// further, it stays. Any other status simply returns true.
        /// </summary>
        public bool AoCancelar()
        {
            var itemAtual = View.CurrentItem as fiscal_cte;
            if (itemAtual.situ_cte == "EM DIGITAÇÃO")
            {
                fiscal_cte primeiro = Contexto.fiscal_cte.First(p => p.codi_cte == itemAtual.codi_cte);
                Contexto.fiscal_cte.DeleteObject(primeiro);
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
                var emissor = Contexto.fiscal_emissor_nf.First(p =>
                    p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                var proxNumeroCtePendente = emissor.nume_proximo_cte;
                if (proxNumeroCtePendente == itemAtual.ide_nCT + 1)
                    emissor.nume_proximo_cte = (int) itemAtual.ide_nCT;
                Contexto.SaveChanges();
                // Tells the parent DetalheBase that editing has ended now that the record is
                // removed.
                TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = false;
            }
            return true;
        }

        /// <summary>
        /// Checked before editing or adding a record. The registered company must have a tax regime
        /// and a state registration; the registration is later copied into ide_emit_IE and used in
        /// folder paths. On success, focus goes to the number box.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            if (string.IsNullOrEmpty(Login.EmpresaRegistrada.codi_regime_tributario))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + ", Falta informar o Regime Tributário no Cadastro da Empresa (Ambitente)",
                    CorFundo.Laranja);
                return false;
            }
            if (string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar a Inscrição Estadual da Empresa (Ambitente)",
                    CorFundo.Laranja);
                return false;
            }
            numeroCTeTextBox.Focus();
            return true;
        }

        /// <summary>
        /// Nothing is done when an edit ends.
        /// </summary>
        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Raises the emitting company's counter to nCT + 1 when it is lower. This reserves the
        /// number as soon as a record first leaves NOVO. It only changes the tracked emissor
        /// entity, so the change is stored by the next SaveChanges on Contexto, which the callers
        /// reach through GravaRegistro.
        /// </summary>
        public void AtualizaProximoNumero(fiscal_cte cteAtual)
        {
            var itemAtual = cteAtual;
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
            var emissor = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == itemAtual.codi_empresa_emitente);
            if (emissor.nume_proximo_cte < itemAtual.ide_nCT + 1)
                emissor.nume_proximo_cte = (int) itemAtual.ide_nCT + 1;
        }

        /// <summary>
        /// Ctrl+K acts like the cancellation button, but only while that button is visible. The key
        /// is marked handled so it goes no further.
        /// </summary>
        private void GridDetalheCTe_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.K && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control
                && cancelamentoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                cancelamentoButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Builds and shows the DACTE through GeradorDacte for the current record. A record still
        /// EM DIGITAÇÃO is refused.
        /// </summary>
        private void visualizarDacteButton_OnClick(object sender, RoutedEventArgs e)
        {
            fiscal_cte cte = View.CurrentItem as fiscal_cte;
            if (cte.situ_cte == "EM DIGITAÇÃO")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível emitir DACTE de Conhecimento EM DIGITAÇÃO.");
                visualizarDacteButton.Focus();
                return;
            }
            GeradorDacte dacte = new GeradorDacte(cte, Contexto);
            dacte.ExibeDacte();
        }

        /// <summary>
        /// Opens the additional-data dialog for the current record. On success, a NOVO record
        /// becomes EM DIGITAÇÃO and reserves its number, and then the parent saves, so the number
        /// stays taken even if the form is left afterwards.
        /// </summary>
        private void dadosAdicionaisButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_cte;
            SelecaoDadosAdicionaisCTe selecaoDadosAdicionais = new SelecaoDadosAdicionaisCTe(View.CurrentItem as fiscal_cte);
            selecaoDadosAdicionais.SelecaoSucesso += (o, args) =>
            {
                if (itemAtual.situ_cte == "NOVO")
                {
                    itemAtual.situ_cte = "EM DIGITAÇÃO";
                    AtualizaProximoNumero(itemAtual);
                }
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            };
            selecaoDadosAdicionais.Owner = Window.GetWindow(this);
            selecaoDadosAdicionais.ShowDialog();
        }

        /// <summary>
        /// Clears the referenced NF-e grid's selected item when focus leaves for an element that is
        /// neither a DataGridRow nor a direct child of one, or when there is no original source.
        /// </summary>
        private void CTeDataGrid_OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource == null
                || !(e.OriginalSource is DataGridRow) && !((e.OriginalSource as FrameworkElement).Parent is DataGridRow))
                if (sender == nfeReferenciadaCTeDataGrid)
                    nfeReferenciadaCTeDataGrid.SelectedItem = null;
        }

        /// <summary>
        /// Only TRANSMITIDO records reach the cancellation dialog. After the dialog closes, the
        /// record is refreshed from the store with StoreWins, so the status the dialog saved
        /// replaces the tracked values. The cancellation panel is then shown when that status is
        /// CANCELADO.
        /// </summary>
        private void cancelamentoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_cte;
            if (itemAtual.situ_cte != "TRANSMITIDO")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é possível cancelar SOMENTE CT-e TRANSMITIDO.");
                cancelamentoButton.Focus();
                return;
            }
            SelecaoCancelamentoCTe selecaoCancelamentoCTe = new SelecaoCancelamentoCTe(itemAtual, Contexto)
            { Owner = Window.GetWindow(this) };
            selecaoCancelamentoCTe.ShowDialog();
            cancelamentoButton.Focus();
            Contexto.Refresh(RefreshMode.StoreWins, View.CurrentItem as fiscal_cte);
            if (itemAtual.situ_cte == "CANCELADO")
            {
                cancelamentoStackPanel.Visibility = Visibility.Visible;
                dadosCancelamentoLabel.Content = " em " + itemAtual.cancCTe_dhCanc + " Motivo:" + itemAtual.cancCTe_xJust;
            }
        }

        /// <summary>
        /// Performs the same steps as the transmission in DepoisDeGravar, started from the button,
        /// for records whose status is a substring of GRAVADO_EM CONTINGÊNCIA_TRANSMITIDO. A
        /// TRANSMITIDO record keeps its date and time; the others are restamped and saved before
        /// MontaChave. When the dialog does not report Sucesso, the status is left unchanged.
        /// </summary>
        private void transmitirButton_OnClick(object sender, RoutedEventArgs e)
        {
            dynamic itemAtual = View.CurrentItem as fiscal_cte;
            if (!"GRAVADO_EM CONTINGÊNCIA_TRANSMITIDO".Contains((string)itemAtual.situ_cte))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario +
                    ", só é possível transmitir CT-e na situação GRAVADOS, TRANSMITIDOS ou EM CONTINGÊNCIA.");
                transmitirButton.Focus();
                return;
            }
            if (itemAtual.tot_vCarga == 0)
            {
                if (
                    MensagemAlerta.Pergunta("Posso TRANSMITIR o CT-e com Valor TOTAL igual a R$ 0,00 ?",
                        CorFundo.Laranja, BotoesVisiveis.SomenteSim_e_Nao) == BotaoSelecao.Nao)
                    return;
            }
            if (!itemAtual.situ_cte.Equals("TRANSMITIDO"))
            {
                itemAtual.ide_dEmi = DateTime.Today;
                itemAtual.ide_hEmi = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
                Contexto.SaveChanges();
            }
            MontaChave(itemAtual);
            SelecaoTransmissaoCTe selecaoGeracaoXml = new SelecaoTransmissaoCTe(itemAtual, Contexto,
                AcaoCTe.TRANSMITIR, "", null, false) { Owner = Window.GetWindow(this) };
            selecaoGeracaoXml.Closed += (s, r) =>
            {
                if (selecaoGeracaoXml.Resultado != null && selecaoGeracaoXml.Resultado.Contains("Sucesso"))
                {
                    itemAtual.situ_cte = selecaoGeracaoXml.Resultado.Contains("Contingência")
                        ? "EM CONTINGÊNCIA"
                        : "TRANSMITIDO";
                    Contexto.SaveChanges();
                }
            };
            try
            {
                selecaoGeracaoXml.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills in the access key when the stored key is missing or is not 44 characters long.
        /// Because of the early return, the block below runs exactly when the key is null or has
        /// another length. In this method the CNPJ or CPF comes from the registered company, not
        /// from the record's emitter fields. The parts and their order match AntesDeGravar, and
        /// ide_tpEmis, ide_cCT, ide_cDV and the key are set together.
        /// </summary>
        public static void MontaChave(fiscal_cte cte)
        {
            if (cte.protCTe_infProt_chCTe != null && cte.protCTe_infProt_chCTe.Length == 44)
                return;
            if (cte.protCTe_infProt_chCTe == null || cte.protCTe_infProt_chCTe.Length != 44 ||
                cte.protCTe_infProt_chCTe.Substring(2, 4) != cte.ide_dEmi.Value.ToString("yyMM"))
            {
                cte.ide_tpEmis = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_ATIVAR_EMISSAO_DE_CTE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S"
                    ? "7"
                    : "1";
                string chaveCte = cte.ide_cUF + cte.ide_dEmi.Value.ToString("yyMM") +
                                  (string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj)
                                      ? Login.EmpresaRegistrada.nume_cpf.PadLeft(14, '0')
                                      : Login.EmpresaRegistrada.nume_cnpj) + cte.ide_mod.Substring(0, 2) +
                                  cte.ide_serie.PadLeft(3, '0') + cte.ide_nCT.Value.ToString().PadLeft(9, '0') +
                                  cte.ide_tpEmis;
                var cct = CalculaCodigoNumericoDaChave(cte);
                chaveCte += cct;
                var cdv = DigitoValidador.DigitoModulo11(chaveCte);
                chaveCte += cdv;
                cte.ide_cDV = cdv.ToString();
                cte.ide_cCT = cct;
                cte.protCTe_infProt_chCTe = chaveCte;
            }
        }

        #region UF e Municipios
        /// <summary>
        /// Reloads the municipality list for the UF combo that lost focus, using that combo's Text,
        /// and puts the previous municipality value back. Each of the three UF combos has its own
        /// municipality combo. Nothing happens while the UF has no selected value or while the
        /// municipality combo is null.
        /// </summary>
        private void UfComboBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (sender == ufEmissaoComboBox)
            {
                if (municipioEmissaoComboBox != null)
                {
                    if (ufEmissaoComboBox.SelectedValue != null)
                    {
                        var uf = ufEmissaoComboBox.Text;
                        var municipio = municipioEmissaoComboBox.SelectedValue;
                        municipioEmissaoComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
                        municipioEmissaoComboBox.SelectedValue = municipio;
                    }
                }
            }
            else 
            if (sender == ufCargaComboBox)
            {
                if (municipioCargaComboBox != null)
                {
                    if (ufCargaComboBox.SelectedValue != null)
                    {
                        var uf = ufCargaComboBox.Text;
                        var municipio = municipioCargaComboBox.SelectedValue;
                        municipioCargaComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
                        municipioCargaComboBox.SelectedValue = municipio;
                    }
                }
            }
                else if (sender == ufDescargaComboBox)
            {
                if (municipioDescargaComboBox != null)
                {
                    if (ufDescargaComboBox.SelectedValue != null)
                    {
                        var uf = ufDescargaComboBox.Text;
                        var municipio = municipioDescargaComboBox.SelectedValue;
                        municipioDescargaComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
                        municipioDescargaComboBox.SelectedValue = municipio;
                    }
                }
            }
        }
        #endregion UF e Municipios
        #region Validacao
        /// <summary>
        /// Allows changes to the referenced NF-e only while the parent DetalheBase shows its save
        /// button. The status must also not be TRANSMITIDO, DENEGADO or CANCELADO, which is checked
        /// as a substring of the joined names.
        /// </summary>
        private bool ValidaFormulario()
        {
            if (TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility != Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + @", O CT-e não está em modo de alteração ou não pode ser alterado.",
                    CorFundo.Vermelho);
                return false;
            }
            var itemAtual = View.CurrentItem as fiscal_cte;
            if ("TRANSMITIDO_DENEGADO_CANCELADO".Contains(itemAtual.situ_cte))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse CT-e já foi " + itemAtual.situ_cte + ".", CorFundo.Vermelho);
                return false;
            }
            return true;
        }
        /// <summary>
        /// A typed number that parses above zero is first looked up in the company's own NF-e, and
        /// a match fills the key and series. Otherwise the number is looked up in any company's
        /// NF-e emitted this calendar year, and the user is asked before the fields are filled. No
        /// match, or an answer other than Sim, leaves the fields unchanged. Text that does not
        /// parse becomes 0 and does nothing.
        /// </summary>
        private void numeroNfeReferenciadaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            int numeroNf = 0;
            int.TryParse(numeroNfeReferenciadaTextBox.Text, out numeroNf);
            if (numeroNf == 0)
                return;
            var notaFiscalExistente = Contexto.fiscal_nfe.FirstOrDefault(p => p.ide_nNF == numeroNf && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
            if (notaFiscalExistente == null)
            {
                var anoAtual = DateTime.Today.Year;
                notaFiscalExistente = Contexto.fiscal_nfe.FirstOrDefault(p => p.ide_nNF == numeroNf && p.ide_dEmi.Value.Year == anoAtual);
                if (notaFiscalExistente == null)
                    return;
                sistema_empresa empresa =
                    Contexto.sistema_empresa.FirstOrDefault(p => p.codi_empresa == notaFiscalExistente.codi_empresa);
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", eu encontrei a NF nº " + numeroNf + " emitida em "
                                            + notaFiscalExistente.ide_dEmi.Value.ToShortDateString()
                                            + " pela Empresa " + notaFiscalExistente.codi_empresa + "-" +
                                            empresa.nome_razao_social + ", no valor de R$ " + string.Format("{0:n2}", notaFiscalExistente.total_ICMSTot_vNF) +
                                            ".\nÉ essa NF-e que você quer incluir ?") != BotaoSelecao.Sim)
                    return;
            }
            chaveNfeReferenciadaTextBox.Text = notaFiscalExistente.protNFe_infProt_chNFe;
            serieNfeTextBox.Text = notaFiscalExistente.ide_serie;
        }
        /// <summary>
        /// The referenced NF-e panel is enabled only for value 2; any other value disables it. The
        /// method returns early while either control is null.
        /// </summary>
        private void finalidadeCTeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (finalidadeCTeComboBox.SelectedValue == null || nfeReferenciadaStackPanel == null)
                return;
            var tipo = finalidadeCTeComboBox.SelectedValue.ToString();
            nfeReferenciadaStackPanel.IsEnabled = tipo == "2";
        }
        #endregion Validacao

        /// <summary>
        /// Opens the relationship list as a modal popup that returns its choice into the
        /// destinatário combo.
        /// </summary>
        private void relacionamentoDestinatarioButton_Click(object sender, RoutedEventArgs e)
        {
            ListaRelacionamentos tela = new ListaRelacionamentos('T')
            {
                ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = relacionamentoDestinatarioComboBox,
                        TipoComboBoxItem = typeof (RelacionamentosItem)
                    }
            };
            new Popup(tela, Window.GetWindow(this)).ShowDialog();
        }

        private void cfopPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            Type tipoCfopItem = null;
            if (TipoCfopEstadualInter == "E")
                tipoCfopItem = typeof (CfopTransporteEstadualItem);
            if (TipoCfopEstadualInter == "I")
                tipoCfopItem = typeof (CfopTransporteInterestadualItem);
            if (TipoCfopEstadualInter == "N")
                tipoCfopItem = typeof (CfopTransporteInternacionalItem);
            var tela = new ListaCfop
            {
                ListaBaseTela =
                        { AbertaComoPopup = true, ComboBoxRetornoPesquisa = cfopComboBox, TipoComboBoxItem = tipoCfopItem },
                Filtro = p => (p as fiscal_cfop).tipo_entrada_saida == "S"
            };
            tela.ListaBaseTela.AtualizaLista(false);
            new Popup(tela, Window.GetWindow(this)).ShowDialog();
        }

        private string TipoCfopEstadualInter = "?";
        /// <summary>
        /// Works out whether the transport is within a state, between states or international. It
        /// uses the remetente and destinatário municipalities, or the record's loading and
        /// unloading codes when a party has none. The result updates the two title labels, picks
        /// the CFOP list and default CFOP, and then re-syncs the tomador. It returns early, without
        /// changes, when the view, record or combo is missing or the emitting company is not found.
        /// </summary>
        private void AtualizaListaCfop(object sender, DataTransferEventArgs dataTransferEventArgs)
        {
            if (View == null || View.CurrentItem == null || cfopComboBox == null)
                return;

            var itemAtual = View.CurrentItem as fiscal_cte;
            var empresaAtual =
                Contexto.sistema_empresa.FirstOrDefault(
                    p => p.codi_empresa == itemAtual.codi_empresa_emitente);
            if (empresaAtual == null)
                return;
            #region Municipios dos UFs do Remetente
            var municipioRemetente = "??";
            var municipioDestinatario = "??";
            // Starts from the record's loading and unloading municipality codes. A party that has
            // a municipality replaces them below.
            short codigoMunicipioRemetente = itemAtual.codi_municipio_ini ?? 0;
            short codigoMunicipioDestinatario = itemAtual.codi_municipio_fim ?? 0;
            #region Remetente
            geral_relacionamento relacionamentoRemetente =
                            Contexto.geral_relacionamento.FirstOrDefault(
                                p => p.codi_relacionamento == itemAtual.codi_relacionamento_remetente);
            if (relacionamentoRemetente != null && relacionamentoRemetente.sistema_municipio != null)
            {
                municipioRemetente = relacionamentoRemetente.sistema_municipio.esta_municipio; ;
                codigoMunicipioRemetente = relacionamentoRemetente.codi_municipio != null ? (short)relacionamentoRemetente.codi_municipio: (short)0;
            }
            #endregion
            #region Destinatario
            // When the record has no destinatário yet but the combo has a selection, the combo
            // value is written into the record first, so the lookup below can use it. short.Parse
            // throws on a value that is not a valid short.
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_destinatario) && relacionamentoDestinatarioComboBox != null && relacionamentoDestinatarioComboBox.SelectedValue != null)
            {
                itemAtual.codi_relacionamento_destinatario = short.Parse(relacionamentoDestinatarioComboBox.SelectedValue.ToString());
            }
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_destinatario))
            {
                geral_relacionamento relacionamentoDestinatario =
                    Contexto.geral_relacionamento.FirstOrDefault(
                        p => p.codi_relacionamento == itemAtual.codi_relacionamento_destinatario);
                if (relacionamentoDestinatario == null)
                    return;
                // Type J keeps only the CNPJ and clears the CPF. Any other type keeps only the
                // CPF.
                if (relacionamentoDestinatario.tipo_fisica_juridica == "J")
                {
                    itemAtual.ide_dest_CNPJ = relacionamentoDestinatario.nume_cnpj;
                    itemAtual.ide_dest_CPF = "";
                }
                else
                {
                    itemAtual.ide_dest_CNPJ = "";
                    itemAtual.ide_dest_CPF = relacionamentoDestinatario.nume_cpf;
                }
                if (relacionamentoDestinatario.sistema_municipio != null)
                {
                    municipioDestinatario = relacionamentoDestinatario.sistema_municipio.esta_municipio;
                    codigoMunicipioDestinatario = relacionamentoDestinatario.codi_municipio != null
                        ? (short)relacionamentoDestinatario.codi_municipio
                        : (short)0;
                }
            }
            #endregion
            // A code of -1 changes only the label text to INTERNACIONAL. Since that code is not
            // positive, the classification below is skipped for it.
            if (codigoMunicipioRemetente == -1)
                municipioRemetente = "INTERNACIONAL";
            if (codigoMunicipioDestinatario == -1)
                municipioDestinatario = "INTERNACIONAL";
            // The classification needs both codes to be positive. Each municipality row supplies
            // esta_municipio; a missing row shows a message and keeps the value found earlier. For
            // example, SP and SP give E, and SP and MG give I.
            if (codigoMunicipioRemetente > 0 && codigoMunicipioDestinatario > 0)
            {
                var municipioTemp = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == codigoMunicipioRemetente);
                if (municipioTemp == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Município do Endereço do Emitente da NF-e foi recusado.");
                }
                else
                    municipioRemetente = municipioTemp.esta_municipio;
                municipioTemp = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == codigoMunicipioDestinatario);
                if (municipioTemp == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Município do Endereço do Destinatário da NF-e foi recusado.");
                }
                else
                    municipioDestinatario = municipioTemp.esta_municipio;
                if (municipioDestinatario != "INTERNACIONAL" && municipioDestinatario == municipioRemetente)
                    TipoCfopEstadualInter = "E";
                else
                {
                    if (municipioDestinatario == "INTERNACIONAL" || municipioRemetente == "INTERNACIONAL")
                        TipoCfopEstadualInter = "N";
                    else TipoCfopEstadualInter = "I";
                }
            }
            // Both titles show the esta_municipio found, INTERNACIONAL, or ?? when nothing was
            // found.
            tituloRemetenteLabel.Content = "Remetente " + municipioRemetente;
            tituloDestinatarioLabel.Content = "Destinatário " + municipioDestinatario;
            #endregion  Municipios dos UFs do Remetente
            #region Atualiza Combo do CFOP
            // A new record, or one without a CFOP, gets a default CFOP. It is the first one whose
            // cfop_estadual is 5353 when the type is E, or whose cfop_interestadual is 6353 when
            // the type is I. Type N finds no default and gets 0.
            var cfopCodigoSelecionado = View.IsAddingNew ? 0 : itemAtual.codi_cfop;
            List<Titanium.Controles.ItemCaixaCombinacao> listaCfop = new List<Titanium.Controles.ItemCaixaCombinacao>();
            if (TipoCfopEstadualInter == "E")
                listaCfop = new CfopTransporteEstadualItem().ListaItens;
            else if (TipoCfopEstadualInter == "I")
                listaCfop = new CfopTransporteInterestadualItem().ListaItens;
            else if (TipoCfopEstadualInter == "N")
                listaCfop = new CfopTransporteInternacionalItem().ListaItens;
            if (cfopCodigoSelecionado == 0)
            {
                var cfopPadrao = Contexto.fiscal_cfop.FirstOrDefault(p => (TipoCfopEstadualInter == "E" && p.cfop_estadual == "5353") || (TipoCfopEstadualInter == "I" && p.cfop_interestadual == "6353"));
                cfopCodigoSelecionado = (short) (cfopPadrao != null ? cfopPadrao.codi_cfop : 0);
                if (ListaCTe.AtividadePrestadorServicoDeFrete)
                    itemAtual.aliq_icms = TipoCfopEstadualInter == "I" ? 12 : 17;
            }
            cfopComboBox.ItemsSource = listaCfop;
            cfopComboBox.SelectedValue = cfopCodigoSelecionado;
            #endregion
            // Brings the tomador in line with a remetente or destinatário that may have changed.
            TomadorFreteComboBox_OnSourceUpdated(null,null);
        }

        /// <summary>
        /// Opens the relationship list as a modal popup that returns its choice into the remetente
        /// combo.
        /// </summary>
        private void relacionamentoRemtenteButton_Click(object sender, RoutedEventArgs e)
        {
            ListaRelacionamentos tela = new ListaRelacionamentos('T')
            {
                ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = relacionamentoRemetenteComboBox,
                        TipoComboBoxItem = typeof (RelacionamentosItem)
                    }
            };
            new Popup(tela, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Adds the typed NF-e key, number and series as a referenced NF-e. It first checks that
        /// the form may change, then that the key, number and series are present. A key already in
        /// the list is refused.
        /// </summary>
        private void incluirItemGridButton_OnClick(object sender, RoutedEventArgs e)
        {
            // An empty key only moves focus to the predominant product box and adds nothing.
            if (string.IsNullOrEmpty(chaveNfeReferenciadaTextBox.Text))
            {
                produtoPredominanteTextBox.Focus();
                return;
            }
            if (!ValidaFormulario())
                return;
            var itemAtual = View.CurrentItem as fiscal_cte;
            // Keys shorter than 44 characters are refused. Longer keys are accepted as typed.
            if (chaveNfeReferenciadaTextBox.Text.Length < 44)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a chave da NF-e deve possuir 44 dígitos.",
                    CorFundo.Branco);
                chaveNfeReferenciadaTextBox.Focus();
                return;
            }
            var numeroNF = 0;
            // Non-digits are removed before parsing, so a number typed with separators still
            // parses.
            int.TryParse(TrataString.RemoveNaoNumeros(numeroNfeReferenciadaTextBox.Text), out numeroNF);
            if (numeroNF < 1)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Nº da NF-e deve ser informado.", CorFundo.Branco);
                numeroNfeReferenciadaTextBox.Focus();
            }
            else 
                if (string.IsNullOrEmpty(serieNfeTextBox.Text))
            {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Série da NF-e deve ser informada.", CorFundo.Branco);
                serieNfeTextBox.Focus();
            }
            else
            if (itemAtual.fiscal_cte_nfe.Any(p => p.chav_nfe == chaveNfeReferenciadaTextBox.Text))
            {
                MensagemAlerta.Exibe("NF-e já foi lançada !", CorFundo.Branco);
            }
            else
            {
                    // The NF-e is added to the record's collection, and a NOVO record becomes EM
                    // DIGITAÇÃO and reserves its number. The parent then saves at once, and the
                    // three boxes are cleared for the next entry.
                    itemAtual.fiscal_cte_nfe.Add(new fiscal_cte_nfe
                {
                    chav_nfe = chaveNfeReferenciadaTextBox.Text,
                    nume_nfe = numeroNF,
                    seri_nfe = serieNfeTextBox.Text
                });
                if (itemAtual.situ_cte == "NOVO")
                {
                    itemAtual.situ_cte = "EM DIGITAÇÃO";
                    AtualizaProximoNumero(itemAtual);
                }
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                numeroNfeReferenciadaTextBox.Text = serieNfeTextBox.Text = chaveNfeReferenciadaTextBox.Text = "";
                numeroNfeReferenciadaTextBox.Focus();
            }
        }
        /// <summary>
        /// Refused when the status is a substring of EM
        /// CONTINGÊNCIA_CANCELADO_TRANSMITIDO_DENEGADO. The row of the first selected cell is
        /// deleted from the context and the parent saves. The success message appears only when
        /// GravaRegistro returns true.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_cte;
            if ("EM CONTINGÊNCIA_CANCELADO_TRANSMITIDO_DENEGADO".Contains(itemAtual.situ_cte))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esso CT-e já foi " + itemAtual.situ_cte + " portanto, não pode ser excluído.");
                return;
            }
            // Nothing is deleted when no cell is selected.
            if (nfeReferenciadaCTeDataGrid.SelectedCells.Count == 0)
                return;
            var registroAnte = nfeReferenciadaCTeDataGrid.SelectedCells.First().Item as fiscal_cte_nfe;
            if (registroAnte != null)
            {
                Contexto.fiscal_cte_nfe.DeleteObject(registroAnte);
                if (TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true))
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a NF Referenciada foi excluída com sucesso.", CorFundo.Verde);
            }
        }

        /// <summary>
        /// After the popup closes, the transporter list is rebuilt and the selected value is put
        /// back, so an entry created in the popup shows in the combo.
        /// </summary>
        private void transportadorPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaTransportadores tela = new ListaTransportadores()
            {
                ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = transportadorComboBox,
                        TipoComboBoxItem = typeof (Titanium.Utilitarios.TransportadoresItem)
                    }
            };
            new Popup(tela, Window.GetWindow(this)).ShowDialog();
            dynamic valorSelecionado = transportadorComboBox.SelectedValue;
            transportadorComboBox.ItemsSource = new TransportadoresItem().ListaItens;
            transportadorComboBox.SelectedValue = valorSelecionado;
        }

        /// <summary>
        /// The tax total is the freight times the percentage, divided by 100 and rounded to 2
        /// decimals. For example, freight 200 at 12.5 percent gives 25.00.
        /// </summary>
        private void percTributosTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            fiscal_cte atual = View.CurrentItem as fiscal_cte;
            atual.vTotTrib = Math.Round((atual.valo_frete * atual.vPercTrib / 100), 2);
        }

        /// <summary>
        /// ICMS is the base, reduced by the reduction percentage, times the rate, rounded to 2
        /// decimals. For example, base 1000, reduction 20 and rate 12 give 1000 × 0.8 × 0.12 =
        /// 96.00.
        /// </summary>
        private void CalculaIcms_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            fiscal_cte atual = View.CurrentItem as fiscal_cte;
            atual.valo_icms =
                Math.Round((atual.base_calc_icms*(1 - atual.perc_red_bc_icms/100)*atual.aliq_icms/100), 2);
        }

        /// <summary>
        /// For unit 99, the quantity box is reset to 0 whenever it gains focus.
        /// </summary>
        private void quantidadeUnidadeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (unidadeMedidaComboBox.SelectedValue == null || quantidadeUnidadeTextBox == null)
                return;
            var unidadeMedida = unidadeMedidaComboBox.SelectedValue.ToString();
            if (unidadeMedida == "99")
            {
                quantidadeUnidadeTextBox.Text = "0";
            }
        }

        /// <summary>
        /// Copies the plate, plate state, driver name and CPF from the chosen transporter into the
        /// record. AntesDeGravar uses these fields to build the observation text.
        /// </summary>
        private void transportadorComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_cte;
            var transportador = Contexto.geral_transportador.FirstOrDefault(p => p.codi_transportador == itemAtual.codi_transportador);
            // An unknown transport code leaves transportador null, and the fields are then left as they are.
            if (transportador == null)
                return;
            itemAtual.veic_tracao_placa = transportador.plac_veiculo;
            itemAtual.veic_tracao_placa_uf = transportador.plac_uf_veiculo;
            itemAtual.nome_motorista = transportador.nome_transportador;
            itemAtual.ncpf_motorista = transportador.nume_cpf;
        }

        /// <summary>
        /// Type 0 hides the original CT-e button and type 1 shows it. Any other type leaves its
        /// visibility as it was.
        /// </summary>
        private void tipoServicoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tipoServicoComboBox.SelectedValue == null || dadosCteOriginalButton == null)
                return;
            var tipo = tipoServicoComboBox.SelectedValue.ToString();
            if (tipo == "0")
                dadosCteOriginalButton.Visibility = Visibility.Hidden;
            else 
            if (tipo == "1")
                dadosCteOriginalButton.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Uses the same save pattern as dadosAdicionaisButton_OnClick, but for the original CT-e
        /// data dialog. Focus then moves to the referenced NF-e number box.
        /// </summary>
        private void dadosCTeOriginalButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_cte;
            SelecaoDadosCteOriginal selecaoDadosCteOriginal = new SelecaoDadosCteOriginal(View.CurrentItem as fiscal_cte);
            selecaoDadosCteOriginal.SelecaoSucesso += (o, args) =>
            {
                if (itemAtual.situ_cte == "NOVO")
                {
                    itemAtual.situ_cte = "EM DIGITAÇÃO";
                    AtualizaProximoNumero(itemAtual);
                }
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            };
            selecaoDadosCteOriginal.Owner = Window.GetWindow(this);
            selecaoDadosCteOriginal.ShowDialog();
            numeroNfeReferenciadaTextBox.Focus();
        }

        /// <summary>
        /// Correction letters are listed only for TRANSMITIDO records. Any other status just shows
        /// a message.
        /// </summary>
        private void cartasCorrecaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            dynamic itemAtual = View.CurrentItem as fiscal_cte;
            if (!itemAtual.situ_cte.Equals("TRANSMITIDO"))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o CT-e ainda não foi TRANSMITIDO, portanto não possui cartas de correção.");
            }
            else
            {
                // The correction-letter dialog receives the current record and the shared context
                // and opens modally over this window.
                SelecaoListaCartaCorrecaoCTe selecao = new SelecaoListaCartaCorrecaoCTe(itemAtual, Contexto)
                { Owner = Window.GetWindow(this) };
                selecao.SelecaoSucesso += (o, args) =>
                {
                    int quantidade = itemAtual.fiscal_cte_carta_correcao.Count;
                };
                selecao.ShowDialog();
            }
        }

        /// <summary>
        /// Sends the authorised XML and a freshly generated DACTE PDF by e-mail. The SMTP settings,
        /// the company folder, a receipt date, the XML file and at least one valid address must all
        /// be present. Each missing item shows a message and stops before anything is sent.
        /// </summary>
        private void mailButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(Login.EmpresaRegistrada.mail_smtp_server)
                || string.IsNullOrEmpty(Login.EmpresaRegistrada.mail_login_usuario)
                || string.IsNullOrEmpty(Login.EmpresaRegistrada.mail_senha_usuario))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + ", o Servidor de e-mails (SMTP) NÃO ESTÁ CONFIGURADO corretamente.");
                return;
            }
            var pastaCtesEnviados = Path.Combine(Login.PastaArquivosComunsValrazo, "CTe");
            // The company folder is the CNPJ, or the state registration as stored when there is no
            // CNPJ. Without either, nothing is sent.
            string pastaEmpresa = "";
            if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj))
                pastaEmpresa = Login.EmpresaRegistrada.nume_cnpj;
            else if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual))
                pastaEmpresa = Login.EmpresaRegistrada.nume_inscricao_estadual;
            else
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta informar o CNPJ ou Inscrição Estadual no Cadastro da Empresa.");
                return;
            }
            var cte = View.CurrentItem as fiscal_cte;
            // The receipt date's year and month name the folder. A record without a receipt date
            // is refused.
            var ano = cte.protCTe_infProt_dhRecbto.HasValue ? cte.protCTe_infProt_dhRecbto.Value.ToString("yyyyMM") : "";
            if (string.IsNullOrEmpty(ano))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O CT-e está sem DATA do Protocolo de Recebimento.\n");
                salvarXmlButton.Focus();
                return;
            }
            // Two file names are tried in the authorised folder: first the key with -PROCcte.xml,
            // then the key with -cte.xml.
            string caminhoXml = Path.Combine(pastaCtesEnviados, pastaEmpresa, "Enviado", "Autorizados", ano, cte.protCTe_infProt_chCTe + "-PROCcte.xml");
            if (!File.Exists(caminhoXml))
            {
                caminhoXml = Path.Combine(pastaCtesEnviados, pastaEmpresa, "Enviado", "Autorizados", ano, cte.protCTe_infProt_chCTe + "-cte.xml");
            }
            if (!File.Exists(caminhoXml))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Arquivo XML \n" + caminhoXml + "\ndesse CT-e não foi encontrado.");
                mailButton.Focus();
                return;
            }
            string emailPre = "";
            // The address dialog starts with the destinatário's e-mail when the record has a
            // destinatário.
            if (!GerenciadorObjetos.EstaNuloOuZero(cte.codi_relacionamento_destinatario))
            {
                geral_relacionamento relacionamento =
                    Contexto.geral_relacionamento.FirstOrDefault(
                        p => p.codi_relacionamento == cte.codi_relacionamento_destinatario);
                emailPre = relacionamento.mail_relacionamento;
            }
            SelecaoEmailDestinatario jane = new SelecaoEmailDestinatario(emailPre);
            jane.Owner = Window.GetWindow(this);
            jane.ShowDialog();
            var emailDestinatario = jane.EmailDestinatario;
            if (string.IsNullOrEmpty(emailDestinatario))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário informar o e-mail do Destinatário.", CorFundo.Vermelho);
                mailButton.Focus();
                return;
            }
            // Addresses are separated by semicolons. A single address gets one appended before the
            // split. Every entry is trimmed and checked with Preenchimento.ValidaEmail, and the
            // first invalid one stops the send.
            if (!emailDestinatario.Contains(";"))
                emailDestinatario += ";";
            string[] listaEmails = emailDestinatario.Split(';');
            foreach (var meuEmail in listaEmails) {
                if (!Preenchimento.ValidaEmail(meuEmail.Trim()))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o e-mail informado\n" + meuEmail + "\nNÃO É VÁLIDO.", CorFundo.Branco);
                    mailButton.Focus();
                    return;
                }
            }
            
            #region Ativa Painel Status, imprime DACTE p/ PDF, Monta conteudo do e-mail e Envia e-mail
            MensagemStatus.ExibeStatus("Enviando e-mail", CorFundo.Vermelho);
            // The DACTE PDF is written, named after the key, to the folder given by the TMP
            // environment variable. If the file does not exist afterwards, nothing is sent.
            string dacte = Path.Combine(Environment.GetEnvironmentVariable("TMP"), cte.protCTe_infProt_chCTe + ".PDF");
            GeradorDacte gd = new GeradorDacte(cte, Contexto);
            gd.GravaDactePdf(dacte);
            if (!File.Exists(dacte))
            {
                MensagemAlerta.Exibe("Não foi possível gravar o arquivo \n" + dacte, CorFundo.Vermelho);
                return;
            }
            // The subject carries the CT-e number and the emitter name. The body lists the
            // emitter, the destinatário with a formatted CNPJ or CPF, the number, the key and the
            // emission date.
            string titulo = "Arquivo XML e DACTE do CT-e nº " + cte.ide_nCT.ToString() + " - " + cte.ide_emit_xNome;
            string conteudo =
                "Este e-mail é o comprovante da emissão de seu Conhecimento de Transporte Eletrônico.\nFoi enviado automaticamente pelo Sistema " +
                Login.NomeSistema + " Titanium " + Login.VersaoSistema.Split('d')[0] +
                " - Fornecedor Exemplo - www.fornecedor-exemplo.example - (00)0000-0000\n\nDados da Connhecimento de Transporte\n\nEmitente: " +
                cte.ide_emit_xNome + "\nCNPJ/CPF " + (String.IsNullOrEmpty(cte.ide_emit_CNPJ) ? TrataString.FormataCpf(cte.ide_emit_CPF, false) : TrataString.FormataCnpj(cte.ide_emit_CNPJ, false)) +
                "\n\nDestinatário: " + cte.ide_dest_xNome + "\nCNPJ/CPF:" + TrataString.FormataCnpj(
                    String.IsNullOrEmpty(cte.ide_dest_CNPJ) ? TrataString.FormataCpf(cte.ide_dest_CPF, false) : cte.ide_dest_CNPJ, false) +
                "\nNúmero do Conhecimento de Transporte: " + cte.ide_nCT + "\nChave de acesso: " +
                cte.protCTe_infProt_chCTe + "\nData de Emissão: " + cte.ide_dEmi.Value.ToShortDateString()+
                "\n\nO que é o CT-e?\nO Conhecimento de Transporte Eletrônico é um documento digital, emitido e armazenado eletronicamente, com o intuito de documentar, para fins fiscais, uma prestação de serviço de transporte de cargas realizada por qualquer modal (Rodoviário, Aéreo, Ferroviário, Aquaviário e Dutoviário). Sua validade jurídica é garantida pela assinatura digital do remetente (garantia de autoria e de integridade) e pela recepção, pelo Fisco, do documento eletrônico, antes da ocorrência do fato gerador.\nPara mais informações acesse www.cte.fazenda.gov.br";
            // The XML and the PDF are attached together and sent to every entry in listaEmails.
            List<string> anexo = new List<string>();
            anexo.Add(caminhoXml);
            anexo.Add(dacte);
            GerenciadorEmail.EnviarEmail(titulo, conteudo, anexo, listaEmails);
            #endregion
        }

        /// <summary>
        /// Copies the authorised procCTe XML to a folder the user picks. Only records whose status
        /// is a substring of TRANSMITIDO_CANCELADO are allowed, and the common folder and a receipt
        /// date must be present.
        /// </summary>
        private void salvarXmlButton_OnClick(object sender, RoutedEventArgs e)
        {
            var cte = View.CurrentItem as fiscal_cte;
            if (!"TRANSMITIDO_CANCELADO".Contains(cte.situ_cte))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", só é possível exibir o XML de CT-e TRANSMITIDO ou CANCELADO.");
                salvarXmlButton.Focus();
                return;
            }
            if (string.IsNullOrEmpty(Login.PastaArquivosComunsValrazo))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Pasta p/ Gravação de Arquivos Comuns Fornecedor Exemplo ainda não foi definida !");
                return;
            }
            var pasta = Path.Combine(Login.PastaArquivosComunsValrazo, "CTe");
            var ano = cte.protCTe_infProt_dhRecbto.HasValue ? cte.protCTe_infProt_dhRecbto.Value.ToString("yyyyMM") : "";
            if (string.IsNullOrEmpty(ano))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O CT-e está sem DATA do Protocolo de Recebimento.\n");
                salvarXmlButton.Focus();
                return;
            }
            // Uses the same path rule as GridDetalheCTe_OnLoaded, except that the year folder
            // comes from the receipt date instead of the emission date.
            var caminhoCteXml = Path.Combine(pasta, string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj) ? TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual) : Login.EmpresaRegistrada.nume_cnpj, "Enviado", "Autorizados", ano, cte.protCTe_infProt_chCTe + "-procCTe.xml");
            if (!File.Exists(caminhoCteXml))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Arquivo XML desse CT-e não foi encontrado.\n" + caminhoCteXml);
                salvarXmlButton.Focus();
                return;
            }
            // A Windows Forms folder dialog picks the target, and the file keeps its name.
            // GerenciadorArquivos.CopiarArquivo is called with true. Success is judged only by
            // whether the target file exists afterwards.
            System.Windows.Forms.FolderBrowserDialog selecionaPasta = new System.Windows.Forms.FolderBrowserDialog();
            selecionaPasta.ShowNewFolderButton = true;
            selecionaPasta.Description = "Selecione o Local para Salvar o Arquivo " + cte.protCTe_infProt_chCTe + "-procCTe.xml";

            var ressult = selecionaPasta.ShowDialog();
            if (ressult == System.Windows.Forms.DialogResult.OK)
            {
                var caminhoSalvar = Path.Combine(selecionaPasta.SelectedPath, cte.protCTe_infProt_chCTe + "-procCTe.xml");
                if (MensagemAlerta.Pergunta("Deseja realmente salvar o arquivo " + caminhoSalvar + " ?",
                    CorFundo.Amarelo, BotoesVisiveis.SomenteSim_e_Nao) == BotaoSelecao.Nao)
                    return;
                GerenciadorArquivos.CopiarArquivo(caminhoCteXml, caminhoSalvar, true);
                if (!File.Exists(caminhoSalvar))
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", aconteceu algo errado ao salvar o Arquivo " + caminhoSalvar);
                else
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Arquivo " + caminhoSalvar + " foi salvo com sucesso.", CorFundo.Azul);
            }
        }

        /// <summary>
        /// Opens the relationship list as a modal popup that returns its choice into the tomador
        /// combo.
        /// </summary>
        private void relacionamentoTomadorButton_Click(object sender, RoutedEventArgs e)
        {
            ListaRelacionamentos tela = new ListaRelacionamentos('T')
            {
                ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = relacionamentoTomadorComboBox,
                        TipoComboBoxItem = typeof (RelacionamentosItem)
                    }
            };
            new Popup(tela, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Tomador type 0 copies the remetente into the tomador, and type 3 copies the
        /// destinatário. For other types a new record starts with tomador 0, while a stored record
        /// keeps its value. The tomador combo and its search button are enabled only for those
        /// other types.
        /// </summary>
        private void TomadorFreteComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var atual = View.CurrentItem as fiscal_cte;
            if (atual.ide_tpTomador == "0")
                atual.codi_relacionamento_tomador = atual.codi_relacionamento_remetente;
            else if (atual.ide_tpTomador == "3")
                atual.codi_relacionamento_tomador = atual.codi_relacionamento_destinatario;
            else if (View.IsAddingNew)
                atual.codi_relacionamento_tomador = 0;
            relacionamentoTomadorComboBox.IsEnabled = relacionamentoTomadorPesquisaButton.IsEnabled =
                atual.ide_tpTomador != "0" && atual.ide_tpTomador != "3";
        }

        /// <summary>
        /// Each edit of the freight text becomes the ICMS base, with 0 when the text does not
        /// parse, and the ICMS is recalculated at once. Nothing happens while the box is read-only
        /// or no record is current.
        /// </summary>
        private void ValorFreteTextBox_OnTextChanged(object sender, TextChangedEventArgs e) {
            var atual = View.CurrentItem as fiscal_cte;
            if (atual == null || valorFreteTextBox.IsReadOnly)
                return;
            decimal valor;
            decimal.TryParse(valorFreteTextBox.Text, out valor);
            atual.base_calc_icms = valor;
            CalculaIcms_SourceUpdated(null, null);
        }
    }
}
