/*
 * Lets the user pick a tora extraction report, set a period and filters, and print it. The
 * constructor registers the reports, adding the environmental one only when a company parameter
 * allows it. It then calls limpaFiltrosButton_Click to load each filter combo with the codes
 * actually used by extraction entries plus an all entry, and restores the stored values from
 * SelecaoFiltroExtracaoToras. gerarRelatorioButton_Click validates the form and queries the
 * filtered entries. It maps each entry to an ItemExtracaoToras, binds that list and a filter title
 * to the chosen report, and opens a Report on it.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.ExtracaoToras.Relatorios
{
	public partial class RelatorioWindow
	{
		/// <summary>
		/// Report choices shown in selecaoRelatorioListBox; the report class of the chosen entry
		/// decides which measurement fields gerarRelatorioButton_Click copies.
		/// </summary>
		public List<RelatorioBase> Relatorios { get; set; }

		public RelatorioWindow()
		{
			InitializeComponent();

			Relatorios = new List<RelatorioBase>();
			Relatorios.Add(new RelatorioBase("Extração de Toras", "Lista os Lançamentos de Extração de Toras", new ExtracaoToras(), false));
			
			// The environmental report is added only when this company parameter is exactly "S";
			// any other value leaves a single report in the list.
			if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN) == "S")
				Relatorios.Add(new RelatorioBase("Extração de Toras - Controle Ambiental", "Lista os Lançamentos de Extração de Toras Cubicado pelo equação de SMALIAN.", new ExtracaoTorasAmbiental(), false));
			
			// The combos get their ItemsSource here first, so the SelectedValue assignments below
			// have items to match; dates and filter codes come from the static
			// SelecaoFiltroExtracaoToras values.
			limpaFiltrosButton_Click(null, null);

			//preenchendo os filtros conforme o último relatório gerado

				dataInicialTextBox.Text = SelecaoFiltroExtracaoToras.DataInicialAtual.ToShortDateString();
				dataFinalTextBox.Text = SelecaoFiltroExtracaoToras.DataFinalAtual.ToShortDateString();
				especieMadeiraComboBox.SelectedValue = SelecaoFiltroExtracaoToras.EspecieAtual;
				matoExtracaoComboBox.SelectedValue = SelecaoFiltroExtracaoToras.MatoExtracaoAtual;
				cortadorExtracaoComboBox.SelectedValue = SelecaoFiltroExtracaoToras.CortadorAtual;
				loteExtracaoComboBox.SelectedValue = SelecaoFiltroExtracaoToras.LoteExtracaoAtual;
				statusToraComboBox.SelectedValue = SelecaoFiltroExtracaoToras.StatusToraAtual;
			

			selecaoRelatorioListBox.ItemsSource = Relatorios;
			selecaoRelatorioListBox.SelectedIndex = 0;


		}

		/// <summary>
		/// Only index 0 is handled: it shows the period panel and resets both dates to the stored
		/// values; picking the environmental report at index 1 leaves the fields as they are.
		/// </summary>
		private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			switch (selecaoRelatorioListBox.SelectedIndex)
			{
				case 0:
				{
					periodoStackPanel.Visibility = Visibility.Visible;
					dataInicialTextBox.Text = SelecaoFiltroExtracaoToras.DataInicialAtual.ToShortDateString();
					dataFinalTextBox.Text = SelecaoFiltroExtracaoToras.DataFinalAtual.ToShortDateString();


				} break;

			}
		}

		/// <summary>
		/// Checks run in a fixed order; the first failure shows an alert, focuses that control and
		/// returns before any query or loading image. F9 also calls this with null arguments, which
		/// are never read.
		/// </summary>
		public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
		{
			RelatorioBase relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
			
			// A null ClasseRelatorio would break the SetDataSource call below, so it is rejected
			// together with no selection.
			if (relatorioSelecionado == null || relatorioSelecionado.ClasseRelatorio == null)
			{
				MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.", CorFundo.Vermelha);

				selecaoRelatorioListBox.Focus();
				
				return;
			}

			relatorioSelecionado.Parametros.Clear();

			// An index below 0 means nothing is selected; the all entry sits at index 0 and
			// passes.
			if (cortadorExtracaoComboBox.SelectedIndex < 0)
			{
				MensagemAlerta.Exibe("Opa ! Cortador recusado ! ", CorFundo.Vermelha);
				cortadorExtracaoComboBox.Focus();
				return;
			}

			if (matoExtracaoComboBox.SelectedIndex < 0)
			{
				MensagemAlerta.Exibe("Opa! Mato recusado !", CorFundo.Vermelha);
				matoExtracaoComboBox.Focus();
				return;
			}

			if (loteExtracaoComboBox.SelectedIndex < 0)
			{
				MensagemAlerta.Exibe("Opa! Lote recusado ! ", CorFundo.Vermelha);
				loteExtracaoComboBox.Focus();
				return;
			}

			if (especieMadeiraComboBox.SelectedIndex < 0)
			{
				MensagemAlerta.Exibe("Opa! Espécie recusada ! ", CorFundo.Vermelha);
				especieMadeiraComboBox.Focus();
				return;
			}

			if (statusToraComboBox.SelectedIndex < 0)
			{
				MensagemAlerta.Exibe("Opa! Status da Tora recusado !", CorFundo.Vermelha);
				statusToraComboBox.Focus();
				return;
			}

			DateTime dataInicial;
			DateTime dataFinal;

			// Both dates are parsed with the current culture, the same one ToShortDateString used
			// to fill them.
			if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
			{
				MensagemAlerta.Exibe("Período inválido", CorFundo.Vermelha);
				dataInicialTextBox.Focus();
				return;
			}
			if (dataInicial > dataFinal)
			{
				MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final", CorFundo.Vermelha);
				dataInicialTextBox.Focus();
				return;
			}

			carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

			//Filtros
			int matoExtracaoSelecionado = Convert.ToInt32(matoExtracaoComboBox.SelectedValue.ToString());
			// Each numeric filter uses 0 to mean no filter, and the status filter uses "T" for all
			// statuses.
			int cortadorSelecionado = Convert.ToInt32(cortadorExtracaoComboBox.SelectedValue.ToString());
			int loteSelecionado = Convert.ToInt32(loteExtracaoComboBox.SelectedValue.ToString());
			int especieSelecionada = Convert.ToInt32(especieMadeiraComboBox.SelectedValue.ToString());
			string statusSelecionado = statusToraComboBox.SelectedValue.ToString();

			List<ItemExtracaoToras> listaExtracaoTora = new List<ItemExtracaoToras>();

			using (DalvatecEntidades contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec))
			{
				// Each filter term reads "selected is 0 or matches", so an all entry drops that
				// condition inside the SQL. Entries without a cadastro record are excluded, and so
				// are entries with a null cut date, because the range comparison fails for them.
				List<dalvatec_extracao_tora> listaSeleciona = contexto.dalvatec_extracao_tora
																	.Where(p => p.data_corte_tora >= dataInicial && p.data_corte_tora <= dataFinal &&
																				p.dalvatec_cadastro_tora != null &&
																				(matoExtracaoSelecionado == 0 || matoExtracaoSelecionado == p.dalvatec_cadastro_tora.codi_mato_extracao) &&
																				(cortadorSelecionado == 0 || cortadorSelecionado == p.dalvatec_cadastro_tora.codi_cortador_tora) &&
																				(loteSelecionado == 0 || loteSelecionado == p.dalvatec_cadastro_tora.codi_lote_extracao) &&
																				(especieSelecionada == 0 || especieSelecionada == p.dalvatec_cadastro_tora.codi_especie_madeira) &&
																				(statusSelecionado == "T" || statusSelecionado == p.dalvatec_cadastro_tora.stat_tora))
																	.AsNoTracking().ToList();
				foreach (dalvatec_extracao_tora item in listaSeleciona)
				{
					ItemExtracaoToras novoItemRelatorio = new ItemExtracaoToras();

					novoItemRelatorio.codigoLancamento = item.codi_extracao_tora;
					// The date range in the query already excluded null cut dates, so Value does
					// not throw here.
					novoItemRelatorio.dataLancamento = item.data_corte_tora.Value;

					if (item.dalvatec_cadastro_tora != null)
					{
						//Pega os nomes pelos objetos do banco pois os mesmos 
						// foram dessincronizadas do back-up
						novoItemRelatorio.nomeMatoExtracao = item.dalvatec_cadastro_tora.dalvatec_mato_extracao.nome_mato_extracao;
						novoItemRelatorio.nomeLoteExtracao = item.dalvatec_cadastro_tora.dalvatec_lote_extracao.nome_lote_extracao;
						novoItemRelatorio.nomeCortadorExtracao = item.dalvatec_cadastro_tora.dalvatec_cortador_tora.nome_cortador_tora;
						novoItemRelatorio.nomeEspecieTora = item.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;
						if (item.dalvatec_cadastro_tora.stat_tora == "B")
							novoItemRelatorio.statusTora = "BAIXADA";
						if (item.dalvatec_cadastro_tora.stat_tora == "N")
							novoItemRelatorio.statusTora = " em TRÂNSITO";
						if (item.dalvatec_cadastro_tora.stat_tora == "M")
							novoItemRelatorio.statusTora = "no MATO";
						if (item.dalvatec_cadastro_tora.stat_tora == "P")
							novoItemRelatorio.statusTora = "no PÁTIO";
						// A null tree number becomes an empty string and a null tora number
						// becomes 0, so the report gets no nulls for these.
						novoItemRelatorio.numeroArvore = item.dalvatec_cadastro_tora.nume_arvore ?? "";
						novoItemRelatorio.numeroTora = item.dalvatec_cadastro_tora.nume_tora.GetValueOrDefault();
						// The report class picks the measurement set: the plain report gets the
						// standard dimensions, radius and both volumes, the environmental one gets
						// the _amb and base dimensions and its own volume; fields of the other set
						// stay 0.
						if (relatorioSelecionado.ClasseRelatorio is ExtracaoToras)
						{
							novoItemRelatorio.alturaTora = item.dalvatec_cadastro_tora.altu_tora_metro.GetValueOrDefault();
							novoItemRelatorio.larguraTora = item.dalvatec_cadastro_tora.larg_tora_metro.GetValueOrDefault();
							novoItemRelatorio.comprimentoTora = item.dalvatec_cadastro_tora.comp_tora_metro.GetValueOrDefault();
							novoItemRelatorio.raioTora = item.dalvatec_cadastro_tora.raio_tora_metro.GetValueOrDefault();
							novoItemRelatorio.mCubicoAritmetico = item.dalvatec_cadastro_tora.metr_cubico_aritmetico;
							novoItemRelatorio.mCubicoGeometrico = item.dalvatec_cadastro_tora.metr_cubico_geometrico;
						}
						else if (relatorioSelecionado.ClasseRelatorio is ExtracaoTorasAmbiental)
						{
							novoItemRelatorio.alturaTora = item.dalvatec_cadastro_tora.altu_tora_metro_amb.GetValueOrDefault();
							novoItemRelatorio.larguraTora = item.dalvatec_cadastro_tora.larg_tora_metro_amb.GetValueOrDefault();
							novoItemRelatorio.alturaBaseTora = item.dalvatec_cadastro_tora.altu_base_tora_metro.GetValueOrDefault();
							novoItemRelatorio.larguraBaseTora = item.dalvatec_cadastro_tora.larg_base_tora_metro.GetValueOrDefault();
							novoItemRelatorio.comprimentoTora = item.dalvatec_cadastro_tora.comp_tora_metro_amb.GetValueOrDefault();											
							novoItemRelatorio.mCubicoGeometricoAmb = item.dalvatec_cadastro_tora.metr_cubico_geometrico_amb;
						}							
					}

					listaExtracaoTora.Add(novoItemRelatorio);
				}
			}

			//Inserindo Dados de todos Lançamentos de extração de toras
			if (!listaExtracaoTora.Any())
			{
				// The loading image was made visible before the query, so it is hidden again
				// before returning.
				carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
				MensagemAlerta.Exibe("Sem Lançamentos para imprimir.", CorFundo.Vermelha);
				return;
			}

			// The mapped list becomes the data of the report's first table.
			relatorioSelecionado.ClasseRelatorio.Database.Tables[0].SetDataSource(listaExtracaoTora);
			relatorioSelecionado.FonteDeDadosLocal = true;

			relatorioSelecionado.Parametros.Clear();

			//imprimindo os filtros usados na página de impressão
			string tituloParametro = "Período:" + dataInicial.ToShortDateString();
			tituloParametro += (dataInicial == dataFinal) ? "" : " a " + dataFinal.ToShortDateString();
			tituloParametro += "Mato:" + matoExtracaoComboBox.Text;
			if (especieMadeiraComboBox.SelectedIndex > 0)
				tituloParametro += " - Espécie:" + especieMadeiraComboBox.Text;
			if (loteExtracaoComboBox.SelectedIndex > 0 || cortadorExtracaoComboBox.SelectedIndex > 0)
				tituloParametro += "\n";
			if (loteExtracaoComboBox.SelectedIndex > 0)
				tituloParametro += "Lote:" + loteExtracaoComboBox.Text;
			if (cortadorExtracaoComboBox.SelectedIndex > 0)
				tituloParametro += " Cortador:" + cortadorExtracaoComboBox.Text;
			if (statusToraComboBox.SelectedIndex > 0)
				tituloParametro += " Status das Toras:" + statusToraComboBox.Text;

			// Set after the earlier Clear, so this title is the only parameter passed.
			relatorioSelecionado.DefineParametro("tituloFiltroRelatorio", tituloParametro);

			// The Report instance is not stored; everything it needs travels in
			// relatorioSelecionado.
			new Report(relatorioSelecionado);

			carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;


		}

		/// <summary>
		/// Escape hides the window instead of closing it, and F9 runs the same path as the generate
		/// button; both mark the key handled so the focused control does not also receive it.
		/// </summary>
		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.Key)
			{
					case Key.Escape:
						Hide();
						e.Handled = true;
						break;
					case Key.F9:
						gerarRelatorioButton_Click(null, null);
						e.Handled = true;
						break;
			}
		}

		private void sairButton_Click(object sender, RoutedEventArgs e)
		{
			Hide();
		}

		private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Enter is swallowed and replaced by a simulated Tab press, moving focus from the
			// report list to the next field.
			if (e.Key == Key.Return)
			{
				e.Handled = true;
				KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
			}
		}

		private void RelatorioWindow_Actvated(object sender, EventArgs e)
		{
			dataInicialTextBox.Focus();
		}

		/// <summary>
		/// Rebuilds every filter combo and is also called by the constructor. For lote, mato,
		/// cortador and espécie, lookups are limited to codes above 0, so the all entry's 0 cannot
		/// clash with a real code.
		/// </summary>
		private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
		{
			DalvatecEntidades contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

			//Iniciando a variável, para q a mesma possa ser usada nas consultas
			IQueryable<dalvatec_extracao_tora> listaDeTorasTotais = contexto.dalvatec_extracao_tora;
			
			#region Lotes

			//PEGA O LOTE DE EXTRAÇÃO PARA O FILTRO
			LoteExtracaoItem loteExtracaoItem = new LoteExtracaoItem(p => p.codi_lote_extracao > 0);

			List<ItemCaixaCombinacao> listaTodosLotesExtracao = loteExtracaoItem.ListaItens;

			List<ItemCaixaCombinacao> listaDosLotesExtracao = new List<ItemCaixaCombinacao>();

			//Checando se o Lote está em uso, em uso ele entra no Combo de Relatorio
			foreach (ItemCaixaCombinacao item in listaTodosLotesExtracao)
			{
				// Runs one Any() query per lookup item against the extraction table; items with no
				// extraction entry are left out of the combo.
				bool temNaLista = (from p in listaDeTorasTotais where p.dalvatec_cadastro_tora.codi_lote_extracao == item.chaveNumerica select p).Any();

				if (temNaLista)
					listaDosLotesExtracao.Add(item);
			}

			//Inserido TODOS antes para funcionar como a opção para pegar tudo
			listaDosLotesExtracao.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

			loteExtracaoComboBox.ItemsSource = listaDosLotesExtracao;

			#endregion
			
			#region Mato

			//PEGA O MATO DE EXTRAÇÃO PARA O FILTRO
			MatoExtracaoItem matoExtracaoItem = new MatoExtracaoItem(p => p.codi_mato_extracao > 0);

			List<ItemCaixaCombinacao> listaTodosMatosExtracao = matoExtracaoItem.ListaItens;

			List<ItemCaixaCombinacao> listaDosMatosExtracao = new List<ItemCaixaCombinacao>();

			//Checando se o MATO está em uso, em uso ele entra no Combo de Relatorio
			foreach (ItemCaixaCombinacao item in listaTodosMatosExtracao)
			{
				bool temNaLista = (from p in listaDeTorasTotais where p.dalvatec_cadastro_tora.codi_mato_extracao == item.chaveNumerica select p).Any();

				if (temNaLista)
					listaDosMatosExtracao.Add(item);
			}

			//Inserido TODOS antes para funcionar como a opção para pegar tudo
			listaDosMatosExtracao.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

			matoExtracaoComboBox.ItemsSource = listaDosMatosExtracao;

			#endregion

			#region Cortador

			//PEGA O CORTADOR DE EXTRAÇÃO PARA O FILTRO
			CortadorExtracaoItem cortadorExtracaoItem = new CortadorExtracaoItem(p => p.codi_cortador_tora > 0);

			List<ItemCaixaCombinacao> listaTodosCortadoresExtracao = cortadorExtracaoItem.ListaItens;

			List<ItemCaixaCombinacao> listaDosCortadoresExtracao = new List<ItemCaixaCombinacao>();

			//Checando se o cortador está em uso, em uso ele entra no Combo de Relatorio
			foreach (ItemCaixaCombinacao item in listaTodosCortadoresExtracao)
			{
				bool temNaLista = (from p in listaDeTorasTotais where p.dalvatec_cadastro_tora.codi_cortador_tora == item.chaveNumerica select p).Any();

				if (temNaLista)
					listaDosCortadoresExtracao.Add(item);
			}

			//Inserido TODOS antes para funcionar como a opção para pegar tudo
			listaDosCortadoresExtracao.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

			cortadorExtracaoComboBox.ItemsSource = listaDosCortadoresExtracao;

			#endregion

			#region Especie

			//PEGA A ESPECIE DE MADEIRA PARA O FILTRO
			EspecieMadeiraItem especieMadeiraItem = new EspecieMadeiraItem(p => p.codi_especie_madeira > 0);

			List<ItemCaixaCombinacao> listaTodasMadeiraExtracao = especieMadeiraItem.ListaItens;

			List<ItemCaixaCombinacao> listaDasMadeiraExtracao = new List<ItemCaixaCombinacao>();

			//Checando se a madeira está em uso
			foreach (ItemCaixaCombinacao item in listaTodasMadeiraExtracao)
			{
				bool temNaLista = (from p in listaDeTorasTotais where p.dalvatec_cadastro_tora.codi_especie_madeira == item.chaveNumerica select p).Any();

				if (temNaLista)
					listaDasMadeiraExtracao.Add(item);
			}

			listaDasMadeiraExtracao.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));

			especieMadeiraComboBox.ItemsSource = listaDasMadeiraExtracao;

			#endregion

			#region STATUS

			//PEGA O STATUS PARA O FILTRO
			StatusToraItem statusToraItem = new StatusToraItem();

			// Status items are not filtered by use; every StatusToraItem entry is kept.
			List<ItemCaixaCombinacao> listaStatusExtracao = statusToraItem.ListaItens;

			// The status all entry is built with "T", the code the generate query treats as all
			// statuses, whereas the other combos use 0.
			listaStatusExtracao.Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));

			statusToraComboBox.ItemsSource = listaStatusExtracao;

			#endregion
		}
	}
}
