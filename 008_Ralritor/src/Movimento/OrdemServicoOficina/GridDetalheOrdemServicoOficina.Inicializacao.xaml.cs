/*
 * Sets up and validates the detail screen for a workshop service order (ralritor_o_s_oficina),
 * working on View.CurrentItem and queries against Contexto. On load, an existing order has its
 * totals and year labels shown, items without a product re-linked to reactivated inactive
 * products, permission-based locks applied and the client, vendor and vehicle lists filled.
 * InicializaNovo adds a new order to View, fills defaults and picks the next ANAC and annual
 * numbers for the current year. AntesDeGravar runs the validations in order, stopping at the first
 * failure with a message and focus on the field, then recalculates totals, updates vehicle mileage
 * and saves through the parent DetalheBase. An order with status "F" then opens the installment
 * dialog, which decides its final status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data.Objects;
using Ralritor.Movimento.Venda;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Frota;
using Ralritor.Utilitarios;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    public partial class GridDetalheOrdemServicoOficina : IDetalheGrid
    {
        private void GridDetalheVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            // Only an existing, already loaded order gets this block; while adding a new one,
            // InicializaNovo sets the labels and defaults instead.
            if (!View.IsAddingNew && View.CurrentItem != null)
            {
                valorBrutoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_bruto);
                valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_liquido);
                // Both order numbers are shown as number/year, so the labels hold only the year
                // part of the order date.
                anoOsAnacLabel.Content = $"/{itemAtual.data_ordem_servico_oficina.Value.Year}";
                anoOsAnualLabel.Content = $"/{itemAtual.data_ordem_servico_oficina.Value.Year}";
                anacCheckBox.defineEditavel(true);
                ctmCheckBox.defineEditavel(true);
                financeiroCheckBox.defineEditavel(true);
                oficinaCheckBox.defineEditavel(true);
                estoqueCheckBox.defineEditavel(true);
                PrimeiroCampo = statusOsComboBox;

                // An item whose product link is null has its code looked up among inactive
                // products; if found, the product is reactivated and the item is linked again from
                // ralritor_produto. Items with no inactive match keep a null product.
                foreach (ralritor_o_s_oficina_item itemAusente in itemAtual.ralritor_o_s_oficina_item.Where(p => p.ralritor_produto == null))
                {
                    ralritor_produto_inativo produtoInativo = Contexto.ralritor_produto_inativo.FirstOrDefault(q => q.codi_produto == itemAusente.codi_produto);
                    if (produtoInativo != null)
                    {
                        Ralritor.Cadastro.Produto.GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoInativo);

                        itemAusente.ralritor_produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAusente.codi_produto);
                    }
                }
            }

            // Each missing permission disables its control; the checks run on every load, for new
            // and existing orders alike.
            if (!Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_AlteraDataEmOrdemServicoOficinaSN)) dataVendaTextBox.IsEnabled = false;
            if (!Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_AlteraVendedorEmOrdemServicoOficinaSN)) vendedorStackPanel.IsEnabled = false;
            if (!Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN))
            {
                // Without the unit-price permission, column 3 becomes read-only and gets a new
                // cell style based on column 1's style plus right text alignment.
                itensVendaDataGrid.Columns[3].IsReadOnly = true;

                Style estiloAlinhado = new Style(typeof(DataGridCell));
                estiloAlinhado.Setters.Add(new Setter(System.Windows.Controls.TextBox.TextAlignmentProperty, TextAlignment.Right));
                estiloAlinhado.BasedOn = itensVendaDataGrid.Columns[1].CellStyle;
                itensVendaDataGrid.Columns[3].CellStyle = estiloAlinhado;
            }

            // Only active relationships whose tipo_relacionamento contains "C" are offered as
            // clients.
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo).ListaItens;
            // The selected vendor is kept and restored around the ItemsSource swap. The list holds
            // vendor employees with status "A" plus the order's current vendor, so an existing
            // order still shows that vendor.
            var codigoVendedor = vendedorComboBox.SelectedValue;
            var codigoVendedorAtual = itemAtual?.codi_funcionario_vendedor;
            vendedorComboBox.ItemsSource = new FuncionariosItem(p => p.stat_vendedor == true && (p.codi_funcionario == codigoVendedorAtual || p.stat_funcionario == "A"), "", Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.BuscaPorFuncionarioInativoSN) != "S").ListaItens;
            vendedorComboBox.SelectedValue = codigoVendedor;
            // The vehicle list is loaded only outside aeronautical mode, and only for vehicles
            // with a positive code.
            if(!ListaOrdemServicoOficina.UtilizaOficinaAeronautica)
                veiculoComboBox.ItemsSource = new Ralritor.Utilitarios.VeiculoClienteItem(p => p.codi_veiculo_cliente > 0, "Não Informado").ListaItens;
            // The faturar button stays visible only when the status is a non-empty substring of
            // "FA", such as "F" or "A". New orders with null item and status "N" hide it.
            if (itemAtual == null || string.IsNullOrEmpty(itemAtual.situ_ordem_servico_oficina) || !"FA".Contains(itemAtual.situ_ordem_servico_oficina)) faturarButton.Visibility = Visibility.Collapsed;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // The new record comes from View.AddNew and becomes both the DataContext and the
            // view's current item, so later code reading View.CurrentItem sees it.
            ralritor_o_s_oficina novoItem = View.AddNew() as ralritor_o_s_oficina;
        	DataContext = novoItem;
			View.MoveCurrentTo(novoItem);
			novoItem.codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa;
            novoItem.data_ordem_servico_oficina = DateTime.Today;
            novoItem.situ_ordem_servico_oficina = "N";
            novoItem.valo_desconto = 0;
            novoItem.perc_desconto = 0;
            novoItem.valo_bruto = 0;
            novoItem.valo_liquido = 0;
            novoItem.codi_ordem_servico_oficina = 0;
            novoItem.codi_orcamento = 0;
            novoItem.valo_custo_ordem_servico_oficina = 0;

            novoItem.nome_consumidor = "";

            novoItem.hora_ordem_servico_oficina = DateTime.Now.TimeOfDay;
            // The payment method flagged as default for sales supplies both the payment code and a
            // default client. Without one, payment code 1 is used and no client is set here.
            cash_forma_pagamento formaPagamentoPadrao = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.stat_forma_pagamento_padrao_venda.Value);
            if (formaPagamentoPadrao != null)
            {
                novoItem.codi_forma_pagamento = formaPagamentoPadrao.codi_forma_pagamento;
                novoItem.codi_relacionamento_cliente = formaPagamentoPadrao.codi_cliente_padrao;
            }
            else novoItem.codi_forma_pagamento = 1;

            // If no client came from the payment method, a relationship whose name contains
            // "CLIENTE A VISTA" is used, and its name becomes the consumer name, cut by
            // Trunca(45).
            if (GerenciadorObjetos.EstaNuloOuZero(novoItem.codi_relacionamento_cliente))
            {
                geral_relacionamento clientePadrao = Contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains("CLIENTE A VISTA"));
                if (clientePadrao != null)
                {
                    novoItem.codi_relacionamento_cliente = clientePadrao.codi_relacionamento;
                    novoItem.nome_consumidor = clientePadrao.nome_razao_social.Trunca(45);
                }
            }

			novoItem.codi_usuario_responsavel = Titanium.Login.UsuarioRegistrado.codi_usuario;

			// The first employee linked to the logged-in user becomes the vendor; a user with no
			// employee leaves the vendor empty.
			if (Titanium.Login.UsuarioRegistrado.geral_funcionario.Any()) novoItem.codi_funcionario_vendedor = Titanium.Login.UsuarioRegistrado.geral_funcionario.First().codi_funcionario;
			
			int anoAtual = DateTime.Today.Year;
            int numeroOs = 1;
            // The next number is the highest ANAC number among this year's orders plus one. For
            // example, a maximum of 41 gives 42. The annual number below follows the same rule on
            // its own column.
            if (Contexto.ralritor_o_s_oficina.Any(p => p.data_ordem_servico_oficina.Value.Year == anoAtual)) numeroOs = Contexto.ralritor_o_s_oficina.Where(p => p.data_ordem_servico_oficina.Value.Year == anoAtual).Max(p => p.nume_o_s_anac);
            novoItem.nume_o_s_anac = (short) (numeroOs + 1);
			int numeroOsAnual = 1;
			if (Contexto.ralritor_o_s_oficina.Any(p => p.data_ordem_servico_oficina.Value.Year == anoAtual)) numeroOsAnual = Contexto.ralritor_o_s_oficina.Where(p => p.data_ordem_servico_oficina.Value.Year == anoAtual).Max(p => p.nume_o_s_anual);
            novoItem.nume_o_s_anual = (short) (numeroOsAnual + 1);
            statusOsComboBox.SelectedIndex = 0;

            anoOsAnacLabel.Content = $"/{DateTime.Today.Year}";
            anoOsAnualLabel.Content = $"/{DateTime.Today.Year}";
            // The button handler is run directly with null sender and arguments as part of setting
            // up a new order.
            servicoExecutarButton_OnClick(null, null);
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            // date stays 0, so the duplicate-number checks below run only for positive numbers.
            int date = 0;
            
            // A date after today or before 2014 is refused. A null date also fails here, because
            // Convert.ToDateTime turns a null value into DateTime.MinValue, whose year is 1.
            if (itemAtual.data_ordem_servico_oficina > DateTime.Today || Convert.ToDateTime(itemAtual.data_ordem_servico_oficina).Year < 2014)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Data da Ordem de Serviço RECUSADA !", CorFundo.Certo);
                dataVendaTextBox.Focus();
                return false;
            }
            
            if (itemAtual.codi_relacionamento_cliente == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Cliente inválido.", CorFundo.Certo);
                clienteTextBox.Focus();
                return false;
            }
            if (itemAtual.codi_forma_pagamento == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Forma de Pagamento inválida.", CorFundo.Certo);
                formaPagamentoComboBox.Focus();
                return false;
            }
            int? codigoFormaPagamento = itemAtual.codi_forma_pagamento;
            int? codigoCliente = itemAtual.codi_relacionamento_cliente;
            // First throws when no row matches, so the payment method and client codes must exist
            // in Contexto; the null checks above cover only missing codes.
            cash_forma_pagamento formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);
            geral_relacionamento cliente = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == codigoCliente);
            // When the payment method demands a registered client, any client whose reduced code
            // is below 11 is refused; the message names these as the default clients.
            if (formaPagamento.exig_cliente_cadastrado == true && cliente.nume_codigo_reduzido < 11)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", essa forma de pagamento exige um cliente cadastrado. Não é possível selecionar um dos clientes padrão (A VISTA, CHEQUE, CARTÃO DE CRÉDITO e CARTÃO DE DÉBITO).", CorFundo.Certo);
                clienteTextBox.Focus();
                return false;
            }
            
            // An empty consumer name is filled from the client's name, cut by Trunca(45).
            if (string.IsNullOrEmpty(itemAtual.nome_consumidor)) itemAtual.nome_consumidor = cliente.nome_razao_social.Trunca(45);
            // In aeronautical mode, the annual number must be unique among orders of the same year
            // other than this one. The next check does the same for the ANAC number.
            if (ListaOrdemServicoOficina.UtilizaOficinaAeronautica && itemAtual.nume_o_s_anual > date && Contexto.ralritor_o_s_oficina.Any(p => p.nume_o_s_anual == itemAtual.nume_o_s_anual && p.data_ordem_servico_oficina.Value.Year == itemAtual.data_ordem_servico_oficina.Value.Year && p.codi_ordem_servico_oficina != itemAtual.codi_ordem_servico_oficina))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", esse Nº de O.S. já foi utilizado.", CorFundo.Certo);
                numeroOsAnualTextBox.Focus();
                return false;
            }
            if (ListaOrdemServicoOficina.UtilizaOficinaAeronautica && itemAtual.nume_o_s_anac > date && Contexto.ralritor_o_s_oficina.Any(p => p.nume_o_s_anac == itemAtual.nume_o_s_anac && p.data_ordem_servico_oficina.Value.Year == itemAtual.data_ordem_servico_oficina.Value.Year && p.codi_ordem_servico_oficina != itemAtual.codi_ordem_servico_oficina))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", esse Nº de O.S. da ANAC já foi utilizado.", CorFundo.Certo);
                numeroOsAnualTextBox.Focus();
                return false;
            }
            // On an existing order, changing the date away from ItemAlterado's date is refused
            // while any item has a product of type "P".
            if (!View.IsAddingNew && ItemAlterado.data_ordem_servico_oficina != null && itemAtual.data_ordem_servico_oficina != ItemAlterado.data_ordem_servico_oficina && itemAtual.ralritor_o_s_oficina_item.Any(p => p.ralritor_produto.tipo_produto == "P"))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Houve aplicação de peça nessa O.S. antes de " + itemAtual.data_ordem_servico_oficina + ".", CorFundo.Certo);
                numeroOsAnualTextBox.Focus();
                return false;
            }
            // Totals are recalculated before mileage and payment handling, so the installment
            // dialog gets the current values.
            AtualizaTotais();

            // The vehicle's recorded mileage only moves forward. For example, a stored 10000 with
            // 12000 on the order is raised to 12000 with the order date, but a stored 15000 is
            // kept. Every item still gets the order's mileage.
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_veiculo_cliente) && itemAtual.veic_km_atual > 0)
            {
                ralritor_veiculo_cliente veiculo = Contexto.ralritor_veiculo_cliente.FirstOrDefault(p => p.codi_veiculo_cliente == itemAtual.codi_veiculo_cliente);
                if (veiculo != null && veiculo.veic_km_movimento < itemAtual.veic_km_atual)
                {
                    veiculo.veic_km_movimento = itemAtual.veic_km_atual;
                    veiculo.data_movimento = itemAtual.data_ordem_servico_oficina;
                }

                itemAtual.ralritor_o_s_oficina_item.ToList().ForEach(p => p.veic_km_aplicacao = itemAtual.veic_km_atual);
            }
            // A closed order without an exit date asks whether to enter one. Yes fills in today,
            // focuses the field and returns false so the user can adjust it and save again; No
            // continues.
            if (itemAtual.situ_ordem_servico_oficina == "F" && GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_saida_veiculo_aeronave))
            {
                var tipoVeiculo = ListaOrdemServicoOficina.UtilizaOficinaAeronautica ? "da Aeronave" : "do Veículo";
                if (MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario + $", quer informar a Data da Saída {tipoVeiculo} ?", CorFundo.Pergunta) == BotaoSelecao.Sim) //se for false, somente seguir fluxo normal
                {
                    itemAtual.data_saida_veiculo_aeronave = DateTime.Today;
                    dataSaidaTextBox.Focus();
                    return false;
                }
            }

            // The record is saved through the parent DetalheBase before the discount check and the
            // installment dialog run.
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro();
            if (!VerificaDescontoUsuario()) return false;
			// Orders not closed ("F") finish here with success.
			if (itemAtual.situ_ordem_servico_oficina != "F") return true;
            else
            {
                bool resultado = false;
                // The installment dialog is modal; its Closed handler copies pagamentoFinalizado
                // into resultado before ShowDialog returns.
                var selecaoParcela = new SelecaoParcelas((ralritor_o_s_oficina) View.CurrentItem, Contexto);
                selecaoParcela.Closed += (o, args) => { resultado = selecaoParcela.pagamentoFinalizado; };
                selecaoParcela.Owner = Window.GetWindow(this);
                selecaoParcela.ShowDialog();

				// A finished payment keeps status "F"; otherwise the order falls back to "A". The
				// installments are then reloaded with store values overwriting local ones, and the
				// result decides whether saving goes on.
				itemAtual.situ_ordem_servico_oficina = resultado ? "F" : "A";
				Contexto.Refresh(RefreshMode.StoreWins, itemAtual.ralritor_o_s_oficina_parcela);
                if (!resultado) vendedorTextBox.Focus();
                return resultado;
            }
        }
    }
}
