/*
 * Sets up the invoice detail form when it loads, according to the list's invoice type ("S", "E" or
 * "T") and, for "S", the invoice model. It reads company parameters, switches labels, buttons and
 * panels, and fills the recipient, sender, in-person operation and CFOP combo boxes, putting
 * earlier selections back after their sources are replaced. For "E" and "T" it looks up an open
 * ("O") entry linked to the invoice to decide whether the entry button offers to generate or
 * cancel it. When a current item exists it then sets the discount controls, the correction letter
 * count, the cancellation and inutilization panels, entry button visibility, the CFOP refresh and
 * the total font size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Frota;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
	/// <summary>
	/// Interação lógica para GridDetalheNotaFiscal.xaml
	/// </summary>
	public partial class GridDetalheNotaFiscal : IDetalheGrid
	{
		private void GridDetalheNotaFiscal_OnLoaded(object sender, RoutedEventArgs e)
		{
			// Company parameters are "S"/other flags, so any value but "S" turns the feature off.
			UtilizaNumeroDePedidoCompraCliente = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NUMERO_DO_PEDIDO_DE_COMPRA_XPED_DO_CLIENTE_SN) == "S";
			UtilizaBuscaPorReferencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S";
			// Base price number 1 applies to every type except "T", which resets it to 0 further
			// down.
			NumeroPrecoBase = 1;

			int codigoRelacionamentoDestinatario;
			var itemAtual = View.CurrentItem as fiscal_nfe;
			// String containment test: "E" and "T" both map to the entry CFOP type "E", while "S"
			// gives "S".
			TipoCfopEntradaSaida = "ET".Contains(ListaNotasFiscais.TipoNotaFiscal) ? "E" : "S" ;

			guiaDeTransitoButton.Visibility = Visibility.Collapsed;

			// Only manually typed invoices ("T") keep the tax value fields editable; the others
			// show them read-only in dark blue.
			if (ListaNotasFiscais.TipoNotaFiscal != "T")
			{
				pisRecupTextBox.defineEditavel(false, Brushes.DarkBlue);
				cofinsRecupTextBox.defineEditavel(false, Brushes.DarkBlue);
				if (ListaNotasFiscais.TipoNotaFiscal == "S") bcIcmsStTextBox.defineEditavel(false, Brushes.DarkBlue);
				
				bcIcmsTextBox.defineEditavel(false, Brushes.DarkBlue);
				bcIcmsStTextBox.defineEditavel(false, Brushes.DarkBlue);
				icmsTextBox.defineEditavel(false, Brushes.DarkBlue);
				icmsStTextBox.defineEditavel(false, Brushes.DarkBlue);
				ipiTextBox.defineEditavel(false, Brushes.DarkBlue);

				modeloNfComboBox.IsEnabled = false;
				mailButton.Visibility = Visibility.Visible;
				manifestarConfirmacaoButton.Visibility = observacaoNfeEntradaStackPanel.Visibility = Visibility.Collapsed;
			}

			// Defaults shared by all types: the NF-e panel shows and the NFC-e extras hide until
			// the model-65 branch below switches them.
			tipoEmissaoStackPanel.Visibility = Visibility.Hidden;
			informacoesAdicionaisNfceStackPanel.Visibility = imprimirDanfceButton.Visibility = xmlParaNuvemButton.Visibility = Visibility.Collapsed;
			informacoesAdicionaisNfeStackPanel.Visibility = Visibility.Visible;
			
			// The current selection is kept here because replacing ItemsSource further down would
			// drop it; it is written back after the new list is set.
			var relacionamentoSelecionado = relacionamentoDestinatarioComboBox.SelectedValue ?? 0;
			// A query filter below reads this variable, so the invoice's own recipient stays
			// selectable; it is 0 when there is no item or no stored code.
			codigoRelacionamentoDestinatario = itemAtual == null ? 0 : itemAtual.codi_relacionamento_destinatario ?? 0;

			if (ListaNotasFiscais.TipoNotaFiscal == "S")
			{
				dataHoraMovimentoLabel.Content = "SAÍDA";
				tipoEmissorEmitenteDestinatarioLabel.Content = "Emitente:";
				tipoEmissaoComboBox.Focusable = true;
				destinatarioStackPanel.Visibility = Visibility.Visible;
				remetenteStackPanel.Visibility = entradaEstoqueButton.Visibility = Visibility.Collapsed;

				// The in-person operation options are trimmed per model: model 65 keeps only keys
				// "1" and "4", other models drop key "4".
				var listaOperacaoPresencial = new OperacaoPresencialNFeItem().ListaItens;
				var listaRelacionamento = new List<ItemCaixaCombinacao>();
				
				if (ListaNotasFiscais.ModeloNotaFiscal == "65")
				{
					// For model 65 the list holds only active customers ("C") with a reduced code
					// above 0, and gets the stored recipient name as a second argument.
					listaRelacionamento = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 0 && p.stat_ativo, (itemAtual == null ? "" : itemAtual.ide_dest_xNome)).ListaItens;

					cancelamentoButton.Titulo = "Cancelamento da NFC-e";
					visualizarDanfeButton.Titulo = "Visualizar DANFCE";
					imprimirDanfceButton.Visibility = Visibility.Visible;
					dadosFreteLabel.Content = "SEM FRETE (NFC-E)";
					informacoesAdicionaisNfceStackPanel.Visibility = Visibility.Visible;
					informacoesAdicionaisNfeStackPanel.Visibility = Visibility.Collapsed;

					listaOperacaoPresencial.RemoveAll(p => p.chaveCaractere != "1" && p.chaveCaractere != "4");
				}
				else
				{
					listaOperacaoPresencial.RemoveAll(p => p.chaveCaractere == "4");

					// The first clause keeps the invoice's saved recipient even when it fails the
					// filter. The stricter customer-only filter applies when no finalidade is
					// picked (index -1) or the first one is selected.
					if (finalidadeNFeComboBox.SelectedIndex < 1)
					    listaRelacionamento = new RelacionamentosItem(p => p.codi_relacionamento == codigoRelacionamentoDestinatario || p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 10 && p.stat_ativo, "").ListaItens;
                    else
						listaRelacionamento = new RelacionamentosItem(p => p.codi_relacionamento == codigoRelacionamentoDestinatario || p.nume_codigo_reduzido > 10 && p.stat_ativo, "").ListaItens;

					// The transit guide button appears on non-65 outgoing invoices unless the hide
					// parameter is "S".
					if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_OCULTA_BOTAO_GUA_DE_TRANSITO_DE_PRODOUTOS_DO_AGRO_NA_NOTA_FISCAL_DE_SAIDA_SN) != "S")
						guiaDeTransitoButton.Visibility = Visibility.Visible;
                }

				// Same save-and-restore as the recipient: the selected key is read before the
				// source changes and put back right after.
				var key = operacaoPresencialComboBox.SelectedValue;
				operacaoPresencialComboBox.ItemsSource = listaOperacaoPresencial;
				operacaoPresencialComboBox.SelectedValue = key;
                
				relacionamentoDestinatarioComboBox.ItemsSource = listaRelacionamento;
                
				// The value saved before the source changed is restored; if it is not in the new
				// list, nothing ends up selected.
				relacionamentoDestinatarioComboBox.SelectedValue = relacionamentoSelecionado;
				tipoEmissaoStackPanel.Visibility = Visibility.Visible;
				
				if (itemAtual != null)
				{
					// Setting Text after SelectedValue makes the combo show the name stored on the
					// invoice.
					relacionamentoDestinatarioComboBox.Text = itemAtual.ide_dest_xNome;

					codigoRelacionamentoDestinatario = itemAtual.codi_relacionamento_destinatario ?? 0;

					// The cloud XML button is offered only for transmitted invoices when the
					// sending parameter is "S".
					if (itemAtual.situ_nfe == "TRANSMITIDA" && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ENVIA_XML_NFE_PARA_WEBPACTO_SN) == "S")
						xmlParaNuvemButton.Visibility = Visibility.Visible;

					// For emission type "1" the emission-type update handler runs with null sender
					// and args, so that handler must not depend on them.
					if (itemAtual.tipo_ind_emit == "1")
					{
						tipoEmissaoComboBox_SourceUpdated(null, null);
					}
				}
				
			}
			else if (ListaNotasFiscais.TipoNotaFiscal == "E")
			{
				dataHoraMovimentoLabel.Content = "ENTRADA";
				localEntregaButton.Visibility = visualizaVendaButton.Visibility = Visibility.Collapsed;

				tipoDestinatarioComboBox.Visibility = Visibility.Visible;
				// The recipient-type handler runs once here with null arguments to apply the
				// current type before the list is filled.
				tipoDestinatarioComboBox_SourceUpdated(null, null);

				relacionamentoDestinatarioComboBox.Width = 440;
				if (itemAtual != null)
				{
					// The invoice's own recipient is set before the query, which EF runs at once,
					// so it stays in the list even when inactive or with a reduced code up to 10.
					codigoRelacionamentoDestinatario = itemAtual.codi_relacionamento_destinatario ?? 0;
					relacionamentoDestinatarioComboBox.ItemsSource = new RelacionamentosItem(p => p.codi_relacionamento == codigoRelacionamentoDestinatario || p.nume_codigo_reduzido > 10 && p.stat_ativo, "").ListaItens;
                    relacionamentoDestinatarioComboBox.Text = itemAtual.ide_dest_xNome;
					
					if (itemAtual.tipo_destino_mercadoria == "P")
					{
						// An open ("O") stock entry linked to this invoice decides the button:
						// none found gives "Gerar", one found gives "Cancelar".
						var ralritorEntrada = Contexto.ralritor_entrada_produto.FirstOrDefault(p => p.codi_nf_entrada == itemAtual.codi_nfe && p.situ_entrada_produto == "O");
						entradaEstoqueButton.Titulo = ralritorEntrada == null ? "Gerar Entrada no ESTOQUE" : "Cancelar Entrada no ESTOQUE";
                    }

                    // Entry invoices get the in-state entry CFOP list with a first entry whose
                    // value is null, so index 0 means using each item's own operation.
                    var listaCfop = new CfopEntradaEstadualItem().ListaItens;
					
					listaCfop.Insert(0, new ItemCaixaCombinacao(null, 0, "OPERAÇÃO PADRÃO DOS ITENS"));
                    cfopComboBox.ItemsSource = listaCfop;
				}
				
			}
			else if (ListaNotasFiscais.TipoNotaFiscal == "T")
			{
				dataHoraMovimentoLabel.Content = "ENTRADA";

				statEmissaoSefazStackPanel.Visibility = Visibility.Visible;
				// Typed invoices are not sent to SEFAZ by this form, so transmission, DANFE, XML,
				// mail and protocol controls are hidden.
				localEntregaButton.Visibility = transmitirButton.Visibility = cancelamentoButton.Visibility = cartasCorrecaoButton.Visibility = visualizarDanfeButton.Visibility = 
				imprimirDanfceButton.Visibility = salvarXmlButton.Visibility = mailButton.Visibility = protocoloStackPanel.Visibility = Visibility.Collapsed;

				// This flag is read for Login.ClienteValrazo, while the other parameters here are
				// read for Login.EmpresaRegistrada.
				if(GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Titanium.Parametros.E_UTILIZA_APENAS_NOVO_PADRAO_NFE_SN) == "S")
					manifestarConfirmacaoButton.Visibility = Visibility.Visible;
				else
					manifestarConfirmacaoButton.Visibility = Visibility.Collapsed;

				// Shrinks the form by 100 units each time this branch runs.
				Height -= 100;

				if (itemAtual != null)
				{
					
					if (itemAtual.tipo_destino_mercadoria == "P")
					{
						var ralritorEntrada = Contexto.ralritor_entrada_produto.FirstOrDefault(p => p.codi_nf_entrada == itemAtual.codi_nfe && p.situ_entrada_produto == "O");
						entradaEstoqueButton.Titulo = ralritorEntrada == null ? "Gerar Entrada no ESTOQUE" : "Cancelar Entrada no ESTOQUE";
					}
					else if (itemAtual.tipo_destino_mercadoria == "X")
					{
						// Spare-part ("X") and defensive/fertilizer ("D") entries live in the
						// fleet database, opened on its own connection string and disposed after
						// the single lookup.
						using (var frotaEntidades = new FrotaEntidades(Login.ConexaoStringFrota))
						{
							var frotaEntrada = frotaEntidades.frota_entrada_peca_reposicao.FirstOrDefault(p => p.codi_nf_entrada == itemAtual.codi_nfe && p.situ_entrada_peca == "O");
							entradaEstoqueButton.Titulo = frotaEntrada == null ? "Gerar Entrada no ALMOXARIFADO" : "Cancelar Entrada no ALMOXARIFADO";
						}
					}
					else if (itemAtual.tipo_destino_mercadoria == "D")
					{
						using (var frotaEntidades = new FrotaEntidades(Login.ConexaoStringFrota))
						{
							var frotaEntrada = frotaEntidades.frota_entrada_defensivo_fertilizante.FirstOrDefault(p => p.codi_nf_entrada == itemAtual.codi_nfe && p.situ_entrada == "O");
							entradaEstoqueButton.Titulo = frotaEntrada == null ? "Gerar Entrada de Defensivo/Fertilizante" : "Cancelar Entrada de Defensivo/Fertilizante";
						}
					}

					// Focus starts on the invoice number for typed invoices, which the user enters
					// by hand.
					PrimeiroCampo = numeroNfeTextBox;
				}

				// Overrides the value 1 set at the start for this type.
				NumeroPrecoBase = 0;

				tipoEmissorEmitenteDestinatarioLabel.Content = "Destinatário";
				empresaEmissoraLabel.Visibility = Visibility.Visible;
				empresaEmissoraLabel.Content = Login.EmpresaRegistrada.nome_razao_social;
				remetenteStackPanel.Visibility = Visibility.Visible;
				destinatarioStackPanel.Visibility = tipoRemetenteComboBox.Visibility =  mailButton.Visibility = Visibility.Collapsed;

				// For typed invoices the sender list holds only active suppliers ("F").
				relacionamentoRemetenteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, "").ListaItens;
			}

			// Everything below reads the current invoice, so with no item the form keeps just the
			// type-specific setup.
			if (itemAtual == null)
				return;

			// Zero-discount is offered only on outgoing invoices that already carry a discount;
			// Hidden, unlike Collapsed, keeps its layout space.
			zerarDescontosButton.Visibility = ListaNotasFiscais.TipoNotaFiscal == "S" &&
											  !itemAtual.total_ICMSTot_vDesc.EstaNuloOuZero()
				? Visibility.Visible
				: Visibility.Hidden;

			// The opposite condition: the discount box is editable only while the total discount
			// is null or zero, so the user either types one or zeroes the existing one.
			descontosTextBox.IsEnabled = itemAtual.total_ICMSTot_vDesc.EstaNuloOuZero();
			
			// A null correction letter collection counts as 0, giving a title such as "Cartas de
			// Correção (0)".
			var numeroCCE = itemAtual.fiscal_nfe_carta_correcao != null ? itemAtual.fiscal_nfe_carta_correcao.Count : 0;
			cartasCorrecaoButton.Titulo = "Cartas de Correção (" + numeroCCE + ")";

			// Cancelled and inutilized invoices both show their reason from the same cancNFe_xJust
			// field, each in its own panel.
			cancelamentoStackPanel.Visibility = itemAtual.situ_nfe == "CANCELADA" ? Visibility.Visible : Visibility.Collapsed;
			inutilizacaoStackPanel.Visibility = itemAtual.situ_nfe == "INUTILIZADA" ? Visibility.Visible : Visibility.Collapsed;
			if (itemAtual.situ_nfe == "CANCELADA") dadosCancelamentoLabel.Content = itemAtual.cancNFe_xJust;
			if (itemAtual.situ_nfe == "INUTILIZADA") dadosInutilizacaoLabel.Content = itemAtual.cancNFe_xJust;

			UtilizaUnidadeMedidaDistintaNfe = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_UNIDADE_DE_MEDIDA_COMERCIAL_DIFERENTE_DA_TRIBUTADA_SN) == "S";

			// The entry button hides when none of the stock, asset and warehouse control
			// parameters is "S"; any one of them being "S" keeps it.
			if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) != "S" && 
				GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_CONTROLE_PATRIMONIO_SN) != "S" &&
				GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_CONTROLE_ALMOXARIFADO_SN) != "S")
				entradaEstoqueButton.Visibility = Visibility.Collapsed;

			// Substring test: "EM DIGITAÇÃO" and "NOVA" both match, as would any other part of the
			// string such as "DIGITAÇÃO", and each hides the entry button.
			if ("EM DIGITAÇÃO_NOVA".Contains(itemAtual.situ_nfe))
				entradaEstoqueButton.Visibility = Visibility.Collapsed;

			// The CFOP refresh handler is called directly with null arguments once the type and
			// item are known.
			AtualizaListaCfop(null, null);
			
			// Totals below 1,000,000 use size 22; for example 999,999.99 shows at 22 and 1,250,000
			// at 18.
			valorTotalItensLabel.FontSize = itemAtual.total_ICMSTot_vProd < 1000000 ? 22 : 18;
		}
    }
}
