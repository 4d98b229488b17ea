/*
 * Backs the employee edit form inside a grid-detail screen that works through a shared collection
 * view over the employee entity set. The hosting form drives it through the IDetalheGrid members:
 * InicializaNovo adds and pre-fills a record, AntesDeGravar validates it and syncs dismissal data
 * to the linked system user, and DepoisDeGravar creates or removes the matching salesperson row
 * after the save. Field handlers read the current item through View, and several of them call each
 * other. CEP lookup, name focus and Loaded all set the UF and then call UfComboBox_OnLostFocus to
 * reload the municipality list. Loaded also calls the department handler to fill the cost centre
 * and account.
 */
using Titanium.Cadastro.DepartamentoSetor;
using Titanium.Cadastro.TabelasBase.Cargos;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Cadastro.TabelasBase;
using Titanium.Cadastro.ContaOperacional;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium.Ambiente.Usuarios;
using Keys = System.Windows.Forms.Keys;

namespace Titanium.Cadastro.Funcionarios
{
    public partial class GridDetalheFuncionarios : IDetalheGrid
    {
        /// <summary>
        /// Permission key the host screen checks before opening this form.
        /// </summary>
        public Enum PermissaoTela => Permissoes.Titanium_Cadastro_FuncionariosTL;

        /// <summary>
        /// Created empty in the constructor so callers never see null.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Receives focus from InicializaNovo and from UfComboBox_OnLostFocus.
        /// </summary>
        public UIElement PrimeiroCampo => nomeTextBox;

        /// <summary>
        /// Gives the host the same view this form reads its current item from, so both act on one
        /// record.
        /// </summary>
        public BindingListCollectionView ViewAtual { get { return View; } }

        /// <summary>
        /// The grid holding the input fields, handed to the host as a panel.
        /// </summary>
        public Panel ContainerCampos { get { return camposGrid; } }

        /// <summary>
        /// Per instance, so each form keeps the view set by its own constructor; all handlers read
        /// the current item through it.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Entity context shared with the host; every lookup, insert and SaveChanges in this form
        /// goes through it.
        /// </summary>
        TitaniumEntidades Contexto;
        public GridDetalheFuncionarios(TitaniumEntidades contexto)
        {
            // Set before InitializeComponent so the XAML bindings resolve against the employee set
            // as soon as they are created.
            DataContext = contexto.geral_funcionario;

            Contexto = contexto;

            InitializeComponent();


            ErrosValidacao = new List<string>();

            // The cast requires the default view of the entity set to be a
            // BindingListCollectionView; any other view type makes the constructor throw
            // InvalidCastException.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);

        }

        /// <summary>
        /// Adapts the form to company parameters, refreshes the user list, then syncs UF,
        /// municipality and department data for the record already current when the control loads.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The aesthetics parameter is checked first, so when both it and the pet parameter are
            // "S" the label reads the aesthetics text.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ESTETICA_E_DEPILACAO_SN) == "S")
            {
                atendClinicoStackPanel.Visibility = Visibility.Visible;
                atendClinicoLabel.Content = "Esteticista/Fisio?";
            }
            else if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PET_OU_VET_SN) == "S")
            {
                atendClinicoStackPanel.Visibility = Visibility.Visible;
                atendClinicoLabel.Content = "Atendente Pet/Vet?";
            }
            else
                atendClinicoStackPanel.Visibility = Visibility.Collapsed;

            #region Ocultar Conta Corrente de Comissão Vendedores e Representantes

            contaCorrenteComissaoStackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTA_CORRENTE_DE_COMISSAO_VENDEDORES_E_REPRESENTANTES_SN) == "S"
                ? Visibility.Visible
                : Visibility.Collapsed;
            #endregion

            fichaCadastralStackPanel.Visibility = ListaFuncionarios.UtilizaFichaCompletaDeFuncionario
                ? Visibility.Visible
                : Visibility.Collapsed;

            #region Atualizar ComboBox de Usuário Windows

            // Replacing ItemsSource drops the selection, so the bound value is saved first and
            // restored afterwards.
            var itemAtual = usuarioComboBox.SelectedValue;

            var lista = new UsuarioItem().ListaItens;
            // Puts the "Não informado" entry at the top of the list.
            lista.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informado"));

            usuarioComboBox.ItemsSource = lista;
            usuarioComboBox.SelectedValue = itemAtual;

            #endregion

            if (Login.AtividadePostoCombustivel)
                vendedorFrentistaLabel.Content = "Operador de Caixa/Frentista?";

            // Read only when the full registration panel is visible; the UF is derived from the
            // stored municipality so that the municipality list can be loaded for it.
            var funcionarioAtual = View.CurrentItem as geral_funcionario;

            if (fichaCadastralStackPanel.Visibility == Visibility.Visible &&
                !GerenciadorObjetos.EstaNuloOuZero(funcionarioAtual.codi_municipio))
            {

                var municipio = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == funcionarioAtual.codi_municipio);

                if (municipio != null)
                {
                    ufComboBox.SelectedValue = municipio.esta_municipio;
                    // Called with null arguments only to reload the municipality combo for the
                    // chosen UF; it also moves focus to the name field unless the municipality
                    // combo has it.
                    UfComboBox_OnLostFocus(null, null);
                }
            }

            // Fills the cost-centre label and the operational account list from the record's
            // department.
            departamentoSetorComboBox_SourceUpdated(null, null);
        }

        /// <summary>
        /// AddNew creates the record and makes it the view's current item, which every later
        /// handler reads; only company, sentinel and default values are set here.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            geral_funcionario item = (geral_funcionario)View.AddNew();
            item.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            item.codi_veiculo_maquina = -1;
            item.obse_funcionario = "";
            item.stat_vendedor = false;
            item.sala_fixo = 0.00m;
            item.codi_usuario = 0;
            item.stat_funcionario = "A";

            // Each call adds another handler that focuses the name box whenever its visibility
            // changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();

            // Shows the next code as highest existing code plus one: with codes up to 41 the label
            // shows 42, and with an empty table the nullable Max gives null, so 1. Only the label
            // is set; the record's own code is not.
            codigoFuncionarioLabel.Content = ((Contexto.geral_funcionario.Select(p => (int?)p.codi_funcionario).Max() ?? 0) + 1);
        }

        /// <summary>
        /// Runs the pre-save checks in order and stops at the first failure with an alert and focus
        /// on the offending field; false blocks the save. If every check passes it also fills or
        /// clears the dismissal stamp on the employee and the linked user.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as geral_funcionario;



            // CPF and PIS are checked only when the full registration panel is shown; the mask
            // characters are stripped from the displayed text before validating.
            if (fichaCadastralStackPanel.Visibility == Visibility.Visible)
            {
                //CPF
                var cpfAtual = cpfTextBox.Text.Replace(".", "").Replace("-", "").Replace("_", "");

                // An empty CPF fails here before the validator runs, whereas an empty PIS is left
                // to ValidaPIS.
                if (String.IsNullOrEmpty(cpfAtual) || new ValidaCPF().Validate(cpfAtual, CultureInfo.CurrentCulture) !=
                        ValidationResult.ValidResult)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", O nº de um CPF VÁLIDO é obrigatório.",
                        CorFundo.CINZA, 0);
                    cpfTextBox.Focus();
                    return false;
                }

                //PIS/NIS/PASEP
                var pisAtual = numeroPisTextBox.Text.Replace(".", "").Replace("-", "").Replace("_", "");

                if (new ValidaPIS().Validate(pisAtual, CultureInfo.CurrentCulture) != ValidationResult.ValidResult)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nº do PIS inválido.",
                        CorFundo.CINZA, 0);
                    numeroPisTextBox.Focus();
                    return false;
                }
            }

            // Duplicate check on the bound CPF value: another employee of the same company with
            // this CPF blocks the save unless that employee's status is "D". The same CPF in
            // another company or on a "D" record is allowed.
            var itemExistente = Contexto.geral_funcionario.FirstOrDefault(
                p => p.nume_cpf == itemAtual.nume_cpf &&
                     p.codi_funcionario != itemAtual.codi_funcionario &&
                     p.codi_empresa == itemAtual.codi_empresa &&
                     p.stat_funcionario != "D");

            if (itemExistente != null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", este CPF já está cadastrado para o Funcionário\n\n" + itemExistente.nome_funcionario + "" +
                                     "\n\nE esse funcionário não está DESLIGADO dessa Empresa.",
                    CorFundo.VERMELHO, 0);
                cpfTextBox.Focus();
                return false;
            }

            #region Data Limite de Admissão

            // The string is built day-first as the first of the current month and parsed with the
            // current culture. Adding two months and subtracting a day gives the last day of the
            // next month, so during March the latest admission date accepted is the last day of
            // April.
            var DataLimite = (Convert.ToDateTime("01/" + DateTime.Now.ToString("MM/yyyy")).AddMonths(2).AddDays(-1));

            if (itemAtual.data_admissao > DataLimite)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data Limite para Admissão:" + DataLimite.ToShortDateString(),
                CorFundo.CINZA, 0);
                dataAdmissaoTextBox.Focus();
                return false;
            }
            #endregion

            #region Valida Datas de Admissão e Saída
            // MinValue is treated as no exit date, so only a real exit date earlier than admission
            // fails.
            if (itemAtual.data_saida != DateTime.MinValue && itemAtual.data_saida < itemAtual.data_admissao)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data de DEMISSÃO ANTERIOR à data de ADMISSÃO !",
                CorFundo.CINZA, 0);
                dataSaidaTextBox.Focus();
                return false;
            }
            #endregion

            #region Valida Data de Desligamento
            // Status "D" needs an exit date; null and MinValue both count as missing.
            if (itemAtual.stat_funcionario == "D" && GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_saida))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a data de DESLIGAMENTO não foi informada !",
                    CorFundo.CINZA, 0);
                dataSaidaTextBox.Focus();
                return false;
            }

            // An exit date with any status other than "D": status "A" is treated as reactivating a
            // dismissed employee, and any other status is refused.
            if (itemAtual.stat_funcionario != "D" && !GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_saida))
            {
                if (itemAtual.stat_funcionario == "A")
                {
                    if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", O Funcionário estava DESLIGADO. Deseja REATIVÁ-LO ?",
                                                    CorFundo.LARANJA, BotoesVisiveis.SIM_NAO) == BotaoSelecao.NAO)
                    {
                        return false;
                    }

                    // Confirming reactivation clears the exit date, so the clearing branch below
                    // also wipes the dismissal stamp on the employee and the user.
                    itemAtual.data_saida = null;
                }
                else
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Foi informada a data de DESLIGAMENTO mas, o Status do Funcionário NÃO ESTÁ 'DESLIGADO' !",
                        CorFundo.CINZA, 0);
                    dataSaidaTextBox.Focus();
                    return false;
                }
            }
            #endregion

            // System user linked to the employee; null when none matches codi_usuario, for example
            // when it is 0.
            var usuarioAtivo = Contexto.sistema_usuario.FirstOrDefault(p => p.codi_usuario == itemAtual.codi_usuario);

            #region Atualiza Usuário Windows Caso dados do funcionário sejam modificados

            if (!GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_saida))
            {
                // The dismissal stamp is set only once: an existing date and user are kept when
                // the record is saved again.
                if (GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_desligamento))
                {
                    itemAtual.data_desligamento = DateTime.Today;
                    itemAtual.codi_usuario_desligamento = Login.UsuarioRegistrado.codi_usuario;
                }

                // True when no user is linked or another employee without an exit date still uses
                // that user; only otherwise does the dismissal get copied onto the user.
                var usuarioFuncionarioDiferente = usuarioAtivo == null || Contexto.geral_funcionario.Any(p =>
                                                                            p.codi_usuario == usuarioAtivo.codi_usuario &&
                                                                            p.codi_funcionario != itemAtual.codi_funcionario &&
                                                                            (p.data_saida == null || p.data_saida == DateTime.MinValue));

                if (!usuarioFuncionarioDiferente)
                {
                    usuarioAtivo.data_desligamento = itemAtual.data_desligamento;
                    usuarioAtivo.codi_usuario_desligamento = itemAtual.codi_usuario_desligamento;
                }
            }
            else if (GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_saida))
            {
                // No exit date, so the employee's dismissal stamp is reset, and the linked user's
                // too if one exists.
                itemAtual.data_desligamento = null;
                itemAtual.codi_usuario_desligamento = 0;

                if (usuarioAtivo != null)
                {
                    usuarioAtivo.data_desligamento = null;
                    usuarioAtivo.codi_usuario_desligamento = 0;
                }
            }

            #endregion

            return true;
        }

        /// <summary>
        /// Runs after the save and only when the commission current account panel is shown. It
        /// keeps the salesperson/representative table in step with the commission flag and always
        /// returns true.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            if (contaCorrenteComissaoStackPanel.Visibility != Visibility.Visible)
                return true;

            var itemAtual = View.CurrentItem as geral_funcionario;


            if (itemAtual.stat_conta_comissao)
            {
                // Matches an existing salesperson by employee code or by a name equal to the
                // employee name, so a row created earlier under the same name is linked instead of
                // duplicated.
                var veExiste = Contexto.geral_vendedor_representante.FirstOrDefault(p =>
                                 p.codi_funcionario == itemAtual.codi_funcionario ||
                                 p.nome_razao_social == itemAtual.nome_funcionario);

                if (veExiste == null)
                {
                    // New rows take the employee's municipality, or the company's when it is null
                    // or zero, with zero commission, type "F" and type "V".
                    var veRe = new geral_vendedor_representante
                    {
                        codi_empresa = itemAtual.codi_empresa,
                        codi_funcionario = itemAtual.codi_funcionario,
                        codi_municipio = GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_municipio)
                        ? Login.EmpresaRegistrada.codi_municipio
                        : itemAtual.codi_municipio,
                        nome_razao_social = itemAtual.nome_funcionario,
                        nome_fantasia = itemAtual.nome_funcionario,
                        perc_comissao = 0,
                        tipo_fisica_juridica = "F",
                        tipo_vendedor_representante = "V",
                        stat_vendedor = true
                    };
                    Contexto.geral_vendedor_representante.AddObject(veRe);
                }
                else
                    veExiste.codi_funcionario = itemAtual.codi_funcionario;

                // A separate SaveChanges is needed because the host's save has already finished.
                Contexto.SaveChanges();

            }
            else if (!itemAtual.stat_conta_comissao)
            {
                // When the flag is off, the linked salesperson is removed only when
                // SolicitarExclusao returns an empty string.
                var veRe = Contexto.geral_vendedor_representante.FirstOrDefault(p => p.codi_funcionario == itemAtual.codi_funcionario);

                if (veRe != null)
                {
                    if (GerenciadorExclusao.SolicitarExclusao(veRe) == "")
                    {
                        Contexto.geral_vendedor_representante.DeleteObject(veRe);
                        Contexto.SaveChanges();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Nothing to undo on cancel; returning true lets the host go on.
        /// </summary>
        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// No extra setup is needed before editing or inserting; true lets the host go on.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        { }

        /// <summary>
        /// Opens the job-title list as a modal popup that writes the picked item back into
        /// cargoComboBox.
        /// </summary>
        private void cargoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemLista = new ListaCargos
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = cargoComboBox,
                    TipoComboBoxItem = typeof(CargosItem)
                }
            };

            var popup = new Popup(itemLista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Same popup pattern for system users, writing the pick into usuarioComboBox.
        /// </summary>
        private void usuarioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemLista = new ListaUsuarios
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = usuarioComboBox,
                    TipoComboBoxItem = typeof(UsuarioItem)
                }
            };

            var popup = new Popup(itemLista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Runs the CPF duplicate check when focus leaves the CPF box. It is skipped for read-only
        /// CPF and when focus moves to the parent form's cancel button, the name box or the status
        /// combo, so those remain reachable.
        /// </summary>
        private void cpfTextBox_LostKeyboarFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (cpfTextBox.IsReadOnly ||
                e.NewFocus == TreeHelper.TryFindParent<DetalheBase>(this).cancelarButton ||
                e.NewFocus == nomeTextBox ||
                 e.NewFocus == statusFuncionarioComboBox)
                return;

            // When cpfJaExiste reports a blocking case, an Up key press is simulated.
            if (cpfJaExiste())
                KeyboardSimulator.KeyPress(Keys.Up);
        }

        /// <summary>
        /// Returns true when leaving the CPF field should be blocked, and false when the CPF is
        /// free or the user accepted a new link. Spaces are stripped too, along with the mask
        /// characters.
        /// </summary>
        private bool cpfJaExiste()
        {
            var cpfAtual = cpfTextBox.Text.Replace(".", "").Replace("-", "").Replace("_", "").Replace(" ", "");
            if (String.IsNullOrEmpty(cpfAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O nº do CPF deve ser preenchido corretamente.",
                    CorFundo.VERMELHO, 0);
                return true;
            }
            // A record already saved is refused outright on a CPF clash, while a record with code
            // 0 or less goes on to the same-company and re-link checks.
            var itemAtual = View.CurrentItem as geral_funcionario;
            var codigoFuncionario = itemAtual.codi_funcionario;

            if (Contexto.geral_funcionario.Any(p => p.nume_cpf == cpfAtual && p.codi_funcionario != codigoFuncionario))
            {
                // If several employees share the CPF, the first match is the one reported and the
                // source for autofill.
                var func = Contexto.geral_funcionario.First(p => p.nume_cpf == cpfAtual && p.codi_funcionario != codigoFuncionario);
                var msg = "Este CPF já está cadastrado para o Funcionário\n\n" + func.nome_funcionario;
                if (codigoFuncionario > 0)
                {
                    MensagemAlerta.Exibe(msg, CorFundo.VERMELHO, 0);
                    return true;
                }
                // Same rule as in AntesDeGravar: an active, non-"D" holder of this CPF in the same
                // company blocks the new record.
                var funcexiste = Contexto.geral_funcionario.FirstOrDefault(
                    p => p.nume_cpf == cpfAtual &&
                         p.codi_funcionario != codigoFuncionario &&
                         p.codi_empresa == itemAtual.codi_empresa &&
                         p.stat_funcionario != "D");

                if (funcexiste != null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", este CPF já está cadastrado para o Funcionário\n\n" + funcexiste.nome_funcionario + "" +
                                     "\n\nE esse funcionário não está DESLIGADO dessa Empresa.",
                    CorFundo.VERMELHO, 0);
                    return true;

                }

                // Otherwise the CPF belongs to a dismissed or other-company employee, and the user
                // may register that person again under a new link.
                msg += "\n\nDeseja cadastrar esse funcionário NOVAMENTE com um novo Vínculo ?";
                if (MensagemAlerta.Pergunta(msg, CorFundo.CINZA, BotoesVisiveis.SIM_NAO) == BotaoSelecao.NAO)
                    return true;

                //Preenchimento automático
                itemAtual.codi_municipio = func.codi_municipio;
                // Copies personal, address, document and contact data from the earlier record;
                // job, department, dates of work and status are not copied.
                itemAtual.codi_nacionalidade = func.codi_nacionalidade;
                itemAtual.ctps_emissao = func.ctps_emissao;
                itemAtual.ctps_numero = func.ctps_numero;
                itemAtual.ctps_serie = func.ctps_serie;
                itemAtual.ctps_uf = func.ctps_uf;
                itemAtual.data_nascimento = func.data_nascimento;
                itemAtual.data_chegada_brasil = func.data_chegada_brasil;
                itemAtual.ende_bairro = func.ende_bairro;
                itemAtual.ende_cep = func.ende_cep;
                itemAtual.ende_complemento = func.ende_complemento;
                itemAtual.ende_logradouro = func.ende_logradouro;
                itemAtual.ende_nume = func.ende_nume;
                itemAtual.esta_civil = func.esta_civil;
                itemAtual.fone_primario = func.fone_primario;
                itemAtual.fone_secundario = func.fone_secundario;
                itemAtual.fone_celular = func.fone_celular;
                itemAtual.grau_instrucao = func.grau_instrucao;
                itemAtual.mail_funcionario = func.mail_funcionario;
                itemAtual.nome_funcionario = func.nome_funcionario;
                itemAtual.nome_mae = func.nome_mae;
                itemAtual.nome_pai = func.nome_pai;
                itemAtual.nume_cnh = func.nume_cnh;
                itemAtual.nume_pis = func.nume_pis;
                itemAtual.nume_reservista = func.nume_reservista;
                itemAtual.nume_rg = func.nume_rg;
                itemAtual.sexo_masc_fem = func.sexo_masc_fem;
                itemAtual.vali_cnh = func.vali_cnh;
            }
            // Reached when no other employee has this CPF, or after autofill.
            return false;

        }

        /// <summary>
        /// After the CEP value reaches the record, looks it up through PesquisaWeb.CEP. When that
        /// returns null, UF and municipality stay enabled for manual entry; otherwise they are
        /// filled and locked.
        /// </summary>
        private void CepTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (fichaCadastralStackPanel.Visibility != Visibility.Visible)
                return;

            var itemAtual = View.CurrentItem as geral_funcionario;

            var resultado = PesquisaWeb.CEP(itemAtual.ende_cep);

            ufComboBox.IsEnabled =
            municipioComboBox.IsEnabled = resultado == null;

            if (resultado == null)
                return;

            itemAtual.ende_logradouro = resultado.Logradouro;
            itemAtual.ende_bairro = resultado.Bairro;

            // The UF is set and the municipality list reloaded before the municipality is
            // selected, so the selected code exists in the combo's items.
            ufComboBox.SelectedValue = resultado.Municipio.esta_municipio;
            UfComboBox_OnLostFocus(null, null);
            itemAtual.codi_municipio = resultado.Municipio.codi_municipio;
            municipioComboBox.SelectedValue = resultado.Municipio.codi_municipio;
        }

        /// <summary>
        /// Opens the municipality search only when the typed UF matches an entry of UfItem, so an
        /// unknown or partly typed UF does nothing.
        /// </summary>
        private void MunicipioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var uf = ufComboBox.Text;

            if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf))
                return;

            var itemLista = new ListaMunicipios(uf)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = municipioComboBox,
                    TipoComboBoxItem = typeof(MunicipiosItem)
                }
            };

            var popup = new Popup(itemLista, Window.GetWindow(this));
            popup.ShowDialog();

            // Reloads the combo for the UF after the popup while keeping the selection the popup
            // set.
            var itemAtual = municipioComboBox.SelectedValue;
            municipioComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
            municipioComboBox.SelectedValue = itemAtual;
        }

        /// <summary>
        /// Shows or hides the municipality controls for the UF chosen. It is also called directly
        /// with null arguments from Loaded, the CEP handler and the name handler.
        /// </summary>
        private void UfComboBox_OnLostFocus(object sender, RoutedEventArgs e)
        {

            // The null check on municipioComboBox guards calls that happen before the control tree
            // is built.
            if (municipioComboBox != null && ufComboBox.SelectedValue != null)
            {
                var uf = ufComboBox.Text;
                // "EXTERIOR" stores -1 as the municipality and hides the municipality combo,
                // search button and labels, showing only the exterior label.
                if (uf == "EXTERIOR")
                {
                    (View.CurrentItem as geral_funcionario).codi_municipio = -1;
                    exteriorLabel.Visibility = Visibility.Visible;
                    municipioComboBox.Visibility =
                        municipioPesquisaButton.Visibility = Visibility.Collapsed;
                    municipioSemUfLabel.Visibility = Visibility.Collapsed;
                    municipioLabel.Visibility = Visibility.Collapsed;

                    cepTextBox.Focus();
                    return;
                }
                municipioLabel.Visibility = municipioComboBox.Visibility =
                municipioPesquisaButton.Visibility = Visibility.Visible;
                municipioSemUfLabel.Visibility = exteriorLabel.Visibility = Visibility.Collapsed;

                // The list is rebuilt for the new UF while the previous selection is restored; a
                // code not in the new list leaves nothing selected.
                var itemAtual = municipioComboBox.SelectedValue;
                municipioComboBox.ItemsSource =
                    new MunicipiosItem(uf).ListaItens;
                municipioComboBox.SelectedValue = itemAtual;

                //Focus no primeiro campo quando não estiver pesquisando o Município
                if (!municipioComboBox.IsFocused)
                    PrimeiroCampo.Focus();
            }
            else
            {
                // With no UF selected, the municipality controls are hidden and the no-UF label is
                // shown.
                municipioLabel.Visibility = municipioComboBox.Visibility =
                municipioPesquisaButton.Visibility = Visibility.Collapsed;
                municipioSemUfLabel.Visibility = Visibility.Visible;
                exteriorLabel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Pre-fills an empty primary phone with the first two characters of the company's primary
        /// phone, or an empty string when the company has none.
        /// </summary>
        private void fonePrimarioTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as geral_funcionario;
            var ddd = !string.IsNullOrEmpty(Login.EmpresaRegistrada.fone_primario)
                ? Login.EmpresaRegistrada.fone_primario.Substring(0, 2)
                : "";
            if (string.IsNullOrEmpty(itemAtual.fone_primario))
                itemAtual.fone_primario = ddd;

        }

        private void foneSecundarioTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as geral_funcionario;
            // Takes the two characters after the first one of the primary phone box's displayed
            // text. A value shorter than three characters is replaced, so a prefix left there
            // earlier is refreshed.
            var ddd = fonePrimarioTextBox.Text.Substring(1, 2);
            if (string.IsNullOrEmpty(itemAtual.fone_secundario) || itemAtual.fone_secundario.Length < 3)
                itemAtual.fone_secundario = ddd;
        }

        private void foneCelularTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as geral_funcionario;
            // Same prefill rule as the secondary phone, applied to the mobile field.
            var ddd = fonePrimarioTextBox.Text.Substring(1, 2);
            if (string.IsNullOrEmpty(itemAtual.fone_celular) || itemAtual.fone_celular.Length < 3)
                itemAtual.fone_celular = ddd;
        }

        /// <summary>
        /// Switches the parent form into editing mode, showing save and hiding alter, and opens the
        /// status combo so only the status can be changed without a full edit.
        /// </summary>
        private void statusButton_OnClick(object sender, RoutedEventArgs e)
        {
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Collapsed;
            statusFuncionarioComboBox.IsDropDownOpen = true;
            statusFuncionarioComboBox.IsEnabled = true;
            statusFuncionarioComboBox.defineEditavel(true);
            statusFuncionarioComboBox.Focus();
        }

        /// <summary>
        /// After a status change the observation becomes editable, and status "D" also enables the
        /// exit date, which AntesDeGravar then requires.
        /// </summary>
        private void statusFuncionarioComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (statusFuncionarioComboBox.SelectedValue == null)
                return;

            var itemAtual = View.CurrentItem as geral_funcionario;
            observacaoTextBox.defineEditavel(true);

            if (itemAtual.stat_funcionario == "D")
            {
                dataSaidaTextBox.IsEnabled = true;
                dataSaidaTextBox.defineEditavel(true);
            }
        }

        /// <summary>
        /// On entering the name field, defaults an empty municipality to the company's and aligns
        /// the UF combo with the selected municipality.
        /// </summary>
        private void nomeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {

            var itemAtual = View.CurrentItem as geral_funcionario;
            if (itemAtual == null)
                return;

            int codigoMunicipio = 0;

            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_municipio))
            {
                municipioComboBox.SelectedValue = Login.EmpresaRegistrada.codi_municipio;

            }


            // A value that fails to parse leaves codigoMunicipio at 0, which is looked up like any
            // other code.
            if (municipioComboBox.SelectedValue != null)
                Int32.TryParse(municipioComboBox.SelectedValue.ToString(), out codigoMunicipio);

            var municipio = Contexto.sistema_municipio
                .FirstOrDefault(p => p.codi_municipio == codigoMunicipio);

            if (municipio != null)
            {
                ufComboBox.SelectedValue = municipio.esta_municipio;
                UfComboBox_OnLostFocus(null, null);
            }


        }

        /// <summary>
        /// A read-only CPF box hands focus on to the exit date when it is enabled, otherwise to the
        /// observation box.
        /// </summary>
        private void cpfTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (cpfTextBox.IsReadOnly)
            {
                if (dataSaidaTextBox.IsEnabled)
                    dataSaidaTextBox.Focus();
                else
                    observacaoTextBox.Focus();
            }
        }

        /// <summary>
        /// Opens the department/sector list as a modal popup, passing the shared context and
        /// writing the pick into departamentoSetorComboBox.
        /// </summary>
        private void departamentoSetorPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var itemLista = new ListaDepartamentoSetor(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = departamentoSetorComboBox,
                    TipoComboBoxItem = typeof(DepartamentoSetorItem)
                }
            };

            var popup = new Popup(itemLista, Window.GetWindow(this));
            popup.ShowDialog();

        }


        /// <summary>
        /// Needs a department already stored on the record; without one no popup opens. Accounts
        /// shown must have type "D" and either no default cost centre or the department's cost
        /// centre.
        /// </summary>
        private void contaOperacionalPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as geral_funcionario;

            var departamentoExistente = Contexto.geral_departamento_setor.
                                        FirstOrDefault(p => p.codi_departamento_setor == itemAtual.codi_departamento_setor);

            if (departamentoExistente == null)
                return;


            // Example with department cost centre 5: accounts with default cost centre 0 or 5
            // pass, while one with 7 is hidden.
            var itemLista = new ListaContaOperacional(
                p => ((cash_conta_operacional)p).tipo_natureza_conta == "D" &&
                     (((cash_conta_operacional)p).codi_centro_custo_padrao != 0 ?
                     ((cash_conta_operacional)p).codi_centro_custo_padrao == departamentoExistente.codi_centro_custo : true))
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = contaOperacionalComboBox,
                    TipoComboBoxItem = typeof(ContaOperacionalItem),
                    FiltroComboBoxItem = p => (((cash_conta_operacional)p).nume_nivel_quarto != 0 &&
                                               ((cash_conta_operacional)p).tipo_natureza_conta == "D") &&
                                              (((cash_conta_operacional)p).codi_centro_custo_padrao != 0
                                                ? ((cash_conta_operacional)p).codi_centro_custo_padrao == departamentoExistente.codi_centro_custo
                                                : true),
                    ItemPesquisaValido = o =>
                        {
                            // Picking a group account, one with nume_nivel_quarto 0, is refused
                            // with a message.
                            if (((cash_conta_operacional)o).nume_nivel_quarto == 0)
                            {
                                MensagemAlerta.Exibe(
                                    "A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.",
                                    CorFundo.VERMELHO, 0);
                                return false;
                            }
                            else
                                return true;
                        }
                }
            };

            var popup = new Popup(itemLista, Window.GetWindow(this));
            popup.ShowDialog();
        }


        /// <summary>
        /// Called on department change and from Loaded. It shows the department's cost-centre name,
        /// rebuilds the account list with the combo filter used by the search popup, and selects
        /// the department's default account.
        /// </summary>
        private void departamentoSetorComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Guards the call from Loaded, which can come before View, the current item or the
            // account combo exist.
            if (View == null || View.CurrentItem == null || contaOperacionalComboBox == null)
                return;

            var itemAtual = View.CurrentItem as geral_funcionario;

            var departamentoSelecionado = itemAtual.codi_departamento_setor;
            var departamentoExistente = Contexto.geral_departamento_setor
                                        .FirstOrDefault(p => p.codi_departamento_setor == departamentoSelecionado);

            if (departamentoExistente == null)
                return;

            var centroCusto = Contexto.cash_centro_custo
                        .FirstOrDefault(p => p.codi_centro_custo == departamentoExistente.codi_centro_custo);

            // When no cost centre is found, the label keeps its previous text.
            if (centroCusto != null)
                centroDeCustosLabel.Content = centroCusto.nome_centro_custo;

            var contaOperacionalDepartamento = departamentoExistente.codi_conta_operacional;
            contaOperacionalComboBox.ItemsSource =
                     new ContaOperacionalItem(p => (p.nume_nivel_quarto != 0 && p.tipo_natureza_conta == "D") &&
                     (p.codi_centro_custo_padrao != 0 ? p.codi_centro_custo_padrao == departamentoExistente.codi_centro_custo : true), "").ListaItens;
            // Each department change replaces the chosen account with the department's own.
            contaOperacionalComboBox.SelectedValue = contaOperacionalDepartamento;
        }
    }
}
