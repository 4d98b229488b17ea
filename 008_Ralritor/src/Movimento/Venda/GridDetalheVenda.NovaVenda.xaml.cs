/*
 * Creates a new sale in the grid's view and fills it with defaults, including couvert and
 * service-fee values read from company parameters and a default payment method and customer. It
 * then decides which import sources stay on screen: pre-sale, workshop service order and quote.
 * Each hidden source widens the remaining combo boxes. Next it tries to pick a seller employee for
 * the logged user. Finally it sets focus or sends simulated key presses that lead into the first
 * relevant import or field. CarregaFormaPagamentoClientePadrao works on View.CurrentItem, so
 * InicializaNovo calls it only after View.AddNew.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;
namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Interaction logic for GridDetalheVenda.xaml
    /// </summary>
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Sets EstaIncluindoVenda and builds the record through View.AddNew, so the new sale
        /// belongs to the view's collection before any field is filled.
        /// </summary>
        public void InicializaNovo(Object itemPrevio)
        {
            EstaIncluindoVenda = true;
            var itemAtual = (ralritor_venda)View.AddNew();

            // Every numeric field starts at zero except qtde_pessoas, which starts at 1. The
            // couvert unit value and the service-fee percentage may be replaced just below.
            itemAtual.codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa;
            itemAtual.data_venda = DateTime.Now;
            itemAtual.situ_venda = "N";
            itemAtual.obse_venda = "";
            itemAtual.tipo_atend_balcao_delivery = "B";
            itemAtual.codi_relacionamento_cliente = 0;
            itemAtual.valo_desconto = 0;
            itemAtual.perc_desconto = 0;
            itemAtual.valo_bruto = 0;
            itemAtual.valo_liquido = 0;
            itemAtual.codi_prevenda = 0;
            itemAtual.codi_orcamento = 0;
            itemAtual.valo_custo_venda = 0;
            itemAtual.qtde_pessoas = 1;
            itemAtual.valo_unitario_couvert_artistico = 0;
            itemAtual.valo_total_couvert_artistico = 0;
            itemAtual.qtde_pessoas_couvert = 0;
            itemAtual.valo_taxa_servico = 0;
            itemAtual.perc_taxa_servico = 0;
            itemAtual.codi_aeronave = 0;
            itemAtual.codi_animal = 0;
            itemAtual.codi_frentista = 0;
            itemAtual.nume_contrato = 0;


            if (CouvertArtisticoStackPanel.Visibility == Visibility.Visible)
            {
                var valoDefault = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_VALOR_PADRAO_COUVERT_ARTISTICO);
                decimal valorReal;
                // The dot becomes a comma so the text fits a culture whose decimal separator is a
                // comma. If parsing fails, TryParse leaves valorReal at 0 and the unit couvert
                // stays 0.
                decimal.TryParse(valoDefault.Replace(".", ","), out valorReal);
                itemAtual.valo_unitario_couvert_artistico = valorReal;
            }

            if (TaxaServicoStackPanel.Visibility == Visibility.Visible)
            {
                var valoDefault = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_PERCENTUAL_TAXA_SERVICO);
                decimal valorReal;
                // Same conversion for the service fee: a parameter of "10.5" becomes "10,5", and
                // unparsable text gives 0.
                decimal.TryParse(valoDefault.Replace(".", ","), out valorReal);
                itemAtual.perc_taxa_servico = valorReal;
            }

            // Must follow AddNew, because the method reads the new sale back from
            // View.CurrentItem.
            CarregaFormaPagamentoClientePadrao();

            itemAtual.codi_usuario_responsavel = Titanium.Login.UsuarioRegistrado.codi_usuario;
            itemAtual.codi_ponto_de_acesso = Titanium.Login.PontoDeAcesso.codi_ponto_de_acesso;

            // The aircraft and animal pickers become editable only when their panels are shown.
            if (aeronaStackPanel.Visibility == Visibility.Visible)
            {
                aeronaveButton.defineEditavel(true);
                aeronaveComboBox.defineEditavel(true);
                aeronavePesquisaButton.defineEditavel(true);
            }

            if (animalPetVetStackPanel.Visibility == Visibility.Visible)
            {
                animalPetVetButton.defineEditavel(true);
                animalPetVetComboBox.defineEditavel(true);
                animalPetVetPesquisaButton.defineEditavel(true);
            }

            // Binds the items grid to the new sale's own item collection, so lines added there
            // belong to this sale.
            itensVendaDataGrid.ItemsSource = itemAtual.ralritor_venda_item;



            ///
            ///BOTAO PRE VENDA
            /// 

            var possuiPreVenda = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_PRE_VENDA_SN) == "S" && Contexto.ralritor_prevenda.Any(p => p.situ_prevenda == "F");

            // Pre-sale import is offered only when the parameter is "S" and at least one pre-sale
            // has situ_prevenda "F". Otherwise the freed space goes to the other two combo boxes.
            if (!possuiPreVenda)
            {
                selecionarPreVendaButton.Visibility = Visibility.Collapsed;
                preVendaStackPanel.Visibility = Visibility.Collapsed;
                orcamentoComboBox.Width += 100;
                ordemServicoOficinaComboBox.Width += 110;
            }

            ///
            ///BOTAO OS OFICINA AERONAUTICA /AUTOMOTIVA
            /// 

            var possuiOrdemServicoOficinaAeronautica = false;

            // The service-order query runs only when one of the workshop modes is on; otherwise
            // the flag stays false.
            if (UtilizaOrdemServicoOficinaAeronautica || UtilizaOrdemServicoOficinaAutomotiva)
            {
                possuiOrdemServicoOficinaAeronautica = Contexto.ralritor_o_s_oficina
                    .Any(p => p.situ_ordem_servico_oficina == "F");

            }

            if (!possuiOrdemServicoOficinaAeronautica)
            {
                // Widths add up across the three checks. For example, with pre-sale and service
                // order both hidden, orcamentoComboBox gains 100 + 100 = 200.
                selecionarOrdemServicoOficinaButton.Visibility = Visibility.Collapsed;
                ordemServicoStackPanel.Visibility = Visibility.Collapsed;
                orcamentoComboBox.Width += 100;
                preVendaComboBox.Width += 110;
            }

   
         
            // Quote import needs the parameter "S" and at least one quote with no sale linked to
            // it.
            var possuiOrcamento = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORCAMENTO_SN) == "S" && Contexto.ralritor_orcamento.Any(p => p.ralritor_venda.Any() == false);

            ///
            ///BOTAO ORÇAMENTO
            /// 

            if (!possuiOrcamento)
            {
                selecionarOrcamentoButton.Visibility = Visibility.Collapsed;
                orcamentoStackPanel.Visibility = Visibility.Collapsed;
                ordemServicoOficinaComboBox.Width += 110;
                preVendaComboBox.Width += 110;
            }

            // Any exception raised while choosing the seller is caught and ignored, and the sale
            // goes on without a seller.
            try
            {
                // The flag is true when the parameter is "S"; otherwise the company filter
                // in the queries below is skipped and employees from every company are considered.
                var separaFuncPorEmpresa = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_SEPARA_FUNCIONARIOS_POR_EMPRESA_LOGIN_UNICO) == "S";
                

            // The first attempt is the employee linked to the logged user, accepted only if its
            // status is contained in "AEV".
            var geralFuncionario = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_usuario == Titanium.Login.UsuarioRegistrado.codi_usuario && (!separaFuncPorEmpresa || p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa));

            if (geralFuncionario != null && "AEV".Contains(geralFuncionario.stat_funcionario))
            {
                itemAtual.codi_funcionario_vendedor = geralFuncionario.codi_funcionario;
            }
            else if (Titanium.Login.UsuarioRegistrado.geral_funcionario.Any(p => p.stat_vendedor == true))
            {
                // This takes the seller employee tied to the logged user.
                geralFuncionario = Contexto.geral_funcionario.First(p => p.codi_usuario == Titanium.Login.UsuarioRegistrado.codi_usuario && p.stat_vendedor == true);
                    // The user's linked seller is used when its status is accepted; otherwise an
                    // alert is shown and an Escape key press is simulated.
                    if ("AEV".Contains(geralFuncionario.stat_funcionario))
                    itemAtual.codi_funcionario_vendedor = geralFuncionario.codi_funcionario;
                else
                {
                    MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, O Vendedor ou Operador {geralFuncionario.nome_funcionario} está vinculado ao usuário {Titanium.Login.UsuarioRegistrado.nome_usuario} mas NÃO ESTÁ Ativo no Cadastro de Funcionários.", CorFundo.Endisabled);

                    KeyboardSimulator.KeyPress(Keys.Escape);
                }
                
            }
                else if (Contexto.geral_funcionario.Count(p => (!separaFuncPorEmpresa || p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa) && p.stat_vendedor == true && "AEV".Contains(p.stat_funcionario)) == 0)
            {
                    // No active seller exists in the company scope, or in any company when
                    // separation is off, so the user is alerted and Escape is simulated.
                    MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, não há Vendedor ou Operador de Caixa Ativo no Cadastro de Funcionários.", CorFundo.Endisabled);
                    KeyboardSimulator.KeyPress(Keys.Escape);
            }
                else if (Contexto.geral_funcionario.Count(p => (!separaFuncPorEmpresa || p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa) && p.stat_vendedor == true && "AEV".Contains(p.stat_funcionario)) == 1 || Titanium.Login.UsuarioRegistrado.logi_usuario.Equals("SUPORTE"))
            {
                    // A seller is set automatically only when exactly one active seller exists, or
                    // when the login is "SUPORTE". With two active sellers and an ordinary login,
                    // no branch sets codi_funcionario_vendedor.
                    geralFuncionario = Contexto.geral_funcionario.FirstOrDefault(p => (!separaFuncPorEmpresa || p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa) && p.stat_vendedor == true && "AEV".Contains(p.stat_funcionario));
                    
                    if (geralFuncionario != null)
                        itemAtual.codi_funcionario_vendedor = geralFuncionario.codi_funcionario;    
            }
            }
            catch (Exception)
            {
                
                
            }


            // Moves the details view to the new sale and makes it the DataContext, so bindings on
            // this control edit that record.
            DetalheVenda.View.MoveCurrentTo(itemAtual);
            DataContext = itemAtual;
            // With no import source available, focus goes to PrimeiroCampo, which is the ticket
            // field on fuel-station installations. The handler reads PrimeiroCampo when the event
            // fires, not when it is attached.
            if (!possuiOrcamento && !possuiPreVenda && !possuiOrdemServicoOficinaAeronautica)
            {
                if (Titanium.Login.AtividadePostoCombustivel)
                {
                    PrimeiroCampo = ticketFrentistaTextBox;
                }
                PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();

                if (animalPetVetStackPanel.Visibility == Visibility.Visible ||
                    aeronaStackPanel.Visibility == Visibility.Visible)
                {
                    
                    // Simulates F6 when the animal or aircraft panel is shown.
                    KeyboardSimulator.KeyPress(Keys.F6);
                }
                else
                {
                    // When the seller panel is disabled, focus is placed on the sale date and Tab
                    // then Insert are simulated.
                    if (!vendedorStackPanel.IsEnabled)
                    {
                        dataVendaTextBox.Focus();
                        KeyboardSimulator.KeyPress(Keys.Tab);
                        KeyboardSimulator.KeyPress(Keys.Insert);
                    }
                }
            }
            else
            {
                // Import sources are checked in order of priority: service order first, then
                // pre-sale, then quote.
                selecaoImportacaoStackPanel.Visibility = Visibility.Visible;

                if (possuiOrdemServicoOficinaAeronautica)
                {
                    KeyboardSimulator.KeyPress(Keys.F2);

                    // After F2, an empty service-order list gets two simulated Enter presses.
                    if (ordemServicoOficinaComboBox.Items.Count == 0)
                    {
                        KeyboardSimulator.KeyPress(Keys.Return);
                        KeyboardSimulator.KeyPress(Keys.Return);
                    }
                }
                else if (possuiPreVenda)
                {
                    if (Titanium.Login.AtividadePostoCombustivel)
                    {
                        PrimeiroCampo = leituraAbastecimentosButton;
                        KeyboardSimulator.KeyPress(Keys.Tab);
                    }
                    else
                    {
                        if (preVendaComboBox.Items.Count == 0)
                        {
                            // With an empty pre-sale list, the button handler is called directly
                            // with null arguments; otherwise F3 is simulated.
                            SelecionarPreVendaButton_OnClick(null, null);
                        }
                        else
                            KeyboardSimulator.KeyPress(Keys.F3);
                    }
                }
                else
                {
                    if (Titanium.Login.AtividadePostoCombustivel)
                    {
                        PrimeiroCampo = leituraAbastecimentosButton;
                        KeyboardSimulator.KeyPress(Keys.Tab);
                    }
                    else
                    {
                        KeyboardSimulator.KeyPress(Keys.F4);
                    }

                    // Only this quote branch attaches the focus handler; the service-order and
                    // pre-sale branches do not.
                    PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
                }
            }
        }

        /// <summary>
        /// Sets the payment method and customer of the current sale and shows the customer's name.
        /// When no payment method is flagged as the sale default, code 1 is used and the customer
        /// stays as it was.
        /// </summary>
        public void CarregaFormaPagamentoClientePadrao()
        {
            // Expects the current item to be a ralritor_venda; called before AddNew, this would
            // dereference null.
            var itemAtual = View.CurrentItem as ralritor_venda;
            var formaPagamentoClientePadrao = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.stat_forma_pagamento_padrao_venda == true);

            if (formaPagamentoClientePadrao != null)
            {
                itemAtual.codi_forma_pagamento = formaPagamentoClientePadrao.codi_forma_pagamento;
                itemAtual.codi_relacionamento_cliente = formaPagamentoClientePadrao.codi_cliente_padrao;
            }
            else
                itemAtual.codi_forma_pagamento = 1;

            // The customer is filled only if still null or zero, the import parameter is not "S"
            // and the real-estate mode is off. In that case it takes the first relationship whose
            // name contains both "CLIENTE" and "VISTA".
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_cliente) && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_EXIBE_CLIENTE_PADRAO_IMPORTACAO_PEDIDOS_ITENS_SN) != "S" && !Titanium.Login.AtividadeImobiliariaCompraVenda)
            {
                var clientePadrao = Contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains("CLIENTE") && p.nome_razao_social.Contains("VISTA"));
                
                if(clientePadrao != null)
                    itemAtual.codi_relacionamento_cliente = clientePadrao.codi_relacionamento;
            }

            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_cliente))
            {
                // Looks up the chosen customer's name and shows it through TrataString.Trunca with
                // a limit of 45.
                var relacionamentoPadraoCliente = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);

                if (relacionamentoPadraoCliente != null)
                    nomeConsumidorTextBox.Text = TrataString.Trunca(relacionamentoPadraoCliente.nome_razao_social, 45);
            }
        }
    }
}
