/*
 * Edits the client record held in contexto.sistema_clientepacto through the current item of its
 * default collection view, and implements the IDetalheGrid hooks around saving. On load it fills a
 * blank or "CADASTRO AUTOMATICO" record, taking the name from settings or the data from
 * Login.EmpresaRegistrada. Focus and update handlers query PesquisaWeb for CNPJ and CEP data, look
 * for duplicate CNPJ and state registration in the context, and keep the UF combo and municipality
 * controls in step. Before saving, the client's data is copied onto a sistema_empresa row with an
 * empty nome_fantasia, and after saving the cached Login client and company are reloaded from the
 * context.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Windows;
using MouseKeyboardLibrary;
using Titanium.Ambiente.DefineParametros;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Ambiente.ClienteValrazo
{
	public partial class GridDetalheClienteValrazo : IDetalheGrid
	{
		public Enum PermissaoTela => Permissoes.Titanium_Ambiente_EmpresasTL;
        private System.Windows.Data.BindingListCollectionView View;
        private List<string> errosValidacao;
        public List<string> ErrosValidacao { get => errosValidacao; set => errosValidacao = value; }
		/// <summary>
		/// The CNPJ box is the field reported as the first field of this panel.
		/// </summary>
		public UIElement PrimeiroCampo => cnpjTextBox;
		private readonly TitaniumEntidades Contexto;
		
		public System.Windows.Data.BindingListCollectionView ViewAtual => View;
		public System.Windows.Controls.Panel ContainerCampos => camposGrid;
		
	    public GridDetalheClienteValrazo(TitaniumEntidades contexto)
	    {
            // DataContext is set before InitializeComponent, so the bindings built from XAML
            // already find the entity set when they are created.
            DataContext = contexto.sistema_clientepacto;
	        Contexto = contexto;
	        InitializeComponent();
	        ErrosValidacao = new List<string>();
			// View is per instance, so each screen keeps its own. ViewAtual and all handlers read
			// the current item through it.
			View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(DataContext);
	    }

	    private void UserControl_Loaded(object sender, RoutedEventArgs e)
	    {
	        // With no current item nothing is filled and the version label is not set either,
	        // because of the early return.
	        var item = View.CurrentItem as sistema_clientepacto;
	        if (item == null) return;
	        // An empty name only gets the uppercased database name from settings; this branch does
	        // not call SaveChanges, so the value stays pending in the context.
	        if (string.IsNullOrEmpty(item.nome_razao_social))
	            item.nome_razao_social = Settings.Default.nomeBanco.ToUpper();
	        else if (item.nome_razao_social.Contains("CADASTRO AUTOMATICO") &&
                 !Login.EmpresaRegistrada.nome_razao_social.Contains("CADASTRO AUTOMATICO"))
	        {
	            // A placeholder record is overwritten only when the logged-in company is not a
	            // placeholder itself, so one placeholder never replaces another.
	            item.nome_razao_social = Login.EmpresaRegistrada.nome_razao_social;
	            item.nome_fantasia = Login.EmpresaRegistrada.nome_fantasia;
	            item.nume_cnpj = Login.EmpresaRegistrada.nume_cnpj;
	            item.nume_ie = Login.EmpresaRegistrada.nume_inscricao_estadual;
	            item.codi_municipio = Login.EmpresaRegistrada.codi_municipio;
	            item.ende_logradouro = Login.EmpresaRegistrada.ende_logradouro;
	            item.ende_nume = Login.EmpresaRegistrada.ende_numero;
	            item.ende_bairro = Login.EmpresaRegistrada.ende_bairro;
	            item.ende_cep = Login.EmpresaRegistrada.ende_cep;
	            item.ende_complemento = Login.EmpresaRegistrada.ende_complemento;
	            item.fone_primario = Login.EmpresaRegistrada.fone_primario;
	            item.fone_secundario = Login.EmpresaRegistrada.fone_secundario;
	            item.fone_celular = Login.EmpresaRegistrada.fone_celular;
	            item.mail_clientepacto = Login.EmpresaRegistrada.mail_empresa;
	            // data_cadastro keeps the time of day, while data_periodo_ativo gets only today's
	            // date.
	            item.data_cadastro = DateTime.Now;
                item.data_periodo_ativo = DateTime.Today;
	            // SaveChanges writes every pending change tracked by the shared Contexto, not just
	            // this record.
	            Contexto.SaveChanges();
	        }

	        versaoNaRedeLabel.Content = Login.VersaoAtualizadaNaRede;
        }
		public void InicializaNovo(object itemPrevio) {}

	    /// <summary>
	    /// Returns false after showing an alert and focusing the name box; returns true otherwise,
	    /// whether or not a company row was updated.
	    /// </summary>
	    public bool AntesDeGravar()
	    {
	        var empregado = View.CurrentItem as sistema_clientepacto;
	        // A null name counts as empty: "ACME SA" (7 characters) passes, "ACME" (4) fails.
	        if ((empregado.nome_razao_social ?? "").Length < 7)
	        {
	            MensagemAlerta.Exibe("O Nome/Razão Social deve ter pelo menos 7 caracteres", CorFundo.VERMELHO, 0);
	            razaoSocialTextBox.Focus();
	            return false;
	        }

            // Only the first company with an empty nome_fantasia is updated; the copied values are
            // only tracked in Contexto and are written when it is next saved. If there is no such
            // row, nothing is copied.
            var empresa = Contexto.sistema_empresa.FirstOrDefault(p => string.IsNullOrEmpty(p.nome_fantasia));
	        if (empresa != null)
	        {
	            // The name and the emitente name fields both receive the same client values.
	            empresa.nome_razao_social = empresa.nome_razao_social_emitente = empregado.nome_razao_social;
	            empresa.nome_fantasia = empresa.nome_fantasia_emitente = empregado.nome_fantasia;
	            empresa.codi_municipio = empregado.codi_municipio;
	            empresa.data_inicio = empregado.data_cadastro;
	            empresa.ende_bairro = empregado.ende_bairro;
	            empresa.ende_cep = empregado.ende_cep;
	            empresa.ende_complemento = empregado.ende_complemento;
	            empresa.ende_logradouro = empregado.ende_logradouro;
	            empresa.ende_numero = empregado.ende_nume;
	            empresa.fone_celular = empregado.fone_celular;
	            empresa.fone_primario = empregado.fone_primario;
	            empresa.fone_secundario = empregado.fone_secundario;
	            empresa.mail_empresa = empregado.mail_clientepacto;
	            empresa.nome_contato = empregado.nome_contato;
	            empresa.nume_cnpj = empregado.nume_cnpj;
	            empresa.nume_inscricao_estadual = empregado.nume_ie;
	        }
	        return true;
	    }

	    public bool DepoisDeGravar(bool isInsercao, object item)
		{
			// The cached client becomes the first row of the set, whatever item was saved;
			// isInsercao and item are not used.
			Login.ClienteValrazo = Contexto.sistema_clientepacto.First();
		    var codiEmpresaLogada = Login.EmpresaRegistrada.codi_empresa;
            // The company is read again by the code kept before the call, so the cache reflects
            // changes copied in AntesDeGravar; First throws if that row no longer exists.
            Login.EmpresaRegistrada = Contexto.sistema_empresa.First(p => p.codi_empresa == codiEmpresaLogada);
            return true;
	    }

		/// <summary>
		/// This hook, AoAlterarOuIncluir and AlteracaoEncerrada accept without doing anything.
		/// </summary>
		public bool AoCancelar()
		{
			return true;
		}

		public bool AoAlterarOuIncluir()
		{
			return true;
		}

		public void AlteracaoEncerrada() {}

		private void ParametrosButton_OnClick(object sender, RoutedEventArgs e)
		{
		    var dados = View.CurrentItem as sistema_clientepacto;
            // ShowDialog blocks, so the parameter list and the common folder path are refreshed
            // only after the dialog closes.
            new SelecaoParametros(dados) {Owner = Window.GetWindow(this)}.ShowDialog();
            Login.CarregaListaParametros(Contexto);
            Login.PastaArquivosComunsValrazo = GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Parametros.C_PASTA_ARQUIVOS_COMUNS_VALRAZO);
        }

	    private void CepTextBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var empresa = View.CurrentItem as sistema_clientepacto;
	        // The lookup is skipped until the CEP has at least 8 characters; "7800000" (7) returns
	        // at once.
	        if (empresa.ende_cep.Length < 8) return;
            var CEP = PesquisaWeb.CEP(empresa.ende_cep);
            // The UF and municipality combos stay editable only when the lookup fails, so the user
            // can choose them by hand.
            ufComboBox.IsEnabled = municipioComboBox.IsEnabled = CEP == null;
            if (CEP == null) return; //Erro na pesquisa
	        empresa.ende_logradouro = CEP.Logradouro;
	        empresa.ende_bairro = CEP.Bairro;
	        // The UF is set first and the municipality list is rebuilt for it, so the municipality
	        // code assigned next can be matched in that list.
	        ufComboBox.SelectedValue = CEP.Municipio.esta_municipio;
	        UfComboBox_OnLostFocus(null, null);
	        empresa.codi_municipio = CEP.Municipio.codi_municipio;
	    }

	    private void MunicipioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
	    {
	        var uf = ufComboBox.Text;
	        // Does nothing unless the combo text equals the text of one of the UF items.
	        if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf)) return;
            // The popup list is limited to the chosen UF and writes its selection back into
            // municipioComboBox.
            var listaMunicipio = new ListaMunicipios(uf)
	        {
	            ListaBaseTela = {AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = municipioComboBox,
                    TipoComboBoxItem = typeof(MunicipiosItem)}
	        };
			var pop = new Popup(listaMunicipio, System.Windows.Window.GetWindow(this));
			pop.ShowDialog();
		}

	    private bool inscricaoEstadualJaExiste()
	    {
	        // Mask characters are stripped before comparing, e.g. "13.123.456-7" becomes
	        // "131234567"; an empty result means no duplicate.
	        var inscricaoEstadualAtual = inscricaoEstadualPjTextBox.Text.Replace(".", "").Replace("-", "").Replace("/", "").Replace("_", "");
	        if (string.IsNullOrEmpty(inscricaoEstadualAtual))
	            return false;

	        var codigoClienteValrazoAtual = (View.CurrentItem as sistema_clientepacto).codi_clientepacto;

            // The current record is excluded by its code, so saving a record with its own
            // registration is not reported as a duplicate.
            if (Contexto.sistema_clientepacto.Any(p => p.nume_ie == inscricaoEstadualAtual && p.codi_clientepacto != codigoClienteValrazoAtual))
	        {
                var outroClienteValrazo = Contexto.sistema_clientepacto.First(p => p.nume_ie == inscricaoEstadualAtual && p.codi_clientepacto != codigoClienteValrazoAtual);
	            var mensagem = "Esta INSCRIÇÃO ESTADUAL já está cadastrada para o ClienteValrazo \n\n" + outroClienteValrazo.nome_razao_social +
                    "\n" + outroClienteValrazo.nome_fantasia +"\nCNPJ:" + outroClienteValrazo.nume_cnpj;
	            // Reports the duplicate in red and returns true; the caller decides whether to
	            // send focus back.
	            MensagemAlerta.Exibe(mensagem, CorFundo.VERMELHO, 0);
	            return true;
	        }
	        return false;
	    }

	    private void cnpjTextBox_LostKeyBoardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // The duplicate check runs only when focus moves straight to the state registration
            // box, and its result is used only for the alert.
            if (e.NewFocus == inscricaoEstadualPjTextBox)
                cnpjJaExiste();
            // When no UF is chosen, "MT" is set, and the municipality named "Cuiabá" in either
            // capitalisation is assigned if it is found.
            if (ufComboBox.SelectedValue == null)
            {
                ufComboBox.SelectedValue = "MT";
                var municipio = Contexto.sistema_municipio.FirstOrDefault(p => p.nome_municipio == "Cuiabá" || p.nome_municipio == "CUIABÁ");
                if (municipio != null)
                    (View.CurrentItem as sistema_clientepacto).codi_municipio = municipio.codi_municipio;
            }
            // The municipality controls are refreshed every time the CNPJ box loses focus.
            UfComboBox_OnLostFocus(null, null);
        }

	    private bool cnpjJaExiste()
	    {
	        // E.g. "12.345.678/0001-90" becomes "12345678000190" before the lookup; an empty value
	        // is never reported as a duplicate.
	        var cnpjAtual = cnpjTextBox.Text.Replace(".", "").Replace("-", "").Replace("/", "").Replace("_", "");
	        if (string.IsNullOrEmpty(cnpjAtual))
	            return false;

	        var codigoClienteValrazoAtual = (View.CurrentItem as sistema_clientepacto).codi_clientepacto;

	        if (Contexto.sistema_clientepacto.Any(p => p.nume_cnpj == cnpjAtual && p.codi_clientepacto != codigoClienteValrazoAtual))
	        {
	            var outroClienteValrazo = Contexto.sistema_clientepacto.First(p => p.nume_cnpj == cnpjAtual && p.codi_clientepacto != codigoClienteValrazoAtual);
	            var mensagem = "Este CNPJ já está cadastrado para a ClienteValrazo\n\n" + outroClienteValrazo.nome_razao_social +
                    "\n" + outroClienteValrazo.nome_fantasia + "\nInscrição Estadual:" + outroClienteValrazo.nume_ie;
	            // A duplicate CNPJ is shown in gray and focus is not moved back, unlike the red
	            // alert for the state registration.
	            MensagemAlerta.Exibe(mensagem, CorFundo.CINZA, 0);
	            return true;
	        }
	        return false;
	    }

	    private void inscricaoEstaduaPj_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
	    {
	        // Focus returns to the state registration box only when the user was heading to the
	        // contact name box and a duplicate was found.
	        if (e.NewFocus == nomeContatoTextBox && inscricaoEstadualJaExiste())
	            inscricaoEstadualPjTextBox.Focus();
	    }

        private void razaoSocialTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Copies the company name into an empty trade name, except when the system name with
            // hyphens removed and uppercased is "FARMS".
            if (string.IsNullOrEmpty(nomeFantasiaTextBox.Text) && Login.NomeSistema.Replace("-", "").ToUpper() != "FARMS")
                nomeFantasiaTextBox.Text = razaoSocialTextBox.Text;
        }

	    /// <summary>
	    /// Code also calls this handler with null arguments after setting the UF, to rebuild the
	    /// municipality list.
	    /// </summary>
	    private void UfComboBox_OnLostFocus(object sender, RoutedEventArgs e)
	    {
	        if (municipioComboBox != null && ufComboBox.SelectedValue != null)
	        {
                var ufSelecionado = ufComboBox.Text;
	            if (ufSelecionado == "EXTERIOR")
	            {
                    (View.CurrentItem as sistema_clientepacto).codi_municipio = -1;
	                exteriorLabel.Visibility = System.Windows.Visibility.Visible;
	                municipioComboBox.Visibility = municipioPesquisaButton.Visibility = System.Windows.Visibility.Collapsed;
	                municipioSemUfLabel.Visibility = municipioLabel.Visibility = System.Windows.Visibility.Collapsed;
	                cepTextBox.Focus();
	            }
	            else
	            {
	                municipioLabel.Visibility = municipioComboBox.Visibility = municipioPesquisaButton.Visibility = System.Windows.Visibility.Visible;
	                municipioSemUfLabel.Visibility = exteriorLabel.Visibility = System.Windows.Visibility.Collapsed;
                    // The selected code is saved before the list is replaced and restored
                    // afterwards, so changing ItemsSource keeps the selection when the code is in
                    // the new list.
                    var codigoMunicipio = municipioComboBox.SelectedValue;
	                municipioComboBox.ItemsSource = new MunicipiosItem(ufSelecionado).ListaItens;
	                municipioComboBox.SelectedValue = codigoMunicipio;
	            }
	        }
	        else
	        {
	            // With no UF chosen, only the label that asks for a UF first is shown.
	            municipioLabel.Visibility = municipioComboBox.Visibility = municipioPesquisaButton.Visibility = System.Windows.Visibility.Collapsed;
	            municipioSemUfLabel.Visibility = System.Windows.Visibility.Visible;
	            exteriorLabel.Visibility = System.Windows.Visibility.Collapsed;
	        }
        }

	    private void razaoSocialTextBox_GotFocus(object sender, RoutedEventArgs e)
	    {
	        var item = View.CurrentItem as sistema_clientepacto;
	        // The combos are enabled again before any lookup; a successful lookup may disable them
	        // later in this handler.
	        ufComboBox.IsEnabled = municipioComboBox.IsEnabled = true;
	        // The web lookup runs only when the CNPJ has digits and the name is still empty or a
	        // new item is being added, so an existing filled record is not overwritten.
	        if (!string.IsNullOrEmpty(cnpjTextBox.Text.RemoveNaoNumeros()) && (string.IsNullOrEmpty(razaoSocialTextBox.Text) || View.IsAddingNew))
	        {
	            var cnpj = PesquisaWeb.CNPJ(cnpjTextBox.Text);
	            if (cnpj != null)
                {
                    if (!string.IsNullOrEmpty(cnpj.StatusErro))
                    {
                        // An error message that mentions "CNPJ" is a problem with the number
                        // itself, and anything else is treated as a network or service failure;
                        // the user may retry the lookup.
                        if (!cnpj.StatusErro.Contains("CNPJ"))
                        {
                            var mensagemErro = Login.UsuarioRegistrado.nome_usuario + ", não foi possível pesquisar o CNPJ na Receita Federal.";
                            mensagemErro += " Isso ocorre por CONGESTIONAMENTO no serviço da Receita Federal ou falha na CONEXÃO de internet.";
                            mensagemErro += "\nQuer tentar novamente ?";
                            if (MensagemAlerta.Pergunta(mensagemErro, CorFundo.LARANJA, BotoesVisiveis.SIM_NAO, 0) ==
                                BotaoSelecao.SIM)
                            {
                                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                                // Focus goes back to the CNPJ box, so entering this field again
                                // repeats the lookup while the name is still empty.
                                cnpjTextBox.Focus();
                            }
                            return;
                        }
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + cnpj.StatusErro, CorFundo.VERMELHO, 0);
                        // After a CNPJ error the name is cleared and focus returns to the CNPJ
                        // box, so the lookup runs again next time.
                        razaoSocialTextBox.Text = "";
                        cnpjTextBox.Focus();
                        return;
                    }
	                // Text values go through Trunca with limits of 60, 60, 75, 5, 20 and 45; the
	                // CEP keeps only digits, and the phone numbers are stored as received.
	                item.nome_razao_social = cnpj.RazaoSocial.Trunca(60);
	                item.nome_fantasia = cnpj.NomeFantasia.Trunca(60);
	                item.ende_logradouro = cnpj.Logradouro.Trunca(75);
	                item.ende_nume = cnpj.Numero.Trunca(5);
	                item.ende_complemento = cnpj.Complemento.Trunca(20);
	                item.ende_bairro = cnpj.Bairro.Trunca(45);
	                item.ende_cep = cnpj.Cep.RemoveNaoNumeros();
	                item.mail_clientepacto = cnpj.Email.Trunca(45);
	                item.fone_celular = cnpj.TelefoneCelular;
	                item.fone_primario = cnpj.TelefoneFixo;
	                if (cnpj.Municipio != null)
	                {
	                    ufComboBox.SelectedValue = cnpj.Municipio.esta_municipio;
	                    // The UF is set, the list is rebuilt and then the municipality code is
	                    // assigned, in the same order as in the CEP handler.
	                    UfComboBox_OnLostFocus(null, null);
	                    item.codi_municipio = cnpj.Municipio.codi_municipio;
	                }
	                // The combos stay editable only when no municipality ended up selected,
	                // leaving the choice to the user.
	                ufComboBox.IsEnabled = municipioComboBox.IsEnabled = municipioComboBox.SelectedValue == null;
	            }
	        }
	    }
	}
}
