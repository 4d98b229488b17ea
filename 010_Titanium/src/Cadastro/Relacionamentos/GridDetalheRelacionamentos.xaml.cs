/*
 * Edits one geral_relacionamento record in a detail form whose bindings point at the current item
 * of a BindingListCollectionView, with every handler reading View.CurrentItem so they all act on
 * the same record. A host working through IDetalheGrid drives the flow: InicializaNovo adds and
 * defaults a new item, AntesDeGravar checks and normalises it before a save, DepoisDeGravar writes
 * a matching geral_contato afterwards, and AoAlterarOuIncluir and AlteracaoEncerrada unlock and
 * lock the credit limit field around editing. Window_Loaded shows or hides panels from
 * permissions, company parameters and the record's type. Focus and selection handlers keep UF and
 * municipality, CNPJ/CPF and person type, phone prefixes and annotations in step, and fill address
 * data from web lookups by CEP and CNPJ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Cadastro.TabelasBase.Cnae;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Controles;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;
using UserControl = System.Windows.Controls.UserControl;

namespace Titanium.Cadastro.Relacionamentos
{
     public partial class GridDetalheRelacionamentos : UserControl, IDetalheGrid
     {
          #region Propriedades

          public Enum PermissaoTela { get { return Permissoes.Titanium_Cadastro_RelacionamentosTL; } }
          public List<string> ErrosValidacao { get; set; }
          /// <summary>
          /// The CNPJ box is the entry point of the form; InicializaNovo hooks it so it takes focus
          /// once it becomes visible.
          /// </summary>
          public UIElement PrimeiroCampo { get { return cnpjTextBox; } }
          /// <summary>
          /// Exposes the same view the form edits, so the host's add, commit and cancel calls land
          /// on the item these handlers read.
          /// </summary>
          public BindingListCollectionView ViewAtual { get { return View; } }
          public Panel ContainerCampos { get { return camposGrid; } }

          /// <summary>
          /// Shared by every method here; whatever item it holds as current is the record being
          /// edited, and IsAddingNew tells new records apart from edits in several checks.
          /// </summary>
          private BindingListCollectionView View;
          /// <summary>
          /// Source of the duplicate and next-code queries, and the context whose SaveChanges
          /// persists annotations and the contact row written after a save.
          /// </summary>
          private TitaniumEntidades Contexto;

          #endregion

          public GridDetalheRelacionamentos(TitaniumEntidades contexto)
          {
               // Starts empty on each form instance.
               ErrosValidacao = new List<string>();
               // Per instance, so each grid keeps the list's current view taken here; with no
               // detail open (the agenda update), the grid builds its own over the context, as the
               // carriers' do.
               View = DetalheRelacionamentos.View ?? (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_relacionamento);
               Contexto = contexto;
               // Controls must exist before DataContext is set, so the bindings created by
               // InitializeComponent pick up the current record.
               InitializeComponent();              
               // If the view has no current item, DataContext stays null until InicializaNovo sets
               // it to the added record.
               var relacionamentoAtual = (View.CurrentItem as geral_relacionamento);
               DataContext = relacionamentoAtual;
          }

          #region Eventos

          /// <summary>
          /// Resets the optional panels to collapsed first and then reopens them case by case, so
          /// later assignments win over earlier ones; for example, the license button made visible
          /// for a client is hidden again further down when a new record is being added.
          /// </summary>
          private void Window_Loaded(object sender, RoutedEventArgs e)
          {
               anotacoesStackPanel.Visibility = Visibility.Collapsed;
               limiteAPrazoStackPanel.Visibility = limitePrePagoStackPanel.Visibility = Visibility.Collapsed;
               PossuiRestricaoCheckBox.Visibility = Visibility.Visible;
               // Permission rule for the restriction flag: Incluir makes it editable, Visualizar
               // only shows it read-only, and neither hides it; Incluir is tested first, so a user
               // holding both can edit.
               if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Altera_Restricao_ClienteTL, TipoPermissao.Incluir))
                    PossuiRestricaoCheckBox.IsEnabled = true;
               else if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Altera_Restricao_ClienteTL, TipoPermissao.Visualizar))
                    PossuiRestricaoCheckBox.IsEnabled = false;              
               else
               {
                    PossuiRestricaoCheckBox.Visibility = Visibility.Collapsed;
               }

               // The Detran code panel appears only when the list filter is not 'F' and the
               // company parameter for vehicle plating is "S".
               stackPanelCodigoDetranMt.Visibility = ListaRelacionamentos.FiltroRelacionamentoTipo == 'F' || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_RAMO_DE_ATIVIDADE_EMPLACAMENTO_DE_VEICULOS_SN) != "S" ? Visibility.Collapsed : Visibility.Visible;
               var relacionamentoAtual = View.CurrentItem as geral_relacionamento;
               if (relacionamentoAtual != null && Login.EmpresaRegistrada.sistema_municipio != null)
               {
                    // For an existing record the UF combo is preset: codi_municipio -1 selects
                    // "EX", a record without a municipality falls back to the company's UF,
                    // otherwise the record's own UF is used.
                    if (!View.IsAddingNew)
                    {
                         ufComboBox.SelectedValue = relacionamentoAtual.codi_municipio == -1
                              ? "EX"
                              : relacionamentoAtual.sistema_municipio == null
                                   ? Login.EmpresaRegistrada.sistema_municipio.esta_municipio
                                   : relacionamentoAtual.sistema_municipio.esta_municipio;
                         // Called with null arguments to reload the municipality list for the UF
                         // just chosen while keeping the selected municipality.
                         UfComboBox_OnLostFocus(null, null);
                    }

                    // A blank civil status becomes "N" because the panel logic uses "UC".Contains
                    // on it, and "UC".Contains("") is true, which would show the spouse fields for
                    // a record with no status.
                    if (string.IsNullOrEmpty(relacionamentoAtual.esta_civil))
                         relacionamentoAtual.esta_civil = "N";

                    // The authorised-buyer panel stays only for types containing "C", such as "C"
                    // or "CF".
                    if (!(relacionamentoAtual.tipo_relacionamento ?? "").Contains("C"))
                         autorizadoComprarStackPanel.Visibility = Visibility.Collapsed;

                    AtualizaVisibilidadeFisicaJuridica(relacionamentoAtual);
               }

               // With the FARMS system, seed activity and a client filter, the fantasy-name label
               // reads "Fazenda"; AntesDeGravar uses the same condition for its message wording.
               if (Login.NomeSistema.Replace("-", "").ToUpper() == "FARMS" && Login.AtividadeSementeira && ListaRelacionamentos.FiltroRelacionamentoTipo == 'C')
                    nomeFantasiaLabel.Content = "Fazenda";

               // License and support-type controls appear only on the administrative database for
               // client types; the status panel loses its left margin to take the space, and gets
               // 45 back when they are hidden.
               if (Login.BancoAdmValrazo && relacionamentoAtual.tipo_relacionamento.Contains("C"))
               {
                    LicencaSoftwareButton.Visibility = tipoSuporteStackPanel.Visibility = Visibility.Visible;
                    statusAtivoStackPanel.Margin = new Thickness(0, 0, 0, 0);
               }
               else
               {
                    LicencaSoftwareButton.Visibility = tipoSuporteStackPanel.Visibility = Visibility.Collapsed;
                    statusAtivoStackPanel.Margin = new Thickness(45, 0, 0, 0);
               }

               if (!Login.UtilizaContabilidade)
                    contabilidadeStackPanel.Visibility = Visibility.Collapsed;

               centroDeCustosStackPanel.Visibility =
                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CENTRO_DE_CUSTOS_NO_CADASTRO_DE_RELACIONAMENTOS_SN) == "S"
                         ? Visibility.Visible
                         : Visibility.Collapsed;

               // New records cannot open references or licenses yet, overriding the visibility set
               // above.
               if (View.IsAddingNew)
                    referenciasStackPanel.Visibility = LicencaSoftwareButton.Visibility = Visibility.Collapsed;


               // The CNAE/SIMP panel follows its company parameter; razaoSocialTextBox_GotFocus
               // also reads this visibility to decide whether a CNPJ lookup is still needed.
               cnaeSimpStackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_SIMP_ANP_SN) == "S"
                    ? Visibility.Visible
                    : Visibility.Collapsed;

               // Both limit panels were collapsed at the top of this method; for client types each
               // one reopens only when its own parameter is "S".
               if ((relacionamentoAtual.tipo_relacionamento ?? "").Contains("C"))
               {
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_LIMITE_PARA_VENDAS_A_PRAZO_SN) == "S")
                         limiteAPrazoStackPanel.Visibility = Visibility.Visible;
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_LIMITE_CARTAO_PRE_PAGO_SN) == "S")
                         limitePrePagoStackPanel.Visibility = Visibility.Visible;
               }
               // Each radio button mirrors one tipo_contrato letter; a null or other value leaves
               // all four unchecked, and AntesDeGravar then stores "A" when saving.
               SuporteFullRadioButton.IsChecked = relacionamentoAtual.tipo_contrato == "F";
               SuporteLocalRadioButton.IsChecked = relacionamentoAtual.tipo_contrato == "L";
               SuporteRemotoRadioButton.IsChecked = relacionamentoAtual.tipo_contrato == "R";
               SuporteAvulsoRadioButton.IsChecked = relacionamentoAtual.tipo_contrato == "A";
          }

          /// <summary>
          /// Creates the record through View.AddNew, so IsAddingNew stays true until the host
          /// commits, and fills the defaults a new record needs before the user types.
          /// </summary>
          public void InicializaNovo(object itemPrevio)
          {
               #region Inserindo relacionamento   

               var itemAtual = (geral_relacionamento)View.AddNew();
               itemAtual.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
               // Filter 'T' produces "CF"; any other filter letter is stored as is, so 'C' gives
               // "C".
               itemAtual.tipo_relacionamento = ListaRelacionamentos.FiltroRelacionamentoTipo == 'T'
                    ? "CF"
                    : ListaRelacionamentos.FiltroRelacionamentoTipo.ToString();
               itemAtual.tipo_fisica_juridica = "F";
               itemAtual.esta_civil = "N";
               itemAtual.data_cadastro = DateTime.Now;

               // Next reduced code is the highest in the database plus one, with a floor of 11
               // because 1 to 10 are rejected in AntesDeGravar: a maximum of null or 7 gives 11, a
               // maximum of 250 gives 251; AntesDeGravar still rejects a code already held by
               // another record.
               var codigoReduzido = Contexto.geral_relacionamento.Max(p => p.nume_codigo_reduzido);
               if (codigoReduzido == null || codigoReduzido < 11)
                    itemAtual.nume_codigo_reduzido = 11;
               else itemAtual.nume_codigo_reduzido = (short?)(codigoReduzido + 1);

               itemAtual.stat_ativo = true;
               itemAtual.stat_checar_debito_online = true;
               itemAtual.stat_restricao = false;
               // The company's own municipality is the first choice for the default; without one,
               // the most common municipality among existing records is used.
               if (Login.EmpresaRegistrada.sistema_municipio != null)
               {
                    ufComboBox.SelectedValue = Login.EmpresaRegistrada.sistema_municipio.esta_municipio;
                    itemAtual.codi_municipio = Login.EmpresaRegistrada.codi_municipio;
               }
               else
               {
                    // Any failure in these lookups is swallowed, so the form still opens, just
                    // without a default municipality or CEP.
                    try
                    {
                         //colocar o município que o cliente mais usou
                         itemAtual.codi_municipio = Contexto.geral_relacionamento.Where(p => p.codi_municipio.Value > 0).GroupBy(p => p.codi_municipio).OrderByDescending(p => p.Count()).Select(p => p.Key).FirstOrDefault();

                         if (itemAtual.codi_municipio > 0)
                         {
                              var municipio = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemAtual.codi_municipio);
                              if (municipio != null)
                                   ufComboBox.SelectedValue = municipio.esta_municipio;

                              // Takes the CEP of the newest record (highest codi_relacionamento)
                              // in that municipality as the starting CEP.
                              if (Contexto.geral_relacionamento.Any(p => p.codi_municipio == itemAtual.codi_municipio))
                                   itemAtual.ende_cep = Contexto.geral_relacionamento.Where(p => p.codi_municipio == itemAtual.codi_municipio).OrderByDescending(q => q.codi_relacionamento).First().ende_cep;
                         }
                    }
                    catch
                    {
                         
                    }
               }

               // All credit figures start at zero so the available-limit arithmetic in
               // LimiteAprazoTextBox_OnLostFocus has defined operands.
               itemAtual.limi_total_cliente = itemAtual.limi_usado = itemAtual.limi_disponivel = itemAtual.limi_pre_pago = 0;
               // Refreshes the municipality list for whatever UF was set above.
               UfComboBox_OnLostFocus(null, null);
               limiteAprazoTextBox.IsReadOnly = false;
               conjugeStackPanel.Visibility = referenciasStackPanel.Visibility = LicencaSoftwareButton.Visibility = Visibility.Collapsed;

               // Making the new item current and the DataContext is what lets the bindings and
               // every View.CurrentItem handler work on it.
               View.MoveCurrentTo(itemAtual);
               DataContext = itemAtual;
               // Focus waits for visibility because a control cannot take focus while the form is
               // still hidden.
               PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
               #endregion
          }

          /// <summary>
          /// Returns false to stop the save after focusing the field at fault, and true to let it
          /// proceed; some checks only warn and ask. It also normalises the record (civil status,
          /// unused document, house number, blank phones, contract type) and, at the end, fills in
          /// municipalities of other records.
          /// </summary>
          public bool AntesDeGravar()
          {

               #region Gravando Relacionamento

               var itemAtual = View.CurrentItem as geral_relacionamento;
               if (string.IsNullOrEmpty(itemAtual.esta_civil))
                    itemAtual.esta_civil = "N";

               // Prefix reused by later confirmations, reading "Posso incluir" for new records and
               // "Posso gravar" for edits.
               string msgComplementoVariavel = "Posso " + (View.IsAddingNew ? "incluir" : "gravar");
               // Inscrição estadual checks run only when one is given and it does not contain
               // "ISENT".
               if (!string.IsNullOrEmpty(itemAtual.nume_ie) && !itemAtual.nume_ie.Contains("ISENT"))
               {
                    long numeroIeSoNumeros = 0;
                    // A value with no parsable digits leaves 0 here, which skips the UF and format
                    // check but still runs the duplicate and length checks below.
                    long.TryParse(TrataString.RemoveNaoNumeros(itemAtual.nume_ie), out numeroIeSoNumeros);
                    if (numeroIeSoNumeros > 0)
                    {
                         string uf = ufComboBox.SelectedValue != null ? ufComboBox.SelectedValue.ToString() : null;

                         // A state registration cannot be checked without a UF, so saving is
                         // refused until one is chosen.
                         if (string.IsNullOrWhiteSpace(uf))
                         {
                              MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", ao informar Inscrição Estadual, uma UF deve estar preenchida.", CorFundo.VERMELHO);
                              cepTextBox.Focus();
                              return false;
                         }

                         if (uf != "EX") //Se for do EXTERIOR não valida a IE
                         {
                              // For MT the registration is reformatted before validation and kept
                              // in that format on the record.
                              if (uf == "MT")
                                   itemAtual.nume_ie = TrataString.FormataIeMt(itemAtual.nume_ie);
                              var validation = new ValidaInscricaoEstadual { AbreviacaoUf = uf };
                              var valid = validation.Validate(itemAtual.nume_ie, null);
                              // An invalid registration only asks; answering NAO stops the save
                              // and focuses the PJ or PF registration box according to the
                              // person-type combo (index 1 being legal person).
                              if (!valid.IsValid && MensagemAlerta.Pergunta("A Inscrição Estadual, não passou no teste de validação.\n" + msgComplementoVariavel + " mesmo assim ?", CorFundo.LARANJA, BotoesVisiveis.SIM_NAO) == BotaoSelecao.NAO)
                              {
                                   (tipoFisicaJuridicaComboBox.SelectedIndex == 1 ? inscricaoEstadualPjTextBox : inscricaoEstadualPfTextBox).Focus();
                                   return false;
                              }
                         }
                    }

                    // The helper has already shown which record holds the registration; the user
                    // may still confirm and save.
                    if (inscricaoEstadualJaExiste())
                    {
                         if (MessageBox.Show(msgComplementoVariavel + " o Cadastro mesmo com a INSCRIÇÃO ESTADUAL duplicada ?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                         {
                              (tipoFisicaJuridicaComboBox.SelectedIndex == 1 ? inscricaoEstadualPjTextBox : inscricaoEstadualPfTextBox).Focus();
                              return false;
                         }
                    }

                    // Counts digits only, so a value such as "123.456.789.012.345" has 15 and is
                    // refused.
                    if (TrataString.RemoveNaoNumeros(itemAtual.nume_ie).Length > 14)
                    {
                         MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Inscrição Estadual não pode ter mais de 14 dígitos significativos.", CorFundo.VERMELHO);
                         (tipoFisicaJuridicaComboBox.SelectedIndex == 1 ? inscricaoEstadualPjTextBox : inscricaoEstadualPfTextBox).Focus();
                         return false; ;
                    }
               }

               // Clears the document that does not match the person type before the duplicate
               // checks, so a physical person keeps only a CPF and a legal person only a CNPJ.
               if (itemAtual.tipo_fisica_juridica == "F")
                    itemAtual.nume_cnpj = "";
               else
               {
                    itemAtual.nume_cpf = "";
               }

               var cnpjduplicado = false;
               // cnpjJaExiste reads the text box rather than the record and answers false unless
               // the person-type combo is at index 1.
               if (!string.IsNullOrWhiteSpace(itemAtual.nume_cnpj))
               {
                    if (cnpjJaExiste())
                    {
                         msgComplementoVariavel += " o Cadastro mesmo estando com o CNPJ Duplicado ?";
                         cnpjduplicado = true;
                         if (MessageBox.Show(msgComplementoVariavel, "Confirmação", MessageBoxButton.YesNo) !=
                             MessageBoxResult.Yes)
                         {
                              cnpjTextBox.Focus();
                              return false;
                         }
                    }
               }

               var cpfduplicado = false;
               // Same pattern for CPF, whose helper answers false unless the combo is at index 0.
               if (!string.IsNullOrWhiteSpace(itemAtual.nume_cpf))
               {
                    if (cpfJaExiste())
                    {
                         msgComplementoVariavel += " o Cadastro mesmo estando com o CPF Duplicado ?";
                         cpfduplicado = true;
                         if (MessageBox.Show(msgComplementoVariavel, "Confirmação", MessageBoxButton.YesNo) !=
                             MessageBoxResult.Yes)
                         {
                              cpfTextBox.Focus();
                              return false;
                         }
                    }
               }

               // Label used in the duplicate-name message, matching the relabelling done in
               // Window_Loaded.
               var stringNomeEmpresa = Login.NomeSistema.Replace("-", "").ToUpper() == "FARMS" && Login.AtividadeSementeira && ListaRelacionamentos.FiltroRelacionamentoTipo == 'C'
                    ? "Nome da Fazenda"
                    : "Nome de Fantasia";

               // Extends the label, giving for instance "Nome de Fantasia, bem como o CNPJ".
               if (cnpjduplicado || cpfduplicado)
                    stringNomeEmpresa = stringNomeEmpresa + ", bem como o " + (cnpjduplicado ? "CNPJ" : "CPF");


               string nomeRazaoSocial = itemAtual.nome_razao_social, nomeFantasia = itemAtual.nome_fantasia;
               // Runs three separate queries, so the match on name, fantasy name and registration
               // may come from different records; it blocks only new records, and only when the
               // CNPJ or CPF is also duplicated or the record has neither.
               if (!string.IsNullOrEmpty(nomeRazaoSocial) && !string.IsNullOrEmpty(nomeFantasia))
               {
                    var temIdenticoNomeOuRazaoSocial = Contexto.geral_relacionamento.Any(p => p.nome_razao_social == nomeRazaoSocial && p.codi_relacionamento != itemAtual.codi_relacionamento);
                    var temIdenticoFantasia = Contexto.geral_relacionamento.Any(p => p.nome_fantasia == nomeFantasia && p.codi_relacionamento != itemAtual.codi_relacionamento);
                    var temIdenticaIe = Contexto.geral_relacionamento.Any(p => p.nume_ie == itemAtual.nume_ie && p.codi_relacionamento != itemAtual.codi_relacionamento);
                    if (temIdenticoNomeOuRazaoSocial && temIdenticoFantasia && temIdenticaIe && (cnpjduplicado || cpfduplicado || string.IsNullOrEmpty(itemAtual.nume_cnpj + itemAtual.nume_cpf)))
                    {
                         if (View.IsAddingNew)
                         {
                              MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Nome/Razão Social e o " + stringNomeEmpresa + "\n e a Inscrição Estadual já foram Cadastrados.", CorFundo.CINZA);
                              razaoSocialTextBox.Focus();
                              return false;
                         }
                    }
               }

               // A null code fails both this test and the one below, since comparisons with null
               // are false, and falls through to the uniqueness check.
               var codigoReduzidoZero = itemAtual.nume_codigo_reduzido == 0;
               if (codigoReduzidoZero)
               {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O código reduzido não pode ser ZERO", CorFundo.CINZA);
                    CodigoReduzidoTextBox.Focus();
                    return false;
               }

               // Codes 1 to 10 are reserved: every user sees the message, but only the "TPS" login
               // may keep such a code.
               if (itemAtual.nume_codigo_reduzido < 11)
               {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", os Códigos de 1 a 10 são reservados pelo " + Login.NomeSistema + " Titanium", CorFundo.CINZA);
                    if (Login.UsuarioRegistrado.logi_usuario != "TPS")
                    {
                         CodigoReduzidoTextBox.Focus();
                         return false;
                    }
               }

               // Excludes the record itself so an edit keeps its own code; when taken, the owner's
               // name is shown.
               var jaexisteOutroClienteComCodigoReduzido = Contexto.geral_relacionamento.Any(p => p.nume_codigo_reduzido == itemAtual.nume_codigo_reduzido && p.codi_relacionamento != itemAtual.codi_relacionamento);

               if (jaexisteOutroClienteComCodigoReduzido)
               {
                    var rel = Contexto.geral_relacionamento.FirstOrDefault(p => p.nume_codigo_reduzido == itemAtual.nume_codigo_reduzido && p.codi_relacionamento != itemAtual.codi_relacionamento);
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse CÓDIGO REDUZIDO já foi cadastrado para \n" + rel.nome_razao_social, CorFundo.CINZA);
                    CodigoReduzidoTextBox.Focus();
                    return false;
               }

               // An empty house number is stored as "SN".
               if (string.IsNullOrEmpty(itemAtual.ende_nume))
                    itemAtual.ende_nume = "SN";

               // A cellphone shorter than 11 characters is refused if it has more than 2,
               // otherwise it is blanked: "65" becomes "", "6599" is refused, an 11-character
               // number passes.
               if (itemAtual.fone_celular != null && itemAtual.fone_celular.Length < 11)
               {
                    if (itemAtual.fone_celular.Length > 2)
                    {
                         MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nº do Celular recusado.", CorFundo.CINZA);
                         foneCelularTextBox.Focus();
                         return false;
                    }
                    itemAtual.fone_celular = "";
               }

               // Fixed phones use 10 characters as the minimum, with the same two-character
               // allowance as the cellphone.
               if (itemAtual.fone_primario != null && itemAtual.fone_primario.Length < 10)
               {
                    if (itemAtual.fone_primario.Length > 2)
                    {
                         MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nº do Telefone Primário recusado.", CorFundo.CINZA);
                         fonePrimarioTextBox.Focus();
                         return false;
                    }
                    itemAtual.fone_primario = "";
               }

               if (itemAtual.fone_secundario != null && itemAtual.fone_secundario.Length < 10)
               {
                    if (itemAtual.fone_secundario.Length > 2)
                    {
                         MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nº do Telefone Secundário recusado.", CorFundo.CINZA);
                         foneSecundarioTextBox.Focus();
                         return false;
                    }
                    itemAtual.fone_secundario = "";
               }

               // A one-letter district is refused; empty districts pass.
               if (!string.IsNullOrEmpty(itemAtual.ende_bairro) && itemAtual.ende_bairro.Length == 1)
               {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Bairro deve ter de 2 a 60 caracteres.", CorFundo.CINZA);
                    endeBairroText.Focus();
                    return false;
               }

               if (!string.IsNullOrEmpty(itemAtual.mail_relacionamento))
               {
                    // Several addresses may be stored separated by ';', and each one is trimmed
                    // and checked on its own; the first bad one stops the save.
                    var emails = itemAtual.mail_relacionamento.Split(';');
                    foreach (var email in emails)
                    {
                         if (!Preenchimento.ValidaEmail(email.Trim()))
                         {
                              MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o e-mail informado\n" + email + "\nNÃO É VÁLIDO.\nUse ; (ponto-e-vírgula) para separar vários e-mails.", CorFundo.AMARELO);
                              emailRelacionamentoTextBox.Focus();
                              return false;
                         }
                    }
               }

               // Writes the radio choice back; with none checked the contract type becomes "A".
               if (SuporteFullRadioButton.IsChecked.EhVerdadeiro()) itemAtual.tipo_contrato = "F";
               else if (SuporteLocalRadioButton.IsChecked.EhVerdadeiro()) itemAtual.tipo_contrato = "L";
               else if (SuporteRemotoRadioButton.IsChecked.EhVerdadeiro()) itemAtual.tipo_contrato = "R";
               else itemAtual.tipo_contrato = "A";

               // Other records without a municipality that share this CEP get the current
               // codi_municipio; they are changed in the context and written by its next
               // SaveChanges.
               if (Contexto.geral_relacionamento.Any(p => p.sistema_municipio == null))
               {
                    var relacionamentos = Contexto.geral_relacionamento.Where(p => p.ende_cep == itemAtual.ende_cep && p.sistema_municipio == null).ToList();
                    relacionamentos.ForEach(q => q.codi_municipio = itemAtual.codi_municipio);
               }

               #endregion

               return true;
          }

          /// <summary>
          /// Keeps one geral_contato per record, with tipo_pessoa "R" and codi_pessoa holding the
          /// record's id, in the group "Relacionamentos"; any exception makes the method return
          /// false.
          /// </summary>
          public bool DepoisDeGravar(bool isInsercao, object item)
          {
               referenciasStackPanel.Visibility = Visibility.Collapsed;
               try
               {
                    #region Adicionando o CONTATO PRINCIPAL para esse relacionamento, caso não exista

                    geral_contato_grupo geralContatoGrupo;
                    // The group is created and saved first so the lookup by name further down
                    // finds it.
                    if (!Contexto.geral_contato_grupo.ToList().Exists(geral_contato_grupo => geral_contato_grupo.nome_contato_grupo == "Relacionamentos"))
                    {
                         geralContatoGrupo = new geral_contato_grupo() { nome_contato_grupo = "Relacionamentos", hexa_cor_grupo = "#FFADD8E6" };
                         Contexto.geral_contato_grupo.AddObject(geralContatoGrupo);
                         Contexto.SaveChanges();
                    }


                    geral_contato geralContato;

                    var relacionamento = item as geral_relacionamento;
                    // An existing contact for the record is updated in place; otherwise a new one
                    // is filled and added below.
                    if (Contexto.geral_contato.ToList().Exists(p => p.tipo_pessoa == "R" && p.codi_pessoa == relacionamento.codi_relacionamento))
                         geralContato = Contexto.geral_contato.First(p => p.tipo_pessoa == "R" && p.codi_pessoa == relacionamento.codi_relacionamento);
                    else
                         geralContato = new geral_contato();

                    geralContato.tipo_pessoa = "R";
                    geralContato.codi_pessoa = relacionamento.codi_relacionamento;
                    geralContato.sistema_municipio = relacionamento.sistema_municipio;
                    geralContato.obse_contato = relacionamento.obse_relacionamento;
                    // E-mail and name are cut to 45 characters before being copied to the contact.
                    geralContato.mail_contato = relacionamento.mail_relacionamento.Trunca(45);
                    geralContato.fone_primario = relacionamento.fone_primario;
                    geralContato.fone_secundario = relacionamento.fone_secundario;
                    geralContato.fone_celular = relacionamento.fone_celular;
                    geralContato.ende_contato = relacionamento.ende_logradouro;
                    geralContato.nome_pessoa_contato = relacionamento.nome_contato;
                    geralContato.ende_bairro = relacionamento.ende_bairro;
                    geralContato.ende_cep = relacionamento.ende_cep;
                    geralContato.nome_contato = relacionamento.nome_razao_social.Trunca(45);
                    // The group is fetched by name, taking the first one if several share it.
                    geralContato.geral_contato_grupo = Contexto.geral_contato_grupo.First(p => p.nome_contato_grupo == "Relacionamentos");

                    // A codi_contato of 0 marks a contact not yet in the database, which must be
                    // added before SaveChanges.
                    if (geralContato.codi_contato == 0) Contexto.geral_contato.AddObject(geralContato);

                    Contexto.SaveChanges();

                    #endregion

                    return true;
               }
               catch
               {
                    return false;
               }
          }

          public bool AoCancelar()
          {
               // Nothing of the form's own needs undoing, so cancelling is always allowed.
               return true;
          }

          public bool AoAlterarOuIncluir()
          {
               // The credit limit is editable only while a record is being changed or added;
               // AlteracaoEncerrada makes it read-only again.
               limiteAprazoTextBox.IsReadOnly = false;
               return true;
          }

          public void AlteracaoEncerrada()
          {
               limiteAprazoTextBox.IsReadOnly = true;
          }

          #endregion

          #region Event handlers Inputs

          /// <summary>
          /// Any type other than "J", null included, is treated as a physical person.
          /// </summary>
          private void AtualizaVisibilidadeFisicaJuridica(geral_relacionamento relacionamentoAtual)
          {
               #region Mostra campos do relacionamento Física/Jurídica

               if (relacionamentoAtual.tipo_fisica_juridica != "J") //NÃO É JURÍDICA, É FÍSICA
               {
                    profissaoStackPanel.Visibility = Visibility.Visible;
                    observacoesTextBox.Width = 620;
                    nfeVendaSohConsumoStackPanel.Visibility = creditoOutorgadoStackPanel.Visibility = Visibility.Collapsed;
                    // Civil status "U" or "C" shows spouse fields instead of filiation: "C" hides
                    // filiation and shows the spouse, "N" does the opposite.
                    filiacaoStackPanel.Visibility = "UC".Contains(relacionamentoAtual.esta_civil) ? Visibility.Collapsed : Visibility.Visible;
                    conjugeStackPanel.Visibility = "UC".Contains(relacionamentoAtual.esta_civil) ? Visibility.Visible : Visibility.Collapsed;
               }
               else //É JURÍDICA
               {
                    conjugeStackPanel.Visibility = profissaoStackPanel.Visibility = filiacaoStackPanel.Visibility = conjugeStackPanel.Visibility = Visibility.Collapsed;
                    // Legal persons get the wide observations box, since the profession and family
                    // panels are hidden.
                    observacoesTextBox.Width = 1010;
                    nfeVendaSohConsumoStackPanel.Visibility = Visibility.Visible;
                    //Se o parâmetro para gerar crédito outorgado estiver habilitado, coloca visibilidade, senão deixa escondido.
                    creditoOutorgadoStackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_MVA_MARGEM_DE_VALOR_AGREGADO_PARA_GERAR_CREDITO_OUTORGADO_SUBST_TRIB_SN) == "S"
                         ? Visibility.Visible
                         : Visibility.Collapsed;
               }

               #endregion
          }

          /// <summary>
          /// Works only when the UF text is one of the listed UFs; the popup writes its choice into
          /// municipioComboBox, and the list is then reloaded and the selection restored so a
          /// municipality added in the popup appears.
          /// </summary>
          private void MunicipioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
          {
               var uf = ufComboBox.Text;
               if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf)) return;
               //Abre ListaMunicipios for Modal
               var userControl = new ListaMunicipios(uf){ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = municipioComboBox, TipoComboBoxItem = typeof(MunicipiosItem) }};
               var popup = new Popup(userControl, Window.GetWindow(this));
               popup.ShowDialog();
               //Atualiza o combo que mostra os municípios
               var valorBkp = municipioComboBox.SelectedValue;
               municipioComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
               municipioComboBox.SelectedValue = valorBkp;
          }

          /// <summary>
          /// Also called directly with null arguments after code sets the UF; does nothing while no
          /// UF is selected.
          /// </summary>
          private void UfComboBox_OnLostFocus(object sender, RoutedEventArgs e)
          {
               if (ufComboBox.SelectedValue == null)
                    return;

               var uf = ufComboBox.Text;
               // EXTERIOR stores codi_municipio -1 and moves on to the cellphone, as there is no
               // municipality to choose.
               if (uf == "EXTERIOR")
               {
                    var relacionamento = View.CurrentItem as geral_relacionamento;
                    relacionamento.codi_municipio = -1;
                    foneCelularTextBox.Focus();
               }
               else
               {
                    // Reloading ItemsSource clears the selection, so the value is saved and put
                    // back.
                    var valorBkp = municipioComboBox.SelectedValue;
                    municipioComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
                    municipioComboBox.SelectedValue = valorBkp;
                    if (municipioComboBox == null)
                    {
                         KeyboardSimulator.KeyDown(Keys.Shift);
                         KeyboardSimulator.KeyPress(Keys.Tab);
                         KeyboardSimulator.KeyUp(Keys.Shift);
                    }
               }
          }

          /// <summary>
          /// Copies the legal name into an empty fantasy name, except in FARMS, where that field
          /// holds the farm name.
          /// </summary>
          private void razaoSocialTextBox_LostFocus(object sender, RoutedEventArgs e)
          {
               var relacionamento = View.CurrentItem as geral_relacionamento;
               if (relacionamento == null) return;

               if (string.IsNullOrEmpty(nomeFantasiaTextBox.Text) && Login.NomeSistema.Replace("-", "").ToUpper() != "FARMS")
                    relacionamento.nome_fantasia = razaoSocialTextBox.Text;
          }



          /// <summary>
          /// Looks up the address once the CEP has at least 8 characters; the combos are unlocked
          /// first, so they stay editable when the lookup finds nothing.
          /// </summary>
          private void CepTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
          {
               var relacionamento = (View.CurrentItem as geral_relacionamento);
               if (relacionamento.ende_cep.Length < 8) return;
               var retorno = PesquisaWeb.CEP(relacionamento.ende_cep);
               ufComboBox.IsEnabled = municipioComboBox.IsEnabled = true;
               if (retorno == null) return;

               // Street and district are replaced only with non-empty values, keeping what the
               // user typed otherwise.
               if (!string.IsNullOrEmpty(retorno.Logradouro))
                    relacionamento.ende_logradouro = retorno.Logradouro;
               if (!string.IsNullOrEmpty(retorno.Bairro))
                    relacionamento.ende_bairro = retorno.Bairro;

               ufComboBox.SelectedValue = retorno.Municipio.esta_municipio;
               UfComboBox_OnLostFocus(null, null);
               relacionamento.codi_municipio = retorno.Municipio.codi_municipio;
               municipioComboBox.SelectedValue = retorno.Municipio.codi_municipio;
               // The combos are locked only when the returned municipality exists in the list, so
               // a missing one can still be chosen by hand.
               ufComboBox.IsEnabled = municipioComboBox.IsEnabled = municipioComboBox.SelectedValue == null;
          }



          #region CNPJ

          /// <summary>
          /// Compares the digits of the CNPJ box with stored nume_cnpj values, excluding the record
          /// itself, and shows the other record's data when one matches.
          /// </summary>
          private bool cnpjJaExiste()
          {
               var cnpjAtual = cnpjTextBox.Text.RemoveNaoNumeros();
               if (string.IsNullOrEmpty(cnpjAtual) || tipoFisicaJuridicaComboBox.SelectedIndex != 1) return false;

               var codigoRelacionamentoAtual = (View.CurrentItem as geral_relacionamento).codi_relacionamento;
               if (Contexto.geral_relacionamento.Any(p => p.nume_cnpj == cnpjAtual && p.codi_relacionamento != codigoRelacionamentoAtual))
               {
                    var outroRelacionamento =
                         Contexto.geral_relacionamento.First(p => p.nume_cnpj == cnpjAtual && p.codi_relacionamento != codigoRelacionamentoAtual);

                    // "F" reads Fornecedor, "C" Cliente, and any other type, such as "CF", Cliente
                    // & Fornecedor.
                    var tipo = outroRelacionamento.tipo_relacionamento == "F" ? "Fornecedor" : (outroRelacionamento.tipo_relacionamento == "C" ? "Cliente" : "Cliente & Fornecedor");
                    var mensagem = "Este CNPJ já está cadastrado para o " + tipo + "\n\n" + outroRelacionamento.nome_razao_social + "\n" + outroRelacionamento.nome_fantasia + "\nInscrição Estadual:" + outroRelacionamento.nume_ie;
                    MensagemAlerta.Exibe(mensagem, CorFundo.CINZA);
                    return true;
               }
               return false;
          }

          /// <summary>
          /// Sets the person type from the CNPJ box: digits mean "J", none mean "F", and the panels
          /// follow at once.
          /// </summary>
          private void cnpjTextBox_LostKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
          {
               var relacionamentoAtual = View.CurrentItem as geral_relacionamento;
               var cnpj = cnpjTextBox.Text.RemoveNaoNumeros();
               relacionamentoAtual.tipo_fisica_juridica = string.IsNullOrEmpty(cnpj) ? "F" : "J";
               AtualizaVisibilidadeFisicaJuridica(relacionamentoAtual);

               if (string.IsNullOrEmpty(cnpj))
               {
                    // With no CNPJ, moving forward to the legal name goes to the CPF box first.
                    if (e.NewFocus == razaoSocialTextBox)
                    {
                         cpfTextBox.IsEnabled = true;
                         cpfTextBox.Focus();
                    }
               }
               else
               {
                    // With a CNPJ, the CPF is cleared and disabled, and focus skips past it to the
                    // legal name.
                    relacionamentoAtual.nume_cpf = "";
                    cpfTextBox.IsEnabled = false;
                    if (e.NewFocus == cpfTextBox)
                         razaoSocialTextBox.Focus();
               }
          }

          #endregion

          #region CPF

          private bool cpfJaExiste()
          {
               // Strips the mask characters '.', '-' and '_' before comparing with stored
               // nume_cpf.
               var cpfAtual = cpfTextBox.Text.Replace(".", "").Replace("-", "").Replace("_", "");
               if (string.IsNullOrEmpty(cpfAtual) || tipoFisicaJuridicaComboBox.SelectedIndex != 0) return false;

               var codigoRelacionamentoAtual = (View.CurrentItem as geral_relacionamento).codi_relacionamento;
               if (Contexto.geral_relacionamento.Any(p => p.nume_cpf == cpfAtual && p.codi_relacionamento != codigoRelacionamentoAtual))
               {
                    var outroRelacionamento = Contexto.geral_relacionamento.First(p => p.nume_cpf == cpfAtual && p.codi_relacionamento != codigoRelacionamentoAtual);
                    var tipo = outroRelacionamento.tipo_relacionamento == "F" ? "Fornecedor" : (outroRelacionamento.tipo_relacionamento == "C" ? "Cliente" : "Cliente & Fornecedor");
                    var mensagem = "Este CPF já está cadastrado para o " + tipo + "\n\n" + outroRelacionamento.nome_razao_social + "\n" + outroRelacionamento.nome_fantasia + "\nInscrição Estadual:" + outroRelacionamento.nume_ie;
                    MensagemAlerta.Exibe(mensagem, CorFundo.CINZA);
                    return true;
               }
               return false;
          }

          private void cpfTextBox_LostKeyboarFocus(object sender, KeyboardFocusChangedEventArgs e)
          {
               // Checks only when focus moves on to the RG box, that is, when leaving forward.
               if (e.NewFocus == nume_rgTextBox)
                    cpfJaExiste();
          }

          #endregion

          #region Inscrição Estadual

          private bool inscricaoEstadualJaExiste()
          {
               // Reads the PF or PJ registration box according to the person-type combo and
               // matches stored values in both stripped and typed form.
               var inscricaoSoNumeros = inscricaoEstadualPfTextBox.Text.Replace(".", "").Replace("-", "").Replace("/", "").Replace("_", "");
               var inscricaoDigitada = inscricaoEstadualPfTextBox.Text;
               if (tipoFisicaJuridicaComboBox.SelectedIndex == 1)
               {
                    inscricaoSoNumeros = inscricaoEstadualPjTextBox.Text.Replace(".", "").Replace("-", "").Replace("/", "").Replace("_", "");
                    inscricaoDigitada = inscricaoEstadualPjTextBox.Text;
               }

               // Exempt registrations containing "ISENT" are never treated as duplicates.
               if (string.IsNullOrEmpty(inscricaoSoNumeros) || inscricaoSoNumeros.Contains("ISENT")) return false;

               var codigoRelacionamentoAtual = (View.CurrentItem as geral_relacionamento).codi_relacionamento;
               var outroRelacionamento =
                    Contexto.geral_relacionamento.FirstOrDefault(p => (p.nume_ie == inscricaoSoNumeros || p.nume_ie == inscricaoDigitada) && p.codi_relacionamento != codigoRelacionamentoAtual);
               if (outroRelacionamento != null)
               {
                    var tipo = outroRelacionamento.tipo_relacionamento == "F" ? "Fornecedor" : (outroRelacionamento.tipo_relacionamento == "C" ? "Cliente" : "Cliente & Fornecedor");
                    var mensagem = "Esta INSCRIÇÃO ESTADUAL já está cadastrada para o " + tipo + "\n\n" +
                                   outroRelacionamento.nome_razao_social + "\n" +
                                   outroRelacionamento.nome_fantasia + "\nCNPJ:" +
                                   outroRelacionamento.nume_cnpj + " / CPF:" +
                                   outroRelacionamento.nume_cpf;
                    MensagemAlerta.Exibe(mensagem, CorFundo.VERMELHO);
                    return true;
               }
               return false;
          }

          private void inscricaoEstaduaPj_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
          {
               // Checks only when focus goes to another text box of that type, and returns focus
               // to the registration on a match.
               if (e.NewFocus is Titanium.Controles.TextBox && inscricaoEstadualJaExiste()) inscricaoEstadualPjTextBox.Focus();
          }

          private void inscricaoEstadualPf_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
          {
               // Same rule for the PF box, whose neighbours are masked text boxes.
               if (e.NewFocus is TextBoxMascarada && inscricaoEstadualJaExiste()) inscricaoEstadualPfTextBox.Focus();
          }

          #endregion

          /// <summary>
          /// Toggles between annotations and address data; on every click the references,
          /// references button and profession panel are hidden first, then restored when
          /// annotations close.
          /// </summary>
          private void AnotacoesButtonOnClick(object sender, RoutedEventArgs e)
          {
               referenciasStackPanel.Visibility = referenciasButton.Visibility = profissaoStackPanel.Visibility = Visibility.Collapsed;
               logradouroStackPanel.Visibility = cidadeEmailStackPanel.Visibility = Visibility.Visible;

               if (anotacoesStackPanel.Visibility == Visibility.Collapsed)
               {
                    AnotacoesRelacionamentoButton.Titulo = "Oculta Anotações";
                    anotacoesStackPanel.Visibility = Visibility.Visible;
                    dadosEnderecoStackPanel.Visibility = Visibility.Collapsed;
               }
               else
               {
                    dadosEnderecoStackPanel.Visibility = referenciasButton.Visibility = Visibility.Visible;
                    // Profession follows the physical-person data panel, so it stays hidden for
                    // legal persons.
                    profissaoStackPanel.Visibility = dadosRelacionamentoFisica.Visibility;
                    anotacoesStackPanel.Visibility = Visibility.Collapsed;
                    AnotacoesRelacionamentoButton.Titulo = "Mostra Anotações";
                    observacoesTextBox.Focus();
               }
          }

          /// <summary>
          /// Available limit is the limit minus the used amount, with unparsable text counted as 0:
          /// 1000 minus 1200 gives -200 and a red box, 0 gives yellow, a positive value
          /// green-yellow.
          /// </summary>
          private void LimiteAprazoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
          {
               var relacionamentoAtual = View.CurrentItem as geral_relacionamento;
               decimal limiteAprazo;
               decimal limiteUsado;

               decimal.TryParse(limiteAprazoTextBox.Text, out limiteAprazo);
               decimal.TryParse(limiteUsadolTextBox.Text, out limiteUsado);

               relacionamentoAtual.limi_disponivel = limiteAprazo - limiteUsado;

               limiteDisponivelTextBox.Foreground = Brushes.Black;
               if (relacionamentoAtual.limi_disponivel == 0) limiteDisponivelTextBox.Background = Brushes.Yellow;
               else if (relacionamentoAtual.limi_disponivel < 0) limiteDisponivelTextBox.Background = Brushes.Red;
               else limiteDisponivelTextBox.Background = Brushes.GreenYellow;

               // The pre-paid box is coloured by its own value, with null or zero in yellow.
               if (relacionamentoAtual.limi_pre_pago.EstaNuloOuZero())
                    limitePrePagoTextBox.Background = Brushes.Yellow;
               else if (relacionamentoAtual.limi_pre_pago > 0)
                    limitePrePagoTextBox.Background = Brushes.GreenYellow;
               else if (relacionamentoAtual.limi_pre_pago < 0)
                    limitePrePagoTextBox.Background = Brushes.Red;
          }


          #endregion

          /// <summary>
          /// Shows references in place of the address rows, or the reverse, and simulates a Page
          /// Down key before focusing the first bank combo.
          /// </summary>
          private void ReferenciasButtonOnClick(object sender, RoutedEventArgs e)
          {
               if (referenciasStackPanel.Visibility == Visibility.Visible)
               {
                    logradouroStackPanel.Visibility = cidadeEmailStackPanel.Visibility = Visibility.Visible;
                    referenciasStackPanel.Visibility = Visibility.Collapsed;
                    observacoesTextBox.Focus();
               }
               else
               {
                    referenciasStackPanel.Visibility = Visibility.Visible;
                    logradouroStackPanel.Visibility = cidadeEmailStackPanel.Visibility = Visibility.Collapsed;
                    KeyboardSimulator.KeyPress(Keys.Next);
                    codi_banco1ComboBox.Focus();
               }
          }

          #region TextBoxMascaradosFoneCelularTextBox_OnGotFocus
          /// <summary>
          /// An empty cellphone is prefilled with the first two characters of the company's primary
          /// phone, then four simulated Right arrows move the caret four positions forward.
          /// </summary>
          private void FoneCelularTextBox_GotFocus(object sender, RoutedEventArgs e)
          {
               var relacionamentoAtual = View.CurrentItem as geral_relacionamento;
               if (string.IsNullOrEmpty(relacionamentoAtual.fone_celular))
               {
                    var dddEmpresa = !string.IsNullOrEmpty(Login.EmpresaRegistrada.fone_primario)
                         ? Login.EmpresaRegistrada.fone_primario.Substring(0, 2)
                         : "";
                    relacionamentoAtual.fone_celular = dddEmpresa;
               }

               for (int i = 0; i < 4; i++)
                    KeyboardSimulator.KeyPress(Keys.Right);
          }
          #endregion

          #region TextBoxMascaradosFonePrimarioTextBox_OnGotFocus
          /// <summary>
          /// A primary phone shorter than 3 characters takes characters 1 and 2 of the cellphone
          /// box text, so "(65) 9..." gives "65".
          /// </summary>
          private void FonePrimarioTextBox_GotFocus(object sender, RoutedEventArgs e)
          {
               var relacionamentoAtual = View.CurrentItem as geral_relacionamento;
               if (string.IsNullOrEmpty(relacionamentoAtual.fone_primario)
                    || relacionamentoAtual.fone_primario.Length < 3)
                    relacionamentoAtual.fone_primario = foneCelularTextBox.Text.Substring(1, 2);

               for (int i = 0; i < 4; i++)
                    KeyboardSimulator.KeyPress(Keys.Right);
          }
          #endregion

          #region TextBoxMascaradosFoneSecundarioTextBox_OnGotFocus
          /// <summary>
          /// Same rule for the secondary phone, copied from the primary phone box.
          /// </summary>
          private void FoneSecundarioTextBox_GotFocus(object sender, RoutedEventArgs e)
          {
               var relacionamentoAtual = View.CurrentItem as geral_relacionamento;
               if (string.IsNullOrEmpty(relacionamentoAtual.fone_secundario)
                    || relacionamentoAtual.fone_secundario.Length < 3)
                    relacionamentoAtual.fone_secundario = fonePrimarioTextBox.Text.Substring(1, 2);

               for (int i = 0; i < 4; i++)
                    KeyboardSimulator.KeyPress(Keys.Right);
          }
          #endregion

          private void LicencaSoftwareButtonOnClick(object sender, RoutedEventArgs e)
          {
               var relacionamento = View.CurrentItem as geral_relacionamento;
               // Opens the license selection as a modal dialog over the same context and record.
               var selecao = new SelecaoSoftware(Contexto, relacionamento);
               selecao.ShowDialog();
          }

          private void estadoCivilComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
          {
               // Guards against the event firing before the combo field is set or with no
               // selection; the rule matches AtualizaVisibilidadeFisicaJuridica.
               if (estadoCivilComboBox == null || estadoCivilComboBox.SelectedValue == null) return;
               filiacaoStackPanel.Visibility = "UC".Contains(estadoCivilComboBox.SelectedValue.ToString()) ? Visibility.Collapsed : Visibility.Visible;
               conjugeStackPanel.Visibility = "UC".Contains(estadoCivilComboBox.SelectedValue.ToString()) ? Visibility.Visible : Visibility.Collapsed;
          }

          private void tipoRelacionamentoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
          {
               // NF-e consumption is editable only when the type contains "C".
               nfeVendaSohConsumoCheckBox.IsEnabled = tipoRelacionamentoComboBox.SelectedValue.ToString().Contains("C");
          }

          #region Consulta Receita Federal

          /// <summary>
          /// When a CNPJ is present, the Receita Federal lookup runs for new records, for an empty
          /// legal name, or when the visible SIMP CNAE field is still empty, filling the record
          /// before the user types the name.
          /// </summary>
          private void razaoSocialTextBox_GotFocus(object sender, RoutedEventArgs e)
          {
               if (razaoSocialTextBox.IsReadOnly) return;
               profissaoStackPanel.Visibility = dadosRelacionamentoFisica.Visibility;
               var relacionamento = View.CurrentItem as geral_relacionamento;
               ufComboBox.IsEnabled = municipioComboBox.IsEnabled = true;
               if (!string.IsNullOrEmpty(cnpjTextBox.Text.RemoveNaoNumeros()))
               {
                    if (View.IsAddingNew || string.IsNullOrEmpty(razaoSocialTextBox.Text) ||
                        cnaeSimpStackPanel.Visibility == Visibility.Visible && string.IsNullOrEmpty(numeroCnaeTextBox.Text))
                    {
                         var retornoPesquisa = PesquisaWeb.CNPJ(cnpjTextBox.Text);
                         if (retornoPesquisa != null)
                         {
                              // An error whose text does not mention "CNPJ" is treated as a
                              // service or connection failure and offers a retry by refocusing the
                              // CNPJ box; any other error is shown, the name is cleared and focus
                              // returns to the CNPJ box.
                              if (!string.IsNullOrEmpty(retornoPesquisa.StatusErro))
                              {
                                   if (!retornoPesquisa.StatusErro.Contains("CNPJ"))
                                   {
                                        if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", não foi possível pesquisar o CNPJ na Receita Federal. Isso ocorre por CONGESTIONAMENTO no serviço da Receita Federal ou falha na CONEXÃO de internet.\nQuer tentar novamente ?"
                                             , CorFundo.LARANJA, BotoesVisiveis.SIM_NAO) == BotaoSelecao.SIM)
                                        {
                                             KeyboardSimulator.KeyPress(Keys.Return);
                                             cnpjTextBox.Focus();
                                        }
                                   }
                                   else
                                   {
                                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + retornoPesquisa.StatusErro, CorFundo.VERMELHO);
                                        razaoSocialTextBox.Text = "";
                                        cnpjTextBox.Focus();
                                   }

                                   return;
                              }

                              // Values are cut to the lengths applied here, for example 60 for
                              // names and 5 for the house number.
                              relacionamento.nome_razao_social = retornoPesquisa.RazaoSocial.Trunca(60);
                              relacionamento.nome_fantasia = retornoPesquisa.NomeFantasia.Trunca(60);
                              relacionamento.ende_logradouro = retornoPesquisa.Logradouro.Trunca(75);
                              relacionamento.ende_nume = retornoPesquisa.Numero.Trunca(5);
                              relacionamento.ende_complemento = retornoPesquisa.Complemento.Trunca(20);
                              relacionamento.ende_bairro = retornoPesquisa.Bairro.Trunca(45);
                              relacionamento.ende_cep = retornoPesquisa.Cep.RemoveNaoNumeros();
                              relacionamento.data_nascimento = retornoPesquisa.Abertura;
                              relacionamento.mail_relacionamento = retornoPesquisa.Email.Trunca(45);
                              relacionamento.fone_celular = retornoPesquisa.TelefoneCelular;
                              relacionamento.fone_primario = retornoPesquisa.TelefoneFixo;
                              if (retornoPesquisa.Municipio != null)
                              {
                                   ufComboBox.SelectedValue = retornoPesquisa.Municipio.esta_municipio;
                                   UfComboBox_OnLostFocus(null, null);
                                   relacionamento.codi_municipio = retornoPesquisa.Municipio.codi_municipio;
                              }

                              ufComboBox.IsEnabled = municipioComboBox.IsEnabled = municipioComboBox.SelectedValue == null;

                              // A CNAE is filled only when none is set, matching the raw code or
                              // the code padded to 7 digits, so "123456" is also tried as
                              // "0123456".
                              if (relacionamento.codi_cnae == 0 && !string.IsNullOrEmpty(retornoPesquisa.Cnae))
                              {
                                   var cnaeComZero = retornoPesquisa.Cnae.PadLeft(7, '0');
                                   var cnae = Contexto.fiscal_cnae.FirstOrDefault(p => p.nume_cnae == retornoPesquisa.Cnae || p.nume_cnae == cnaeComZero);
                                   if (cnae != null)
                                        relacionamento.codi_cnae = cnae.codi_cnae;
                              }
                         }

                         // After filling, a duplicate CNPJ may send the user back to it; otherwise
                         // focus goes to the fantasy name in FARMS or to the type combo.
                         if (cnpjJaExiste() && MensagemAlerta.Pergunta("Continua o Cadastro desse CNPJ ?", CorFundo.LARANJA, BotoesVisiveis.SIM_NAO) == BotaoSelecao.NAO)
                              cnpjTextBox.Focus();
                         else if (Login.NomeSistema.Replace("-", "").ToUpper() == "FARMS") nomeFantasiaTextBox.Focus();
                         else tipoRelacionamentoComboBox.Focus();
                    }
               }

               if (!string.IsNullOrEmpty(cpfTextBox.Text.RemoveNaoNumeros()))
               {
                    if (cpfJaExiste())
                    {
                         if (MensagemAlerta.Pergunta("Continua o Cadastro desse CPF ?", CorFundo.LARANJA, BotoesVisiveis.SIM_NAO) == BotaoSelecao.NAO)
                              cpfTextBox.Focus();
                    }
               }

               // Person type can be changed by hand only while both documents are empty.
               tipoFisicaJuridicaComboBox.IsEnabled = string.IsNullOrEmpty(cnpjTextBox.Text.RemoveNaoNumeros()) && string.IsNullOrEmpty(cpfTextBox.Text.RemoveNaoNumeros());
          }

          #endregion

          /// <summary>
          /// EXTERIOR sets codi_municipio -1, swaps the municipality panel for the country panel
          /// and narrows the e-mail box to fit beside it.
          /// </summary>
          private void UfComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
          {
               if (ufComboBox == null || ufComboBox.SelectedIndex < 0) return;
               var uf = (ufComboBox.SelectedItem as ItemCaixaCombinacao).texto;
               if (uf == "EXTERIOR")
               {
                    var relacionamento = View.CurrentItem as geral_relacionamento;
                    relacionamento.codi_municipio = -1;
                    paisExteriorStackPanel.Visibility = Visibility.Visible;
                    municipioStackPanel.Visibility = Visibility.Collapsed;
                    emailRelacionamentoTextBox.Width = 210;
               }
               else
               {
                    paisExteriorStackPanel.Visibility = Visibility.Collapsed;
                    municipioStackPanel.Visibility = Visibility.Visible;
                    emailRelacionamentoTextBox.Width = 515;
               }
          }

          private void AtivoCheckBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
          {
               // Tabbing from the active flag onto a button sends focus back to the type combo.
               if (e.NewFocus is TitaniumButton) tipoRelacionamentoComboBox.Focus();
          }

          /// <summary>
          /// Adds an annotation with timestamp and user name cut to 20 characters; existing records
          /// save it at once, new ones keep it until the record itself is inserted.
          /// </summary>
          private void IncluirAnotacaoButton_OnClick(object sender, RoutedEventArgs e)
          {
               var selecao = new SelecaoAnotacaoRelacionamento { Owner = Window.GetWindow(this) };
               selecao.SelecaoSucesso += (origem, argumentos) =>
               {
                    var anotacaoItem = new geral_relacionamento_anotacao_item();
                    anotacaoItem.data_hora_anotacao = DateTime.Now;
                    anotacaoItem.desc_anotacao = selecao.anotacaoTextBox.Text;
                    anotacaoItem.nome_usuario = Login.UsuarioRegistrado.nome_usuario.Trunca(20);
                    var relacinamento = View.CurrentItem as geral_relacionamento;
                    relacinamento.geral_relacionamento_anotacao_item.Add(anotacaoItem);
                    if (!View.IsAddingNew)
                    {
                         Contexto.SaveChanges(); //salvando imediatamente   
                    }
               };
               selecao.ShowDialog();
          }

          private void RelacionamentoAnotacaoDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
          {
               // Insert or the numeric-keypad plus opens the dialog, and Handled stops the grid
               // from acting on the key itself.
               if (e.Key == Key.Insert || e.Key == Key.Add)
               {
                    e.Handled = true;
                    IncluirAnotacaoButton_OnClick(null, null);
               }
          }

          /// <summary>
          /// Logs an annotation only in edit mode, which is known here by the host's visible save
          /// button: the first annotation reads as registration, later ones as manual reactivation.
          /// </summary>
          private void AtivoCheckBox_OnChecked(object sender, RoutedEventArgs e)
          {
               if (View.CurrentItem == null) return;
               var relacionamento = View.CurrentItem as geral_relacionamento;
               if (relacionamento.geral_relacionamento_anotacao_item != null && relacionamento.stat_ativo && TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility == Visibility.Visible)
               {
                    var textoAnotacao = relacionamento.geral_relacionamento_anotacao_item.Any() ? "REATIVAÇÃO MANUAL DE CLIENTE" : "CADASTRAMENTO DO CLIENTE";
                    relacionamento.geral_relacionamento_anotacao_item.Add(new geral_relacionamento_anotacao_item
                    {
                         data_hora_anotacao = DateTime.Now,
                         desc_anotacao = textoAnotacao,
                         nome_usuario = Login.UsuarioRegistrado.nome_usuario.Trunca(20)
                    });
               }
          }

          private void AtivoCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
          {
               var relacionamento = View.CurrentItem as geral_relacionamento;
               // Unchecking in edit mode records a manual inactivation with time and user.
               if (!relacionamento.stat_ativo && TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility == Visibility.Visible)
               {
                    relacionamento.geral_relacionamento_anotacao_item.Add(new geral_relacionamento_anotacao_item
                    {
                         data_hora_anotacao = DateTime.Now,
                         desc_anotacao = "INATIVAÇÃO MANUAL DE CLIENTE",
                         nome_usuario = Login.UsuarioRegistrado.nome_usuario.Trunca(20)
                    });

               }
          }

          private void CentroDeCustosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
          {
               // The popup writes the chosen cost centre into centroDeCustosComboBox.
               var userControl = new ListaCentroDeCustos { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = centroDeCustosComboBox, TipoComboBoxItem = typeof(CentroDeCustosItem) } };
               var popup = new Popup(userControl, Window.GetWindow(this));
               popup.ShowDialog();
          }


          private void cnaePesquisaButton_Click(object sender, RoutedEventArgs e)
          {
               // The popup returns the chosen nume_cnae into the CNAE text box.
               var userControl = new ListaCnae() { ListaBaseTela = { AbertaComoPopup = true, TextBoxRetornoPesquisa = numeroCnaeTextBox, NomeCampoRetornoPesquisa = "nume_cnae" } };
               var popup = new Popup(userControl, Window.GetWindow(this));
               popup.ShowDialog();
          }
     }
}
