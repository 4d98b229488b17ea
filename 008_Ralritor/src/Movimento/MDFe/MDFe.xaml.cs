/*
 * Edits one MDF-e (electronic cargo manifest) record: the current item of a shared collection
 * view, saved through an Entity Framework object context. The hosting detail screen drives the
 * record's lifecycle through InicializaNovo, AoAlterarOuIncluir, AntesDeGravar, DepoisDeGravar and
 * AoCancelar. Button handlers add or remove loading and unloading municipalities, route states and
 * referenced NF-e or CT-e keys, and open dialogs for vehicle, freight, insurance, additional data
 * and main product. Status goes from NOVO to EM DIGITAÇÃO on the first child change and to GRAVADO
 * on save; the transmission, closing and cancellation dialogs can change it after that. The
 * 44-character access key and the emitter's next-number counter in fiscal_emissor_nf are kept in
 * step with the record's series, number, date and value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Controles;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;

namespace Ralritor.Movimento.MDFe
{
	public partial class GridDetalheMDFe : UserControl, IDetalheGrid, INotifyPropertyChanged
	{
		/// <summary>
		/// Object context shared by every query, delete and save in this panel; it also tracks
		/// changes to the emitter counter so a later save can write them.
		/// </summary>
		public RalritorEntidades Contexto;
		/// <summary>
		/// Collection view whose CurrentItem is the fiscal_mdfe being edited. Every handler reads
		/// the record from here instead of keeping its own copy.
		/// </summary>
		private BindingListCollectionView View;
		/// <summary>
		/// Permission key the host screen checks before it opens this panel.
		/// </summary>
		public Enum PermissaoTela
		{
			get { return Permissoes.Ralritor_Movimento_MDFeTL; }
		}

		public List<string> ErrosValidacao { get; set; }

		/// <summary>
		/// Exposes the same view to the host, which uses it to add, move and save records.
		/// </summary>
		public BindingListCollectionView ViewAtual
		{
			get { return View; }
		}

		public Panel ContainerCampos
		{
			get { return camposGrid; }
		}

		/// <summary>
		/// Control that takes focus first. InicializaNovo focuses it once it becomes visible.
		/// </summary>
		public UIElement PrimeiroCampo
		{
			get { return ufCargaComboBox; }
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public GridDetalheMDFe(RalritorEntidades contexto)
		{
			// The DataContext is set before InitializeComponent, so XAML bindings resolve against
			// the entity set when the controls are built.
			Contexto = contexto;
			DataContext = Contexto.fiscal_mdfe;
			InitializeComponent();
			ErrosValidacao = new List<string>();
			View = DetalheMDFe.View;
		}

		private void GridDetalheMDFe_OnLoaded(object sender, RoutedEventArgs e)
		{
			// Sets up the panel from the current record's status. CANCELADO and ENCERRADO hide the
			// emitter panel and show cancellation or closing details. Any status that has reached
			// the authority locks number, series and date.
			var itemAtual = View.CurrentItem as fiscal_mdfe;

			tipoEmissorEmitenteDestinatarioLabel.Content = "Emitente:";
			if (itemAtual.situ_mdfe == "CANCELADO")
			{
				emitenteStackPanel.Visibility = Visibility.Collapsed;
				cancelamentoStackPanel.Visibility = Visibility.Visible;
				dadosCancelamentoLabel.Content = " em " + itemAtual.cancMDFe_dhCanc + " Motivo:" + itemAtual.cancMDFe_xJust;
			}
			if (itemAtual.situ_mdfe == "ENCERRADO")
			{
				emitenteStackPanel.Visibility = Visibility.Collapsed;
				encerramentoStackPanel.Visibility = Visibility.Visible;
				dadosEncerramentoLabel.Content = " em " + itemAtual.encMDFe_dhEnc + " Protocolo:" + itemAtual.encMDFe_nProt;
			}
			// Substring test against an underscore-joined list, so any of the four listed statuses
			// matches.
			if ("TRANSMITIDO_CANCELADO_ENCERRADO_DENEGADO".Contains(itemAtual.situ_mdfe))
				numeroMDFeTextBox.IsEnabled = serieTextBox.IsEnabled = dataEmissaoTextBox.IsEnabled = false;

			// Called with null arguments to set which document panel (CT-e or NF-e) is enabled for
			// the current emitter type.
			tipoEmitenteMDFeComboBox_SelectionChanged(null, null);
		}

		public void InicializaNovo(object itemPrevio)
		{
			// Adds a new record through the view and fills defaults: today's date, the current
			// time cut to whole minutes, status NOVO, zero totals, unit "01", model 58, normal
			// emission, emitter type "2" and road transport.
			var itemMdfeAtual = (fiscal_mdfe) View.AddNew();
			itemMdfeAtual.ide_dEmi = DateTime.Today;
			itemMdfeAtual.ide_hEmi = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
			itemMdfeAtual.situ_mdfe = "NOVO";
			// Assignment chain: tot_qCarga is set to 0, that value cast to short goes to tot_qNFe,
			// and the same value goes to tot_vCarga.
			itemMdfeAtual.tot_vCarga = itemMdfeAtual.tot_qNFe = (short) (itemMdfeAtual.tot_qCarga = 0);
			itemMdfeAtual.tot_cUnid = "01";
			itemMdfeAtual.ide_tpAmb = "1";
			itemMdfeAtual.ide_mod = "58";
			// Process version text is the system name plus the version string. The version is cut
			// at the first 'd', "Versão " becomes "v", and the result is truncated to 20
			// characters and trimmed.
			itemMdfeAtual.ide_verProc = (Login.NomeSistema + " Tit " + Login.VersaoSistema.Split('d')[0].Replace("Versão ", "v")).Trunca(20).Trim();
			itemMdfeAtual.ide_procEmi = "0"; // Emissão de aplicativo do contribuinte;
			itemMdfeAtual.ide_tpEmis = "1"; // Emissão Normal (não em contingência)
			itemMdfeAtual.ide_tpEmit = "2";
			itemMdfeAtual.infModal_tpModal = "1"; // Rodoviário
			itemMdfeAtual.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
			itemMdfeAtual.ide_mod = "58";

			// StoreWins refresh reloads emitter rows from the database so series and next number
			// are current. First throws InvalidOperationException if the company has no emitter
			// row.
			Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
			var emissor = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
			itemMdfeAtual.codi_empresa_emitente = Login.EmpresaRegistrada.codi_empresa;
			// Series defaults to "1" when the emitter has none. A stored next number of 0 is
			// treated as 1.
			itemMdfeAtual.ide_serie = emissor.nume_serie_mdfe ?? "1";
			itemMdfeAtual.ide_nMDF = emissor.nume_proximo_mdfe == 0 ? 1 : emissor.nume_proximo_mdfe;

			var empresaAtiva = Login.EmpresaRegistrada;
			// Preselects the loading state and municipality from the registered company's own
			// municipality. cUF is derived from that state's abbreviation through
			// ConversorUfCodigo; it becomes the first two digits of the key.
			var municipioCarga = empresaAtiva.sistema_municipio;
			ufCargaComboBox.SelectedValue = municipioCarga.esta_municipio;
			municipioCargaComboBox.SelectedValue = municipioCarga.codi_municipio;
			municipioCargaComboBox.Text = municipioCarga.nome_municipio;
			itemMdfeAtual.ide_emit_codi_municipio = (short?) int.Parse(municipioCarga.codi_ibge);
			itemMdfeAtual.ide_cUF = new ConversorUfCodigo().Convert(municipioCarga.esta_municipio, null, null, null).ToString();

			// Focuses the first field as soon as it becomes visible, because the new record may be
			// shown after this method returns.
			PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
		}

		/// <summary>
		/// Validation before saving; returning false cancels the save. It also copies emitter data
		/// from the registered company, fills start and end states, promotes the status to GRAVADO,
		/// builds or checks the access key and advances the emitter counter. The order matters: the
		/// key is computed only after series, number, date and emission type are final.
		/// </summary>
		public bool AntesDeGravar()
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			// Negative cargo value blocks the save. Zero is allowed only if the user picks the
			// first button of the question.
			if (itemAtual.tot_vCarga < 0)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o MDF-e não pode ter valor menor que zero.", CorFundo.Vermelha);
				return false;
			}

			if (itemAtual.tot_vCarga == 0 &&
				MensagemAlerta.Pergunta("Posso GRAVAR o MDF-e com Valor TOTAL igual a R$ 0,00 ?") == BotaoSelecao.Segundo)
				return false;

			if (string.IsNullOrEmpty(itemAtual.ide_serie))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário preencher a série do MDF-e.", CorFundo.Vermelha);
				serieTextBox.Focus();
				return false;
			}

			if (itemAtual.ide_nMDF == null)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário preencher o Número da do MDF-e.",
					CorFundo.Vermelha);
				numeroMDFeTextBox.Focus();
				return false;
			}

			// Looks for another record (different codi_mdfe) of the same company with the same
			// number, model and series. Such a duplicate blocks the save.
			var jaExiste = Contexto.fiscal_mdfe.FirstOrDefault(p => p.ide_nMDF == itemAtual.ide_nMDF &&
			                                                        p.codi_mdfe != itemAtual.codi_mdfe &&
			                                                        p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
			                                                        p.ide_mod == itemAtual.ide_mod &&
			                                                        p.ide_serie == itemAtual.ide_serie);
			if (jaExiste != null)
			{
				var data = jaExiste.ide_dEmi.EstaPreenchido() ? jaExiste.ide_dEmi.Value.ToShortDateString() : "SEM DATA";
				var mensagem = Login.UsuarioRegistrado.nome_usuario + ", Já existe umo MDF-e de mesmo número, série e modelo " +
				               jaExiste.situ_mdfe + " " + data + ".";
				// When the duplicate has no emission date, it gets today's date so it shows up in
				// date-filtered lists. The change is only tracked in the context and is written on
				// the next save.
				if (jaExiste.ide_dEmi.EstaNullOuMinValue())
				{
					mensagem +=
						"\nIsso pode ter ocorrido por algum erro no computador, travamento, queda de energia,... " +
						"Vou colocar o MDF-e INCONSISTENTE na data de hoje, para que você corrija ou apague-o.";
					jaExiste.ide_dEmi = DateTime.Today;
				}
				MensagemAlerta.Exibe(mensagem, CorFundo.Vermelha);
				numeroMDFeTextBox.Focus();
				return false;
			}

			// At least one driver is required. The simulated F6 key press is left for the host
			// screen to handle.
			if (!itemAtual.fiscal_mdfe_condutor.Any())
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe o Motorista/Condutor e não esqueça do CPF.",
					CorFundo.Vermelha);
				KeyboardSimulator.KeyPress(Keys.F6);
				return false;
			}

			// Emitter identity is copied from the registered company at every save. The state
			// registration loses its '-' and '.' characters, and a missing street number becomes
			// "SN".
			var empresa = Login.EmpresaRegistrada;
			itemAtual.ide_emit_xNome = empresa.nome_razao_social;
			itemAtual.ide_emit_xFant = empresa.nome_fantasia;
			itemAtual.ide_emit_CNPJ = empresa.nume_cnpj;
			itemAtual.ide_emit_CPF = empresa.nume_cpf;
			itemAtual.ide_emit_IE = empresa.nume_inscricao_estadual.Replace("-", "").Replace(".", "");
			itemAtual.ide_emit_xLgr = empresa.ende_logradouro;
			itemAtual.ide_emit_xCpl = empresa.ende_complemento;
			itemAtual.ide_emit_nro = string.IsNullOrEmpty(empresa.ende_numero) ? "SN" : empresa.ende_numero;
			itemAtual.ide_emit_xBairro = empresa.ende_bairro;
			itemAtual.ide_emit_CEP = empresa.ende_cep;
			itemAtual.ide_emit_codi_municipio = empresa.codi_municipio;
			itemAtual.ide_cUF = new ConversorUfCodigo().Convert(empresa.sistema_municipio.esta_municipio, null, null, null).ToString();

			// Start state comes from the first loading municipality. End state comes from the
			// first unloading one, where code -1 means abroad and gives "EX".
			if (itemAtual.fiscal_mdfe_municipio_carga.Any())
				itemAtual.ide_UFIni = itemAtual.fiscal_mdfe_municipio_carga.First().sistema_municipio.esta_municipio;

			if (itemAtual.fiscal_mdfe_municipio_descarga.Any())
			{
				var itemDescarga = itemAtual.fiscal_mdfe_municipio_descarga.First();
				itemAtual.ide_UFFim = itemDescarga.codi_municipio == -1
					? "EX"
					: itemDescarga.sistema_municipio.esta_municipio;
			}
			// No CNPJ means a person emitter identified by CPF. The series must then parse to
			// 920–969; text that does not parse leaves 0 and is rejected.
			if (string.IsNullOrEmpty(itemAtual.ide_emit_CNPJ))
			{
				short serie = 0;
				short.TryParse(itemAtual.ide_serie, out serie);
				if (serie < 920 || serie > 969)
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a série do MDF-e para emitente Pessoa Física deve ser 920 a 969.",
						CorFundo.Vermelha);
					serieTextBox.Focus();
					return false;
				}
			}
			// Emitter type "1" requires the contractor's CPF or CNPJ.
			if (itemAtual.ide_tpEmit == "1" && string.IsNullOrEmpty(itemAtual.ncpf_contratante) && string.IsNullOrEmpty(itemAtual.cnpj_contratante))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe o CPF ou CNPJ do Contratante do Serviço de Transporte.",
					CorFundo.Vermelha);
				KeyboardSimulator.KeyPress(Keys.F6);
				return false;
			}
			// NOVO and EM DIGITAÇÃO both become GRAVADO here, which lets the key check below
			// accept a newly computed key.
			if ("EM DIGITAÇÃO_NOVO".Contains(itemAtual.situ_mdfe))
				itemAtual.situ_mdfe = "GRAVADO";
			// Parameter value "S" selects emission type "2" (contingency); anything else gives
			// "1". The value is part of the key.
			itemAtual.ide_tpEmis = Login.EmpresaRegistrada.ObterParametro(Parametros.E_ATIVAR_EMISSAO_DE_MDFE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S" ? "2" : "1";

			// Key layout: cUF (2) + yyMM of emission (4) + CNPJ or CPF padded to 14 + model (2) +
			// series padded to 3 + number padded to 9 + emission type (1) = 35 characters. The
			// 8-digit code brings it to 43 and the check digit to 44.
			var chave = itemAtual.ide_cUF + itemAtual.ide_dEmi.Value.ToString("yyMM") +
				(string.IsNullOrEmpty(itemAtual.ide_emit_CNPJ)
					? itemAtual.ide_emit_CPF.PadLeft(14, '0')
					: itemAtual.ide_emit_CNPJ) +
				itemAtual.ide_mod.Substring(0, 2) + itemAtual.ide_serie.PadLeft(3, '0') + itemAtual.ide_nMDF.Value.ToString().PadLeft(9, '0') +
				itemAtual.ide_tpEmis;
			// Numeric code: cargo value plus model squared times number. With model 58 that term
			// is 3364 × nMDF, so number 12 adds 40368. The digits left after RemoveNaoNumeros are
			// cut to the first 8 or left-padded with zeros to 8.
			var codiNumRandom = TrataString.RemoveNaoNumeros((itemAtual.tot_vCarga + ((long) (int.Parse(itemAtual.ide_mod) * int.Parse(itemAtual.ide_mod)) * itemAtual.ide_nMDF.Value)).ToString());
			codiNumRandom = codiNumRandom.Length > 8 ? codiNumRandom.Substring(0, 8) : codiNumRandom.PadLeft(8, '0');
			chave += codiNumRandom;
			// DigitoModulo11 supplies the 44th character. It is stored separately in ide_cDV along
			// with the 8-digit code in ide_cMDF.
			var digito = chave.DigitoModulo11();
			chave += digito;

			// A new or differing key is stored only while the record is GRAVADO or EM
			// CONTINGÊNCIA. In any other status a change to number, series, model, emission type,
			// month or value makes the key differ, and the save is refused.
			if (chave != itemAtual.protMDFe_infProt_chMDFe || string.IsNullOrEmpty(itemAtual.protMDFe_infProt_chMDFe))
			{
				if ("EM CONTINGÊNCIA_GRAVADO".Contains(itemAtual.situ_mdfe))
				{
					itemAtual.protMDFe_infProt_chMDFe = chave;
					itemAtual.ide_cDV = digito.ToString();
					itemAtual.ide_cMDF = codiNumRandom;
				}
				else
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
					                     ", a CHAVE informada no MDF-e " + itemAtual.protMDFe_infProt_chMDFe +
					                     "\né diferente da Chave CALCULADA:" + chave
					                     + "\nIsso pode acontecer quando um dos campos é alterado:" +
					                     "\nNº, Série, Modelo, Tipo de Emissão, Mês/Ano da Emissão, Valor Total da Carga ou a chave do MDF-e",
						CorFundo.Vermelha);

					return false;
				}
			}
			// Counter rule. A number above the emitter's next number is refused. A number equal to
			// it advances the counter by one. Example: next 15 and number 15 sets 16; number 14
			// leaves 15; number 16 is refused. The counter change is saved with the record.
			Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
			var emi = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == itemAtual.codi_empresa_emitente);
			if (itemAtual.ide_nMDF > emi.nume_proximo_mdfe)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
				                     ", o nº do MDF-e (" + itemAtual.ide_nMDF +
				                     ") está maior do que consta no Cadastro do Emissor de MDF-e (" + emi.nume_proximo_mdfe +
				                     ") \n",
					CorFundo.Vermelha);
				numeroMDFeTextBox.Focus();
				return false;
			}
			else
			{
				if (emi.nume_proximo_mdfe < itemAtual.ide_nMDF + 1)
					emi.nume_proximo_mdfe = (int)itemAtual.ide_nMDF + 1;
			}
			return true;
		}

		/// <summary>
		/// After a save, offers to transmit only when the record is GRAVADO. The result stays true
		/// unless the transmission dialog closes without a result containing "Sucesso".
		/// </summary>
		public bool DepoisDeGravar(bool isInsercao, object item)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			var resultado = true;
			if (itemAtual.situ_mdfe == "GRAVADO" &&
				MensagemAlerta.Pergunta("Posso transmitir o MDF-e ?") == BotaoSelecao.Primeiro)
			{
				if (!"GRAVADO_EM CONTINGÊNCIA_TRANSMITIDO".Contains(itemAtual.situ_mdfe))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", só é possível transmitir MDF-e na situação GRAVADOS, TRANSMITIDOS ou EM CONTINGÊNCIA.", CorFundo.Vermelha);
					return false;
				}
				if (!itemAtual.fiscal_mdfe_condutor.Any())
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta informar o Condutor/Motorista .", CorFundo.Vermelha);
					return false;
				}
				if (itemAtual.tot_vCarga == 0 &&
					MensagemAlerta.Pergunta("Posso TRANSMITIR o MDF com Valor TOTAL igual a R$ 0,00 ?") == BotaoSelecao.Segundo)
					return false;
				// A record not yet transmitted gets today's date and time before transmission, and
				// is saved so the dialog reads the new values. MontaChave then rebuilds the key if
				// its month no longer matches.
				if (!"TRANSMITIDO".Contains(itemAtual.situ_mdfe))
				{
					itemAtual.ide_dEmi = DateTime.Today;
					itemAtual.ide_hEmi = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
					Contexto.SaveChanges();
				}
				MontaChave(itemAtual);
				var selecaoGeracaoXml = new SelecaoTransmissaoMDFe(itemAtual, Contexto, AcaoMDFe.TRANSMITIR, "", 0, 0, "", false);
				// WPF raises Closed before ShowDialog returns, so this handler sets resultado and
				// the status before the method returns. A result mentioning "Contingência" marks
				// the record EM CONTINGÊNCIA.
				selecaoGeracaoXml.Closed += (o, args) =>
				{
					if (selecaoGeracaoXml.Resultado != null && selecaoGeracaoXml.Resultado.Contains("Sucesso"))
					{
						if (selecaoGeracaoXml.Resultado.Contains("Contingência"))
							itemAtual.situ_mdfe = "EM CONTINGÊNCIA";
						Contexto.SaveChanges();
					}
					else
					{
						resultado = false;
					}
				};
				selecaoGeracaoXml.Owner = Window.GetWindow(this);
				// Any exception thrown while the dialog runs is caught and dropped, and resultado
				// keeps whatever value it has at that point.
				try
				{
					selecaoGeracaoXml.ShowDialog();
				}
				catch (Exception)
				{
				}
			}
			return resultado;
		}

		/// <summary>
		/// Cancelling the edit of a record still EM DIGITAÇÃO deletes it, because child additions
		/// have already saved it. If the emitter counter still points right after its number
		/// (number 20, next 21), the counter is rolled back to 20 so the number is reused.
		/// </summary>
		public bool AoCancelar()
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			if (itemAtual.situ_mdfe == "EM DIGITAÇÃO")
			{
				var mdfeAtual = Contexto.fiscal_mdfe.First(p => p.codi_mdfe == itemAtual.codi_mdfe);
				Contexto.fiscal_mdfe.DeleteObject(mdfeAtual);
				Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
				var nun = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
				var prox = nun.nume_proximo_mdfe;
				if (prox == itemAtual.ide_nMDF + 1)
					nun.nume_proximo_mdfe = itemAtual.ide_nMDF.Value;
				Contexto.SaveChanges();
				// Tells the parent detail screen that editing is over, since the record it was
				// editing no longer exists.
				TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = false;
			}
			return true;
		}

		/// <summary>
		/// Editing or adding is refused while the registered company lacks its tax regime or state
		/// registration; both are needed to issue the document.
		/// </summary>
		public bool AoAlterarOuIncluir()
		{
			if (string.IsNullOrEmpty(Login.EmpresaRegistrada.codi_regime_tributario))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar o Regime Tributário no Cadastro da Empresa (Ambitente)", CorFundo.Laranja);
				return false;
			}
			if (string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar a Inscrição Estadual da Empresa (Ambitente)", CorFundo.Laranja);
				return false;
			}
			numeroMDFeTextBox.Focus();
			return true;
		}

		public void AlteracaoEncerrada()
		{
		}

		/// <summary>
		/// Advances the emitter counter to number + 1 when it is lower, after reloading it from the
		/// database. Nothing is saved here; the change waits in the context for the next save.
		/// </summary>
		public void AtualizaProximoNumero(fiscal_mdfe mdfeAtual)
		{
			Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
			var nun = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == mdfeAtual.codi_empresa_emitente);
			var prox = nun.nume_proximo_mdfe;

			if (prox < mdfeAtual.ide_nMDF + 1)
				nun.nume_proximo_mdfe = (int) mdfeAtual.ide_nMDF + 1;
		}

		private void GridDetalheMDFe_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+K triggers cancellation, but only while the cancel button is visible.
			if (e.Key == Key.K && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control &&
				cancelamentoButton.Visibility == Visibility.Visible)
			{
				e.Handled = true;
				cancelamentoButton_OnClick(null, null);
			}
		}

		/// <summary>
		/// Builds the access key from the registered company's CNPJ or CPF instead of the record's
		/// own emitter fields, and sets ide_tpEmis, ide_cDV and ide_cMDF. A 44-character key on a
		/// record already TRANSMITIDO, DENEGADO or CANCELADO is never touched.
		/// </summary>
		public static void MontaChave(fiscal_mdfe mdfe)
		{
			if (mdfe.protMDFe_infProt_chMDFe != null && mdfe.protMDFe_infProt_chMDFe.Length == 44 &&
				"TRANSMITIDO_DENEGADO_CANCELADO".Contains(mdfe.situ_mdfe))
				return;
			// Rebuilds only when the key is missing, is not 44 characters long, or its characters
			// 2–5 (the yyMM after the 2-digit state code) differ from the emission month. Same
			// formula as in AntesDeGravar.
			if (mdfe.protMDFe_infProt_chMDFe == null || mdfe.protMDFe_infProt_chMDFe.Length != 44 ||
				mdfe.protMDFe_infProt_chMDFe.Substring(2, 4) != mdfe.ide_dEmi.Value.ToString("yyMM"))
			{
				mdfe.ide_tpEmis = Login.EmpresaRegistrada.ObterParametro(Parametros.E_ATIVAR_EMISSAO_DE_MDFE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S" ? "2" : "1";
				var chave = mdfe.ide_cUF + mdfe.ide_dEmi.Value.ToString("yyMM") +
					(string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj)
						? Login.EmpresaRegistrada.nume_cpf.PadLeft(14, '0')
						: Login.EmpresaRegistrada.nume_cnpj) +
					mdfe.ide_mod.Substring(0, 2) + mdfe.ide_serie.PadLeft(3, '0') + mdfe.ide_nMDF.Value.ToString().PadLeft(9, '0') + mdfe.ide_tpEmis;
				var codiNumRandom = TrataString.RemoveNaoNumeros((mdfe.tot_vCarga + (int.Parse(mdfe.ide_mod) * (long) mdfe.ide_nMDF.Value * int.Parse(mdfe.ide_mod))).ToString());
				codiNumRandom = codiNumRandom.Length > 8 ? codiNumRandom.Substring(0, 8) : codiNumRandom.PadLeft(8, '0');
				chave += codiNumRandom;
				var digito = chave.DigitoModulo11();
				chave += digito;
				mdfe.ide_cDV = digito.ToString();
				mdfe.ide_cMDF = codiNumRandom;
				mdfe.protMDFe_infProt_chMDFe = chave;
			}
		}

		/// <summary>
		/// Deletes the selected row of whichever grid matches the sender's Name, read through
		/// reflection. The Delete key handler passes the grid itself, which is why grid names are
		/// accepted next to button names. Nothing happens when no row is selected. A name that
		/// matches no case still saves and tabs on.
		/// </summary>
		private void excluirMunicipioButton_OnClick(object sender, RoutedEventArgs e)
		{
			if(!ValidaFormulario())
				return;

			var nomeBotao = sender.GetType().GetProperties().First(p => p.Name == "Name").GetValue(sender, null);
			if (nomeBotao.Equals("excluirMunicipioCargaButton") || nomeBotao.Equals("municipiosCargaMDFeDataGrid"))
			{
				var item = municipiosCargaMDFeDataGrid.SelectedItem as fiscal_mdfe_municipio_carga;
				if (item == null)
					return;
				Contexto.fiscal_mdfe_municipio_carga.DeleteObject(item);
			}
			else if (nomeBotao.Equals("excluirMunicipioDescargaButton") || nomeBotao.Equals("municipiosDescargaMDFeDataGrid"))
			{
				var item = municipiosDescargaMDFeDataGrid.SelectedItem as fiscal_mdfe_municipio_descarga;
				if (item == null)
					return;
				Contexto.fiscal_mdfe_municipio_descarga.DeleteObject(item);
			}
			else if (nomeBotao.Equals("nfeReferenciadaMDFe_Button") || nomeBotao.Equals("nfeReferenciadaMDFeDataGrid"))
			{
				var item = nfeReferenciadaMDFeDataGrid.SelectedItem as fiscal_mdfe_nfe;
				if (item == null)
					return;
				Contexto.fiscal_mdfe_nfe.DeleteObject(item);
			}
			else if (nomeBotao.Equals("cteReferenciadoMDFe_Button") || nomeBotao.Equals("cteReferenciadoMDFeDataGrid"))
			{
				var item = cteReferenciadoMDFeDataGrid.SelectedItem as fiscal_mdfe_cte;
				if (item == null)
					return;
				Contexto.fiscal_mdfe_cte.DeleteObject(item);
			}
			Contexto.SaveChanges();
			// Simulated Tab moves focus off the grid after the delete.
			KeyboardSimulator.KeyPress(Keys.Tab);
		}

		private void MDFeDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Delete is always marked handled so the DataGrid does not remove the row itself.
			// Removal goes through the context deletes instead.
			if (e.Key == Key.Delete)
			{
				e.Handled = true;
				if (sender == municipiosCargaMDFeDataGrid ||
					sender == municipiosDescargaMDFeDataGrid ||
					sender == nfeReferenciadaMDFeDataGrid ||
					sender == cteReferenciadoMDFeDataGrid)
					excluirMunicipioButton_OnClick(sender, null); 
				else if (sender == ufPercursoMDFeDataGrid)
					excluirUfPercursoButton_OnClick(null, null);
			}
		}

		/// <summary>
		/// Adds one child item to the current record, chosen by which button sent the event.
		/// Afterwards the status moves from NOVO to EM DIGITAÇÃO (taking the number from the
		/// counter) and the parent saves the record at once.
		/// </summary>
		private void incluirItemGridButton_OnClick(object sender, RoutedEventArgs e)
		{
			if(!ValidaFormulario())
				return;
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			if (sender == incluirMunicipioCargaButton)
			{
				if (municipioCargaComboBox.SelectedValue == null)
					return;

				// Municipality codes are parsed into short. Anything that fails to parse gives 0,
				// which is reported with the same "already informed" message as a real duplicate.
				short codigoMunicipio = 0;
				short.TryParse(municipioCargaComboBox.SelectedValue.ToString(), out codigoMunicipio);
				if (codigoMunicipio == 0 || itemAtual.fiscal_mdfe_municipio_carga.Any(p=>p.codi_municipio == codigoMunicipio))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este Município já foi informado.", CorFundo.Default);
					return;
				}
				// Loading CEP must have exactly 8 digits once non-digits are removed.
				if (TrataString.RemoveNaoNumeros(cepCargaComboBox.Text).Length != 8)
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Cep do Município de Carga está incorreto.", CorFundo.Default);
					return;
				}
				itemAtual.fiscal_mdfe_municipio_carga.Add(new fiscal_mdfe_municipio_carga() { codi_municipio = codigoMunicipio, ncep_municipio = TrataString.RemoveNaoNumeros(cepCargaComboBox.Text) });
			}
			else if (sender == incluirMunicipioDescargaButton)
			{
				short codigoMunicipio = 0;
				// State "EX" means an unloading point abroad. It is stored as municipality -1 with
				// CEP text "Exterior" and needs no municipality or CEP.
				if (Convert.ToString(ufDescargaComboBox.SelectedValue) == "EX")
				{
					codigoMunicipio = -1;
				}
				else
				{
					if (municipioDescargaComboBox.SelectedValue == null)
						return;
					short.TryParse(municipioDescargaComboBox.SelectedValue.ToString(), out codigoMunicipio);
					if (TrataString.RemoveNaoNumeros(cepDescargaComboBox.Text).Length != 8)
					{
						MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Cep do Município da Descarga está incorreto.", CorFundo.Default);
						return;
					}
				}

				if (itemAtual.fiscal_mdfe_municipio_descarga.Any(p => p.codi_municipio == codigoMunicipio))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este Município já foi informado.", CorFundo.Default);
					return;
				}
				itemAtual.fiscal_mdfe_municipio_descarga.Add(new fiscal_mdfe_municipio_descarga()
					                                             {
																	 codi_municipio = codigoMunicipio, 
																	 ncep_municipio = codigoMunicipio == -1 ? "Exterior" : TrataString.RemoveNaoNumeros(cepDescargaComboBox.Text)
				});

				// Route states are needed only when the states differ. The panel is enabled if any
				// unloading state (with "EX" for abroad) differs from any loading state. Example:
				// loading SP, unloading SP and MG gives MG ≠ SP, so the panel is enabled.
				var achouUfDiferente = false;
				foreach (var itemMunicipio in itemAtual.fiscal_mdfe_municipio_descarga.ToList())
				{
					var ufDescarga = itemMunicipio.codi_municipio == -1 ? "EX" : itemMunicipio.sistema_municipio.esta_municipio;
					if (itemAtual.fiscal_mdfe_municipio_carga.Any(p => p.sistema_municipio.esta_municipio != ufDescarga))
						achouUfDiferente = true;
				}

				percursoStackPanel.IsEnabled = achouUfDiferente;
			}
			else if (sender == incluirNfeReferenciadaButton)
			{
				if (municipioDescargaNfeComboBox.SelectedValue == null)
					return;
				// NF-e and CT-e references exclude each other on one record.
				if (itemAtual.fiscal_mdfe_cte.Any())
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", já foi informado um CT-e, portanto não pode informar NF-e.", CorFundo.Default);
					return;
				}
				// Keys shorter than 44 characters are refused; longer text is not checked here.
				if (chaveNfeReferenciadaTextBox.Text.Length < 44)
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a chave do MDF-e deve possuir 44 dígitos.", CorFundo.Default);
					chaveNfeReferenciadaTextBox.Focus();
					return;
				}
				short codigoMunicipio = 0;
				short.TryParse(municipioDescargaNfeComboBox.SelectedValue.ToString(), out codigoMunicipio);

				// For a key found among the company's outgoing ("S") or incoming ("E") NF-e, the
				// municipality is taken from that document's recipient. The user is asked before
				// accepting a municipality that is not in the unloading list.
				var nfe = Contexto.fiscal_nfe.FirstOrDefault(p => 
						p.protNFe_infProt_chNFe == chaveNfeReferenciadaTextBox.Text &&
						(p.tipo_nfe_entrada_saida == "S" || p.tipo_nfe_entrada_saida == "E") &&
						(p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
				if (nfe != null)
				{
					if (nfe.tipo_nfe_entrada_saida == "S" && nfe.geral_relacionamento_destinatario != null)
					{
						codigoMunicipio = nfe.geral_relacionamento_destinatario.codi_municipio ?? 0;
						if (itemAtual.fiscal_mdfe_municipio_descarga.All(p => p.codi_municipio != codigoMunicipio))
						{
							if (MensagemAlerta.Pergunta(
								Login.UsuarioRegistrado.nome_usuario + ", o Município Destinatário do MDF-e não está na Lista de Descarregamento. Deseja informar esso MDF-e assim mesmo ? ") == BotaoSelecao.Segundo)
							{
								municipioDescargaNfeComboBox.Focus();
								return;
							}
						}
					}
					if (nfe.tipo_nfe_entrada_saida == "E" && nfe.sistema_empresa_destinatario != null)
					{
						codigoMunicipio = nfe.sistema_empresa_destinatario.codi_municipio ?? 0;
						if (itemAtual.fiscal_mdfe_municipio_descarga.All(p => p.codi_municipio != codigoMunicipio))
						{
							if (MensagemAlerta.Pergunta(
								Login.UsuarioRegistrado.nome_usuario + ", o Município Destinatário do MDF-e não está na Lista de Descarregamento. Deseja informar esso MDF-e assim mesmo ? ") == BotaoSelecao.Segundo)
							{
								municipioDescargaNfeComboBox.Focus();
								return;
							}
						}
					}
				}
				else
				{
					// An unknown key can still be added after confirmation. It then keeps the
					// municipality chosen in the combo.
					if (MensagemAlerta.Pergunta(
						Login.UsuarioRegistrado.nome_usuario + ", essa CHAVE de NF-e não foi localizada na Empresa ativa." +
						"\nPosso incluí-la assim mesmo ?") == BotaoSelecao.Segundo)
					{
						chaveNfeReferenciadaTextBox.Focus();
						return;
					}
				}

				// Municipality 0, or the same key with the same municipality already listed, ends
				// silently without adding.
				if (codigoMunicipio == 0 || 
					itemAtual.fiscal_mdfe_nfe.Any(p =>
					                              p.codi_municipio == codigoMunicipio &&
					                              p.chav_nfe == chaveNfeReferenciadaTextBox.Text))
					return;

				itemAtual.fiscal_mdfe_nfe.Add(new fiscal_mdfe_nfe() { codi_municipio = codigoMunicipio, chav_nfe = chaveNfeReferenciadaTextBox.Text });
				numeroNfeReferenciadaTextBox.Text = chaveNfeReferenciadaTextBox.Text = "";
			}
			else if (sender == incluirCteReferenciadoButton)
			{
				if (municipioDescargaCteComboBox.SelectedValue == null)
					return;
				if (itemAtual.fiscal_mdfe_nfe.Any())
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", já foi informada uma NF-e, portanto não pode informar CT-e.", CorFundo.Default);
					return;
				}
				if (cteReferenciadoTextBox.Text.Length < 44)
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a chave do CT-e deve possuir 44 dígitos.", CorFundo.Default);
					return;
				}

				short codigoMunicipio = 0;
				short.TryParse(municipioDescargaCteComboBox.SelectedValue.ToString(), out codigoMunicipio);

				if (codigoMunicipio == 0 || itemAtual.fiscal_mdfe_cte.Any(p => p.codi_municipio == codigoMunicipio && p.chav_cte == cteReferenciadoTextBox.Text))
					return;

				itemAtual.fiscal_mdfe_cte.Add(new fiscal_mdfe_cte()
										  {
											  codi_municipio = codigoMunicipio,
											  chav_cte = cteReferenciadoTextBox.Text,
										  });
			}
			// Shared by every add: the first child change turns a NOVO record into a persisted
			// draft and reserves its number.
			if (itemAtual.situ_mdfe == "NOVO")
			{
				itemAtual.situ_mdfe = "EM DIGITAÇÃO";
				AtualizaProximoNumero(itemAtual);
			}

			// Saves through the parent screen, then moves focus to the next logical field. After
			// unloading, that is route states if enabled, otherwise the NF-e or CT-e field.
			TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
			if (sender == incluirMunicipioCargaButton)
				ufDescargaComboBox.Focus();
			else if (sender == incluirMunicipioDescargaButton)
			{
				if (percursoStackPanel.IsEnabled)
					ufPercursoComboBox.Focus();
				else if (nfeReferenciadaStackPanel.IsEnabled)
					numeroNfeReferenciadaTextBox.Focus();
				else
					cteReferenciadoTextBox.Focus();
			}
		}

		private void dadosVeiculoMDFeButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			// The vehicle dialog is read-only for records that are TRANSMITIDO, CANCELADO or
			// ENCERRADO.
			var permiteLancar = !"TRANSMITIDO_CANCELADO_ENCERRADO".Contains(itemAtual.situ_mdfe);
			var selecaoVeiculo = new SelecaoVeiculoMDFe(Contexto, itemAtual, permiteLancar);
			// On success: the same NOVO → EM DIGITAÇÃO step and immediate save as the grid
			// additions, then the carrier name is refreshed.
			selecaoVeiculo.SelecaoSucesso += (o, args) =>
				{
					if (itemAtual.situ_mdfe == "NOVO")
					{
						itemAtual.situ_mdfe = "EM DIGITAÇÃO";
						AtualizaProximoNumero(itemAtual);
					}
					TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
					placaVeiculoTextBox_OnTextChanged(null, null);
				} ;
			selecaoVeiculo.Owner = Window.GetWindow(this);
			selecaoVeiculo.ShowDialog();
			valorCargaTextBox.Focus();
		}

		private void visualizarDamdfeButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			
			// DAMDFE printing is refused for drafts still EM DIGITAÇÃO.
			if (itemAtual.situ_mdfe == "EM DIGITAÇÃO")
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o MDF-e ainda está 'EM DIGITAÇÃO."
																				   + "\nGrave-o para emitir o DAMDFE", CorFundo.Vermelha);
				visualizarDamdfeButton.Focus();
			}
			else
				new Relatorios.GeradorDamdfe(itemAtual, Contexto).ExibeDamdfe();
		}

		private void dadosAdicionaisButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			var selecaoDadosAdicionaisMDFe = new SelecaoDadosAdicionaisMDFe(View.CurrentItem as fiscal_mdfe);
			selecaoDadosAdicionaisMDFe.SelecaoSucesso += (o, args) =>
				{
					if (itemAtual.situ_mdfe == "NOVO")
					{
						itemAtual.situ_mdfe = "EM DIGITAÇÃO";
						AtualizaProximoNumero(itemAtual);
					}
					TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
				} ;
			selecaoDadosAdicionaisMDFe.Owner = Window.GetWindow(this);
			selecaoDadosAdicionaisMDFe.ShowDialog();
			TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();
		}

		private void MDFeDataGrid_OnLostFocus(object sender, RoutedEventArgs e)
		{
			// When focus leaves a grid for anything other than one of its rows or a direct child
			// of a row, its selection is cleared. A later delete then finds no selected item and
			// does nothing.
			if (e.OriginalSource == null || (!(e.OriginalSource is DataGridRow) && !(((FrameworkElement) e.OriginalSource).Parent is DataGridRow)))
			{
				if (sender == municipiosCargaMDFeDataGrid)
					municipiosCargaMDFeDataGrid.SelectedItem = null;
				else if (sender == ufPercursoMDFeDataGrid)
					ufPercursoMDFeDataGrid.SelectedItem = null;
				else if (sender == municipiosDescargaMDFeDataGrid)
					municipiosDescargaMDFeDataGrid.SelectedItem = null;
				else if (sender == nfeReferenciadaMDFeDataGrid)
					nfeReferenciadaMDFeDataGrid.SelectedItem = null;
				else if (sender == cteReferenciadoMDFeDataGrid)
					cteReferenciadoMDFeDataGrid.SelectedItem = null;
			}
		}

		/// <summary>
		/// After the cancellation dialog the record is reloaded from the database (StoreWins), so
		/// the status and cancellation data shown are the ones the dialog stored.
		/// </summary>
		private void cancelamentoButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			var selecaoCancelamento = new SelecaoCancelamentoMDFe(itemAtual, Contexto) { Owner = Window.GetWindow(this) };
			selecaoCancelamento.ShowDialog();
			cancelamentoButton.Focus();
			Contexto.Refresh(RefreshMode.StoreWins, View.CurrentItem as fiscal_mdfe);
			if (itemAtual.situ_mdfe == "CANCELADO")
			{
				cancelamentoStackPanel.Visibility = Visibility.Visible;
				dadosCancelamentoLabel.Content = " em " + itemAtual.cancMDFe_dhCanc + " Motivo:" + itemAtual.cancMDFe_xJust;
			}
		}

		/// <summary>
		/// Manual transmission for records that are GRAVADO, EM CONTINGÊNCIA or TRANSMITIDO. It
		/// needs a driver and confirms a zero value. Date and time are reset unless the record was
		/// already transmitted, the key is rebuilt if needed, and the outcome is saved the same way
		/// as in DepoisDeGravar.
		/// </summary>
		private void transmitirButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			if ("GRAVADO_EM CONTINGÊNCIA_TRANSMITIDO".Contains(itemAtual.situ_mdfe) == false)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este MDF-e está " + itemAtual.situ_mdfe, CorFundo.Vermelha);
				return;
			}
			if (!itemAtual.fiscal_mdfe_condutor.Any())
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta informar o Condutor/Motorista .", CorFundo.Vermelha);
				transmitirButton.Focus();
				return;
			}
			if (itemAtual.tot_vCarga == 0 && 
				MensagemAlerta.Pergunta("Posso TRANSMITIR o MDF com Valor TOTAL igual a R$ 0,00 ?") == BotaoSelecao.Segundo)
				return;
			if (!itemAtual.situ_mdfe.Equals("TRANSMITIDO"))
			{
				itemAtual.ide_dEmi = DateTime.Today;
				itemAtual.ide_hEmi = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
				Contexto.SaveChanges();
			}
			MontaChave(itemAtual);
			var selecaoGeracaoXml = new SelecaoTransmissaoMDFe(itemAtual, Contexto, AcaoMDFe.TRANSMITIR, "", 0, 0, "", false) { Owner = Window.GetWindow(this) };
			selecaoGeracaoXml.Closed += (o, args) =>
			{
				if (selecaoGeracaoXml.Resultado != null && selecaoGeracaoXml.Resultado.Contains("Sucesso"))
				{
					if (selecaoGeracaoXml.Resultado.Contains("Contingência"))
						itemAtual.situ_mdfe = "EM CONTINGÊNCIA";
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
		/// Copies the authorized XML of a TRANSMITIDO or CANCELADO record to a folder the user
		/// picks.
		/// </summary>
		private void salvarXmlButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			if ("TRANSMITIDO_CANCELADO".Contains(itemAtual.situ_mdfe) == false)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", só é possível exibir o XML de MDF-e TRANSMITIDO ou CANCELADO.",
					CorFundo.Vermelha);
				salvarXmlButton.Focus();
				return;
			}
			if (string.IsNullOrEmpty(Login.PastaArquivosComunsValrazo))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Pasta p/ Gravação de Arquivos Comuns Valrazo ainda não foi definida !",
					CorFundo.Vermelha);
				return;
			}
			// Source path: shared folder\MDFe\<CNPJ, or the state registration's
			// digits>\Enviado\Autorizados\<yyyyMM of receipt>\<key>-procMDFe.xml. With no receipt
			// date the month segment is empty, and Path.Combine skips it.
			var path = Path.Combine(Login.PastaArquivosComunsValrazo, "MDFe");
			var pastaAno = itemAtual.protMDFe_infProt_dhRecbto.HasValue ? itemAtual.protMDFe_infProt_dhRecbto.Value.ToString("yyyyMM") : "";
			var file = Path.Combine(path,
			                        string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj)
				                        ? TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual)
				                        : Login.EmpresaRegistrada.nume_cnpj, "Enviado", "Autorizados", pastaAno,
			                        itemAtual.protMDFe_infProt_chMDFe + "-procMDFe.xml");
			if (!File.Exists(file))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Arquivo XML \n" + file + "\ndeste MDF-e não foi encontrado.",
					CorFundo.Vermelha);
				salvarXmlButton.Focus();
				return;
			}
			var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog { ShowNewFolderButton = true, 
				Description = "Selecione o Local para Salvar o Arquivo " + itemAtual.protMDFe_infProt_chMDFe + "-procMDFe.xml" };
			var result = folderBrowserDialog.ShowDialog();
			if (result != System.Windows.Forms.DialogResult.OK) return;
			var fileSave = Path.Combine(folderBrowserDialog.SelectedPath, itemAtual.protMDFe_infProt_chMDFe + "-procMDFe.xml");
			if (MensagemAlerta.Pergunta("Deseja realmente salvar o arquivo " + fileSave + " ?", CorFundo.Azul) ==
				BotaoSelecao.Segundo) return;
			// The copy overwrites an existing file. Success is judged only by whether the target
			// file exists afterwards.
			GerenciadorArquivos.CopiarArquivo(file, fileSave, true);
			if (!File.Exists(fileSave))
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", aconteceu algo errado ao salvar o Arquivo " + fileSave, CorFundo.Vermelha);
			else
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Arquivo " + fileSave + " foi salvo com sucesso.", CorFundo.Verde);
		}

		/// <summary>
		/// When a state combo loses focus, its municipality list is reloaded for that state and the
		/// previously selected value is set again.
		/// </summary>
		private void UfComboBox_OnLostFocus(object sender, RoutedEventArgs e)
		{
			if (sender == ufCargaComboBox)
			{
				if (municipioCargaComboBox != null && ufCargaComboBox.SelectedValue != null)
				{
					var siglaUf = ufCargaComboBox.Text;
					var municipioSelecionado = municipioCargaComboBox.SelectedValue;
					municipioCargaComboBox.ItemsSource = new MunicipiosItem(siglaUf).ListaItens;
					municipioCargaComboBox.SelectedValue = municipioSelecionado;
				}
			}
			else if (sender == ufDescargaComboBox)
			{
				if (municipioDescargaComboBox != null && ufDescargaComboBox.SelectedValue != null)
				{
					var siglaUf = ufDescargaComboBox.Text;
					var municipioSelecionado = municipioDescargaComboBox.SelectedValue;
					municipioDescargaComboBox.ItemsSource = new MunicipiosItem(siglaUf).ListaItens;
					municipioDescargaComboBox.SelectedValue = municipioSelecionado;
				}
			}
		}

		private void MunicipioCargaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
		{
			var uf = ufCargaComboBox.Text;
			// Searches only when the typed state is one of the known state items. The popup writes
			// its choice into the municipality combo, which is then reloaded for the state with
			// that choice reselected.
			if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf))
				return;

			var listaMunicipios = new ListaMunicipios(uf)
									  {
										  ListaBaseTela =
											  {
												  AbertaComoPopup = true,
												  ComboBoxRetornoPesquisa = municipioCargaComboBox,
												  TipoComboBoxItem = typeof (MunicipiosItem)
											  }
									  };
			new Popup(listaMunicipios, Window.GetWindow(this)).ShowDialog();
			var municipioSelecionado = municipioCargaComboBox.SelectedValue;
			municipioCargaComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
			municipioCargaComboBox.SelectedValue = municipioSelecionado;
		}

		private void MunicipioDescargaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
		{
			var uf = ufDescargaComboBox.Text;
			if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf))
				return;

			var listaMunicipios = new ListaMunicipios(uf)
			{
				ListaBaseTela =
											  {
												  AbertaComoPopup = true,
												  ComboBoxRetornoPesquisa = municipioDescargaComboBox,
												  TipoComboBoxItem = typeof (MunicipiosItem)
											  }
			};
			new Popup(listaMunicipios, Window.GetWindow(this)).ShowDialog();
			var municipioSelecionado = municipioDescargaComboBox.SelectedValue;
			municipioDescargaComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
			municipioDescargaComboBox.SelectedValue = municipioSelecionado;
		}

		/// <summary>
		/// Adds a route state. It applies the same edit checks as ValidaFormulario and needs at
		/// least one loading municipality. Unknown or repeated states are ignored. The state is
		/// only added to the collection; it is written by the next save.
		/// </summary>
		private void incluirUfPercursoButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			if (!TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility.Equals(Visibility.Visible))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O MDF-e não está em modo de alteração ou não pode ser alterada.",
					CorFundo.Amarela);
				return;
			}
			if ("TRANSMITIDO_DENEGADO_CANCELADO".Contains(itemAtual.situ_mdfe))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse MDF-e já foi " + itemAtual.situ_mdfe + ".",
					CorFundo.Amarela);
				return;
			}
			if (ufPercursoComboBox.SelectedValue == null || itemAtual.fiscal_mdfe_municipio_carga.Count == 0)
				return;

			var uf = ufPercursoComboBox.Text;
			if (new UfItem().ListaItens.All(p => p.texto != uf) || itemAtual.fiscal_mdfe_uf_percurso.Any(p=>p.abre_uf_percurso == uf))
				return;
			itemAtual.fiscal_mdfe_uf_percurso.Add(new fiscal_mdfe_uf_percurso() { abre_uf_percurso = uf });
			if (nfeReferenciadaStackPanel.IsEnabled)
				numeroNfeReferenciadaTextBox.Focus();
			else
				cteReferenciadoTextBox.Focus();
		}

		/// <summary>
		/// Child edits are allowed only while the parent's save button is visible (edit mode) and
		/// the record is not TRANSMITIDO, DENEGADO or CANCELADO.
		/// </summary>
		private bool ValidaFormulario()
		{
			if (!TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility.Equals(Visibility.Visible))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O MDF-e não está em modo de alteração ou não pode ser alterado.",
					CorFundo.Amarela);
				return false;
			}
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			if ("TRANSMITIDO_DENEGADO_CANCELADO".Contains(itemAtual.situ_mdfe))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse MDF-e já foi " + itemAtual.situ_mdfe + ".",
					CorFundo.Amarela);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes the selected route state and saves at once; no selection means no action.
		/// </summary>
		private void excluirUfPercursoButton_OnClick(object sender, RoutedEventArgs e)
		{
			if(!ValidaFormulario())
				return;

			var item = ufPercursoMDFeDataGrid.SelectedItem as fiscal_mdfe_uf_percurso;
			if (item == null)
				return;
			Contexto.fiscal_mdfe_uf_percurso.DeleteObject(item);
			Contexto.SaveChanges();
			KeyboardSimulator.KeyPress(Keys.Tab);
		}

		/// <summary>
		/// When a reference key field loses focus, the unloading municipality combo for that
		/// document is filled from the record's unloading list. If the key is empty and focus went
		/// to a combo's editable text box, F6 is simulated instead.
		/// </summary>
		private void documentoReferenciadoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			var textBoxSelecionado = e.NewFocus as System.Windows.Controls.TextBox;

			short codigoMunicipio = 0;
			if (sender == chaveNfeReferenciadaTextBox)
			{
				if (string.IsNullOrEmpty(chaveNfeReferenciadaTextBox.Text))
				{
					if (textBoxSelecionado != null && textBoxSelecionado.Name == "PART_EditableTextBox")
						KeyboardSimulator.KeyPress(Keys.F6);
					return;
				}
				// Only outgoing ("S") NF-e are looked up here. The recipient's municipality
				// becomes the one to preselect. A missing municipality or an existing identical
				// reference ends without rebuilding the combo.
				var nfe = Contexto.fiscal_nfe.FirstOrDefault(p =>
					 p.protNFe_infProt_chNFe == chaveNfeReferenciadaTextBox.Text &&
					 p.tipo_nfe_entrada_saida == "S" &&
					 (p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
				if (nfe != null)
				{
					codigoMunicipio = 0;
					if (nfe.geral_relacionamento_destinatario != null)
						codigoMunicipio = nfe.geral_relacionamento_destinatario.codi_municipio ?? 0;
					if (codigoMunicipio == 0 || itemAtual.fiscal_mdfe_nfe.Any(p => 
						p.codi_municipio == codigoMunicipio &&
						p.chav_nfe == chaveNfeReferenciadaTextBox.Text))
						return;
					if (itemAtual.fiscal_mdfe_municipio_descarga.All(p => p.codi_municipio != codigoMunicipio))
					{
						if (MensagemAlerta.Pergunta(
							Login.UsuarioRegistrado.nome_usuario + ", o Município Destinatário do MDF-e não está na Lista de Descarregamento. Deseja informar esso MDF-e assim mesmo ? ") == BotaoSelecao.Segundo)
						{
							municipioDescargaNfeComboBox.Focus();
							return;
						}
					}
				}
			}
			// Abroad entries (-1) are listed as "EXTERIOR". The preselected index stays 0 (first
			// entry) unless an entry matches the NF-e recipient's municipality.
			var listaMunicipios = new List<ItemCaixaCombinacao>();
			var indiceMunicipio = 0;
			foreach (var itemMunicipio in itemAtual.fiscal_mdfe_municipio_descarga)
			{
				if (itemMunicipio.codi_municipio == -1)
					listaMunicipios.Add(new ItemCaixaCombinacao(null, -1, "EXTERIOR"));
				else
					listaMunicipios.Add(new ItemCaixaCombinacao(null, itemMunicipio.sistema_municipio.codi_municipio,
																itemMunicipio.sistema_municipio.nome_municipio.ToUpper() +
																" / " + itemMunicipio.sistema_municipio.esta_municipio));
				if (codigoMunicipio == itemMunicipio.codi_municipio)
					indiceMunicipio = listaMunicipios.Count - 1;
			}

			if (sender == chaveNfeReferenciadaTextBox)
			{
				municipioDescargaNfeComboBox.ItemsSource = listaMunicipios;
				municipioDescargaNfeComboBox.SelectedIndex = indiceMunicipio;
			}
			else if (sender == cteReferenciadoTextBox)
			{
				// The CT-e combo is filled only when a key was typed, and nothing is preselected
				// in it.
				if (string.IsNullOrEmpty(cteReferenciadoTextBox.Text))
				{
					if (textBoxSelecionado != null && textBoxSelecionado.Name == "PART_EditableTextBox")
						KeyboardSimulator.KeyPress(Keys.F6);
				}
				else
					municipioDescargaCteComboBox.ItemsSource = listaMunicipios;

			}
		}

		/// <summary>
		/// After confirmation, runs the closing action through the transmission dialog; exceptions
		/// it throws are dropped. The closing panel is shown only if the record's status became
		/// ENCERRADO.
		/// </summary>
		private void encerramentoMdfeButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você quer realmente ENCERRAR o MDF-e nº " + itemAtual.ide_nMDF + " ?") == BotaoSelecao.Segundo)
				return;
			var selecaoTransmissao = new SelecaoTransmissaoMDFe(itemAtual, Contexto, AcaoMDFe.ENCERRAR, "", 0, 0, "", false) { Owner = Window.GetWindow(this) };
			try
			{
				selecaoTransmissao.ShowDialog();
			}
			catch (Exception)
			{
			}
			if (itemAtual.situ_mdfe == "ENCERRADO")
				encerramentoStackPanel.Visibility = Visibility.Visible;
		}

		private void numeroNfeReferenciadaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// A typed NF-e number (0 or non-numeric is ignored) fills the key field from the
			// company's first model-55 NF-e with that number, incoming or outgoing.
			var numeroNf = 0;
			int.TryParse(numeroNfeReferenciadaTextBox.Text, out numeroNf);
			if(numeroNf == 0)
				return;

			var nfe = Contexto.fiscal_nfe.FirstOrDefault(p =>
				 p.ide_nNF == numeroNf &&
				 p.ide_mod == "55" &&
				 (p.tipo_nfe_entrada_saida == "S" || p.tipo_nfe_entrada_saida == "E") &&
				 (p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
			if(nfe != null)
			{
				chaveNfeReferenciadaTextBox.Text = nfe.protNFe_infProt_chNFe;
			}
		}

		private void tipoEmitenteMDFeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Guards against calls made while XAML is still loading, when the panels or selection
			// may not exist yet. Type "1" enables only CT-e, "2" only NF-e; any other value
			// disables both.
			if(cteReferenciadoStackPanel == null || tipoEmitenteMDFeComboBox.SelectedValue == null)
				return;
			var tipoEmitente = tipoEmitenteMDFeComboBox.SelectedValue.ToString();
			cteReferenciadoStackPanel.IsEnabled = tipoEmitente == "1";
			nfeReferenciadaStackPanel.IsEnabled = tipoEmitente == "2";
			placaVeiculoTextBox_OnTextChanged(null, null);
		}

		private void municipioComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			var textBoxSelecionado = e.NewFocus as System.Windows.Controls.TextBox;
			// Runs only when focus moves to a combo's editable text box. It then looks up CEPs for
			// the typed state and city through PesquisaWeb.CEP and selects the first one returned.
			if (textBoxSelecionado == null || textBoxSelecionado.Name != "PART_EditableTextBox")
				return;
			if (sender == municipioCargaComboBox)
			{
				var retornoPesquisa = PesquisaWeb.CEP(ufCargaComboBox.Text, municipioCargaComboBox.Text);
				if (retornoPesquisa == null || retornoPesquisa.ListaCep.Count == 0)
					return;
				cepCargaComboBox.ItemsSource = retornoPesquisa.ListaCep;
				cepCargaComboBox.SelectedIndex = 0;
			}
			else if (sender == municipioDescargaComboBox)
			{
				var retornoPesquisa = PesquisaWeb.CEP(ufDescargaComboBox.Text, municipioDescargaComboBox.Text);
				if (retornoPesquisa == null || retornoPesquisa.ListaCep.Count == 0)
					return;
				cepDescargaComboBox.ItemsSource = retornoPesquisa.ListaCep;
				cepDescargaComboBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Emails the authorized XML and a freshly generated DAMDFE PDF. It requires SMTP server,
		/// login and password on the registered company.
		/// </summary>
		private void mailButton_OnClick(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrEmpty(Login.EmpresaRegistrada.mail_smtp_server) ||
				string.IsNullOrEmpty(Login.EmpresaRegistrada.mail_login_usuario) ||
				string.IsNullOrEmpty(Login.EmpresaRegistrada.mail_senha_usuario))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Servidor de e-mails (SMTP) NÃO ESTÁ CONFIGURADO corretamente.",
					CorFundo.Vermelha);
				return;
			}

			// The folder is named by CNPJ, or by the raw state registration when there is no CNPJ.
			// Without either, nothing is sent.
			var path = Path.Combine(Login.PastaArquivosComunsValrazo, "MDFe");
			var pastaCnpj = "";
			if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj))
				pastaCnpj = Login.EmpresaRegistrada.nume_cnpj;
			else if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual))
				pastaCnpj = Login.EmpresaRegistrada.nume_inscricao_estadual;
			else
			{
				MensagemAlerta.Exibe(
					Login.UsuarioRegistrado.nome_usuario +
					", falta informar o CNPJ ou Inscrição Estadual no Cadastro da Empresa.", CorFundo.Vermelha);
				return;
			}
			var mdfeAtual = View.CurrentItem as fiscal_mdfe;
			var pastaAno = mdfeAtual.protMDFe_infProt_dhRecbto.HasValue ? mdfeAtual.protMDFe_infProt_dhRecbto.Value.ToString("yyyyMM") : "";
			// Tries the "-PROCMDFe.xml" name first and falls back to "-MDFe.xml" in the same
			// folder.
			var fileXml = Path.Combine(path, pastaCnpj, "Enviado", "Autorizados", pastaAno, mdfeAtual.protMDFe_infProt_chMDFe + "-PROCMDFe.xml");
			if (!File.Exists(fileXml))
			{
				fileXml = Path.Combine(path, pastaCnpj, "Enviado", "Autorizados", pastaAno, mdfeAtual.protMDFe_infProt_chMDFe + "-MDFe.xml");
			}
			if (!File.Exists(fileXml))
				{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Arquivo XML \n" + fileXml + "\ndesse MDF-e não foi encontrado.",
									 CorFundo.Vermelha);
					mailButton.Focus();
					return;
				}
			var emailDestinatario = "";
			var frmSelEmail = new SelecaoEmailDestinatario(emailDestinatario) { Owner = Window.GetWindow(this) };
			frmSelEmail.ShowDialog();
			emailDestinatario = frmSelEmail.EmailDestinatario;
			if (string.IsNullOrEmpty(emailDestinatario))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário informar o e-mail do Destinatário.", CorFundo.Amarela);
				mailButton.Focus();
				return;
			}
			// Recipients are separated by ';'. A semicolon is appended when none is present, and
			// every piece after the split is trimmed and validated before sending.
			if (!emailDestinatario.Contains(";"))
				emailDestinatario += ";";
			var listaDestinatarios = emailDestinatario.Split(';');
			foreach (var destinatario in listaDestinatarios)
			{
				if (!Preenchimento.ValidaEmail(destinatario.Trim()))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o e-mail informado\n" + destinatario + "\nNÃO É VÁLIDO.",
										 CorFundo.Default);
					mailButton.Focus();
					return;
				}
			}
			var titulo = "";
			var textoMensagem = "";

			MensagemStatus.ExibeStatus("Enviando e-mail", CorFundo.Amarela);
			// The PDF is written to the folder named by the TMP environment variable. Sending
			// stops if the file was not created.
			var pdf = Path.Combine(Environment.GetEnvironmentVariable("TMP"), mdfeAtual.protMDFe_infProt_chMDFe + ".PDF");
			new Relatorios.GeradorDamdfe(mdfeAtual, Contexto).GravaDamdfePdf(pdf);
			if (!File.Exists(pdf))
			{
				MensagemAlerta.Exibe("Não foi possível gravar o arquivo \n" + pdf, CorFundo.Amarela);
				return;
			}
			titulo = "Arquivo XML e DAMDFE do MDF-e nº " + mdfeAtual.ide_nMDF + " - " + mdfeAtual.ide_emit_xNome;
			// Body text lists the emitter, its formatted CNPJ or CPF, the manifest number, the
			// access key and the emission date.
			textoMensagem =
"Este e-mail é o comprovante da emissão de seu Manifesto Eletrônico de Documento Fiscal (MDF-e)." +
				"\nFoi enviado automaticamente pelo Sistema " + Login.NomeSistema + " Titanium " + Login.VersaoSistema.Split('d')[0] + 
				" - Valrazo Sistemas - www.valrazo.example - (00)0000-0000" +
				"\n\n" +
				"Dados da Manifesto de Documento Fiscal Eletrônico" +
				"\n\n" +
				"Emitente: " + mdfeAtual.ide_emit_xNome +
				"\nCNPJ/CPF " + (string.IsNullOrEmpty(mdfeAtual.ide_emit_CNPJ) ? TrataString.FormataCpf(mdfeAtual.ide_emit_CPF, false) : TrataString.FormataCnpj(mdfeAtual.ide_emit_CNPJ, false)) +
				"\nNúmero do Manifesto de Documento Fiscal : " + mdfeAtual.ide_nMDF + 
				"\nChave de acesso: " + mdfeAtual.protMDFe_infProt_chMDFe +
				"\nData de Emissão: " + mdfeAtual.ide_dEmi.Value.ToShortDateString() +
				"\n\nO que é o MDF-e?" +
				"\nManifesto Eletrônico de Documentos Fiscais (MDF-e) é o documento emitido e armazenado eletronicamente, de existência apenas digital, para vincular os documentos fiscais transportados na unidade de carga utilizada, " +
				"cuja validade jurídica é garantida pela assinatura digital do emitente e autorização de uso pelo Ambiente Autorizador." + 
				"\nPara mais informações acesse https://dfe-portal.svrs.rs.gov.br/Mdfe";

			var enviaComo = new List<string> { fileXml, pdf };
			GerenciadorEmail.EnviarEmail(titulo, textoMensagem, enviaComo, listaDestinatarios);
		}

		private void FretePagamentoButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			var selecaoFrete = new SelecaoFrete(Contexto, itemAtual);
			// Shares the pattern of the other data dialogs: on success a NOVO record becomes EM
			// DIGITAÇÃO, its number is reserved, and the parent saves at once.
			selecaoFrete.SelecaoSucesso += (o, args) =>
				{
					if (itemAtual.situ_mdfe == "NOVO")
					{
						itemAtual.situ_mdfe = "EM DIGITAÇÃO";
						AtualizaProximoNumero(itemAtual);
					}
					TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
				};
			selecaoFrete.Owner = Window.GetWindow(this);
			selecaoFrete.ShowDialog();
			TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();
		}

		private void CiotSeguroButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			var selecaoCiotSeguro = new SelecaoCiotSeguro(Contexto, itemAtual);
			selecaoCiotSeguro.SelecaoSucesso += (o, args) =>
				{
					if (itemAtual.situ_mdfe == "NOVO")
					{
						itemAtual.situ_mdfe = "EM DIGITAÇÃO";
						AtualizaProximoNumero(itemAtual);
					}
					TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
				};
			selecaoCiotSeguro.Owner = Window.GetWindow(this);
			selecaoCiotSeguro.ShowDialog();
			TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();
		}

		/// <summary>
		/// Shows the carrier name for the record's carrier code. The guards cover calls made during
		/// loading, and a missing carrier leaves the text as it was.
		/// </summary>
		private void placaVeiculoTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
		{
			if (View == null || View.CurrentItem == null || nomeTransportadorTextBox == null)
				return;
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_transportador))
			{
				var transportador = Contexto.geral_transportador.FirstOrDefault(p => p.codi_transportador == itemAtual.codi_transportador);
				if (transportador != null)
					nomeTransportadorTextBox.Text = transportador.nome_transportador;
			}
		}

		private void DadosProdutoPredominanteButton_OnClick(object sender, RoutedEventArgs e)
		{
			var itemAtual = View.CurrentItem as fiscal_mdfe;
			var selecaoProdutoPredominante = new SelecaoProdutoPredominante(Contexto, itemAtual) { Owner = Window.GetWindow(this) };
			// Same success pattern as the other data dialogs. Unlike them, focus is not moved to
			// the save button afterwards.
			selecaoProdutoPredominante.SelecaoSucesso += (o, args) =>
				{
					if (itemAtual.situ_mdfe == "NOVO")
					{
						itemAtual.situ_mdfe = "EM DIGITAÇÃO";
						AtualizaProximoNumero(itemAtual);
					}
					TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);  
				};
			selecaoProdutoPredominante.ShowDialog();
		}
	}
}
