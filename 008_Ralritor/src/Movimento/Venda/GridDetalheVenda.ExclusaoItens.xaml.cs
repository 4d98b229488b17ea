/*
 * Handles item removal, ticket and NF-e actions, and discount edits in the sale detail grid.
 * Removing a catalogued item first passes a chain of checks and a permission or authorizer check.
 * It then reverses the item's stock, ingredient, fuel-reading and service-credit effects in the
 * shared Contexto, deletes the item, recomputes totals and saves through the parent DetalheBase.
 * If any step fails, the changes made by this attempt are discarded. The NF-e button generates the
 * invoice when the sale is finalized and has none, then shows the DANFE; the discount box turns a
 * percentage into a discount value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using MouseKeyboardLibrary;

using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.NotaFiscal;
using Ralritor.Movimento.NotaFiscal.Relatorios;
using Ralritor.Movimento.OrdemServicoOficina;
using Ralritor.Movimento.PreVenda;
using Ralritor.Movimento.Venda.Relatorios;


using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;
using System.Windows.Forms;
using Key = System.Windows.Input.Key;
using ComboBox = System.Windows.Controls.ComboBox;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MessageBox = System.Windows.MessageBox;
using Popup = Titanium.Controles.Popup;

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVenda : IDetalheGrid
    {
        /// <summary>
        /// Each guard returns early with a message, so nothing in the context changes until every
        /// check and the authorization have passed.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var venda = View.CurrentItem as ralritor_venda;

            // Only sales in situation "A" can lose items; any other value is refused here.
            if (venda.situ_venda != "A")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a venda já foi finalizada ou cancelada e seus itens não podem ser alterados.", CorFundo.Vermelho);
                return;
            }

            // A sale whose observation contains "Comanda:" is refused here, leaving it to be
            // handled on the table map.
            if (!string.IsNullOrEmpty(venda.obse_venda) && venda.obse_venda.Contains("Comanda:"))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa venda está ESTÁ ABERTA no MAPA DE MESAS.",CorFundo.Laranja);
                return;
            }

            // A visible alterar button means the parent detail is not in edit mode, so deletion is
            // refused until the user enters it.
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da venda.", CorFundo.Vermelho);
                return;
            }

            // SE O USUÁRIO ESTIVER ALTERANDO A DATA DA VENDA, NÃO PODEMOS EXCLUIR ITENS DA VENDA
            if (ItemAlterado != null && !GerenciadorObjetos.EstaNullOuMinValue(ItemAlterado.data_venda) && (venda.data_venda.Value.Date != ItemAlterado.data_venda.Value.Date))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Venda NÃO é permitido EXCLUIR ITENS.", CorFundo.Vermelho);
                return;
            }

            // Any existing parcel blocks the deletion. The F9 key press is then simulated, and
            // whatever listens for that key in the window handles it.
            if (venda.ralritor_venda_parcela.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe Recebimento lançado. \nÉ necessário EXCLUIR o Recebimento antes de Excluir o item.", CorFundo.Vermelho);
                KeyboardSimulator.KeyPress(Keys.F9);
                return;
            }

            
            // Pre-sale origin blocks deletion only when the company parameter is exactly "S"; a
            // codi_prevenda of zero or less skips the parameter lookup.
            if ((venda.codi_prevenda > 0) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_BLOQUEAR_ALTERACAO_EM_VENDA_PROVENIENTE_DE_PRE_VENDA_SN) == "S")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é permitido excluir itens em Venda proveniente de Pré-venda.", CorFundo.Vermelho);
                return;
            }

            if (!itensVendaDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe("Opa! É necessario selecionar o Item que deseja Excluir.");
                return;
            }

            // Without the permission, the modal authorizer dialog can grant it. Its SelecaoSucesso
            // handler sets the captured flag before ShowDialog returns, so the check after it sees
            // the result.
            var permiteExcluirItem = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_ExcluirItemDaVendaSN, TipoPermissao.Desenvolvedor);

            if (!permiteExcluirItem)
            {
                var selecioneAutorizador = new AutorizacaoExclusaoItem(Permissoes.Ralritor_Movimento_Venda_ExcluirItemDaVendaSN);
                selecioneAutorizador.Owner = Window.GetWindow(this);
                selecioneAutorizador.SelecaoSucesso += (o, args) =>
                {
                    permiteExcluirItem = true;
                };
                selecioneAutorizador.ShowDialog();
            }
            if (!permiteExcluirItem) return;

            // Only the item of the first selected cell is removed, even when cells from several
            // rows are selected.
            var itemProduto = itensVendaDataGrid.SelectedCells.First().Item as ralritor_venda_item;

            #region Efetuando Movimentação de Estoque
            // Snapshot of the entities already pending before this attempt. The rollback in the
            // catch touches only entries outside this set, so earlier unsaved edits by the user
            // survive a failed deletion.
            var pendentesAntes = new HashSet<object>(Contexto.ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Modified | EntityState.Deleted).Where(p => !p.IsRelationship).Select(p => p.Entity));
            // Kept because the sale may already be pending and so excluded from the rollback,
            // which means its discount has to be restored by hand.
            var descontoAntes = venda.valo_desconto;
            try
            {
                var unidMed = itemProduto.codi_unidade_medida;
                var qtdeProd = itemProduto.qtde_produto;

                // When the item was sold in the product's packaging unit, the quantity is turned
                // into base units. For example, 2 packages of 12 give qtdeProd 24.
                if (itemProduto.ralritor_produto != null && unidMed == itemProduto.ralritor_produto.codi_unidade_medida_embalagem)
                {
                    // O produto está sendo baixado pela Embalagem
                    qtdeProd = itemProduto.qtde_produto * itemProduto.ralritor_produto.qtde_unidade_embalagem;
                }

                // Cost value of the returned quantity, rounded to cents: 24 units at cust_unitario
                // 1.50 give 36.00. A null cost counts as 0.
                decimal valAtual = Math.Round((itemProduto.cust_unitario ?? 0) * qtdeProd.Value, 2);

                // The stock entry is posted under company 0 unless stock is kept separately per
                // company, in which case the sale's company is used (0 if null).
                GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto.ralritor_produto, itemProduto.codi_combinacao_grade ?? 0,
                    venda.data_venda.Value.Date, qtdeProd.Value, valAtual, "VENDA", Login.SeparaEstoquePorEmpresa
                        ? venda.codi_empresa ?? 0
                        : (short) 0);

                // Caso o desconto seja dado em percentual, precisamos atualizar o vlor do desconto
                if (!GerenciadorObjetos.EstaNuloOuZero(venda.perc_desconto))
                {
                    // Takes back the part of the discount that this item carried. An item with
                    // valo_total 50.00 under a 10% discount lowers valo_desconto by 5.00.
                    venda.valo_desconto = venda.valo_desconto - Math.Round((itemProduto.valo_total ?? 0)* (venda.perc_desconto ?? 0) / 100, 2);
                }

                // Baixa de itens compostos

                if (UtilizaBaixaDeInsumosIngredientes && itemProduto.ralritor_produto.ralritor_produto_composicao_item.Any())
                {
                    // Each ingredient gets the base-unit quantity times its recipe quantity: 24
                    // units with 0.5 per unit give 12. The value uses the ingredient's current
                    // unit cost.
                    foreach (var itemIngrediente in itemProduto.ralritor_produto.ralritor_produto_composicao_item)
                    {
                        var ingrediente = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);

                        // É crédito pois será feito o estorno
                        GerenciadorEstoqueProdutos.AtualizaEstoque(ingrediente, 0, venda.data_venda.Value.Date,
                            qtdeProd.Value*itemIngrediente.qtde_produto,
                            itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (qtdeProd.Value * itemIngrediente.qtde_produto),
                            "VENDA",
                            Login.SeparaEstoquePorEmpresa ? (venda.codi_empresa??0) : (short)0);
                    }
                }

                // For property sale activity, only sales not coming from a pre-sale reset the
                // product's status to "D" and clear its dates, extra info, exclusive supplier and
                // NCM.
                if (Login.AtividadeImobiliariaCompraVenda && GerenciadorObjetos.EstaNuloOuZero(venda.codi_prevenda))
                {
                    itemProduto.ralritor_produto.stat_atual_imovel = "D";
                    itemProduto.ralritor_produto.data_alteracao = itemProduto.ralritor_produto.data_preco = null;
                    itemProduto.ralritor_produto.info_adicionais = "";
                    itemProduto.ralritor_produto.codi_fornecedor_exclusivo = itemProduto.ralritor_produto.codi_ncm = 0;
                }

                //Devolução Litro Abastecimento
                if (itemProduto.codi_leitura_abastecimento > 0)
                {
                    // The sold litres go back to the linked fuel reading. A missing reading is
                    // skipped, and the raw qtde_produto is used rather than the
                    // packaging-converted quantity.
                    var leitura = Contexto.ralritor_leitura_abastecimento.FirstOrDefault(p => p.codi_leitura_abastecimento == itemProduto.codi_leitura_abastecimento);

                    if (leitura != null)
                    {
                        leitura.qtde_litros_venda = leitura.qtde_litros_venda - (itemProduto.qtde_produto ?? 0);
                    }
                }

                // Controle de credito de banho e tosa
                ListaVendas.CreditoBanhoETosa(Contexto, itemProduto, qtdeProd.Value, "EXCLUIR");

                // Controle de crédito de creditos de estética e depilação
                ListaVendas.CreditoEsteticaDepilacao(Contexto, itemProduto, qtdeProd.Value, "EXCLUIR");

                // The two ListaVendas calls above adjust bath-and-grooming and aesthetics credits
                // with the base-unit quantity and the "EXCLUIR" mode. The item is deleted only
                // after every step that reads it.
                Contexto.ralritor_venda_item.DeleteObject(itemProduto);

                // Totals are recomputed before the save. A false result from GravaRegistro is
                // turned into an exception, so the same rollback path as any other failure runs.
                AtualizaTotais(venda);

                // Em seguida, Grava o registro e gera as movimentações de Banco e Caixa
                if (!TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true))
                    throw new Exception("a exclusão não foi gravada.");

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
            }
            catch (Exception erro)
            {
                // Any failure in the block above lands here, and the changes it made in the
                // context are undone before the message.
                DescartaAlteracoesDaExclusao(pendentesAntes);
                // The discard above skips the sale if it was already pending before this attempt,
                // so its discount is put back explicitly and the totals are recomputed to match.
                venda.valo_desconto = descontoAntes;
                AtualizaTotais(venda);
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + erro.Message);
                return;
            }
            #endregion

            // An empty grid means the last item was removed; focus goes to the sale date instead
            // of back to the grid.
            if (itensVendaDataGrid.Items.Count == 0)
            {
                // A última modificação que o usuário fez foi excluir o último produto da venda. Valor zera, e os campos trocam de ReadOnly.
                dataVendaTextBox.Focus();
                return;
            }

            itensVendaDataGrid.Focus();
            // The two simulated Tab presses move keyboard focus onward from the grid after a
            // successful deletion.
            KeyboardSimulator.KeyPress(Keys.Tab);
            KeyboardSimulator.KeyPress(Keys.Tab);
        }

        /// <summary>
        /// Reverts only the entities this attempt touched, by comparing the current pending entries
        /// with the snapshot. Newly added ones are detached; modified or deleted ones are refreshed
        /// from the database with StoreWins.
        /// </summary>
        private void DescartaAlteracoesDaExclusao(HashSet<object> pendentesAntes)
        {
            // ToList materializes the entries first, because detaching or refreshing changes the
            // state manager's entries while they are being walked.
            var entradas = Contexto.ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Modified | EntityState.Deleted)
                .Where(p => !p.IsRelationship && !pendentesAntes.Contains(p.Entity)).ToList();

            foreach (var entrada in entradas)
            {
                if (entrada.State == EntityState.Added)
                    Contexto.Detach(entrada.Entity);
                else
                    Contexto.Refresh(RefreshMode.StoreWins, entrada.Entity);
            }
        }

        /// <summary>
        /// Removes an item that is not in the product catalogue. It affects no stock, ingredients
        /// or credits; only the discount, the totals and the save are involved.
        /// </summary>
        private void excluirItemNaoCadButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Here the authorization comes before the sale checks, so the authorizer dialog can
            // appear even for a sale that is then refused.
            var permiteExcluirItem = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_ExcluirItemDaVendaSN, TipoPermissao.Desenvolvedor);

            if (!permiteExcluirItem)
            {
                var selecioneAutorizador = new AutorizacaoExclusaoItem(Permissoes.Ralritor_Movimento_Venda_ExcluirItemDaVendaSN);
                selecioneAutorizador.Owner = Window.GetWindow(this);
                selecioneAutorizador.SelecaoSucesso += (o, args) =>
                {
                    permiteExcluirItem = true;
                };
                selecioneAutorizador.ShowDialog();
            }
            if (!permiteExcluirItem) return;

            ralritor_venda venda = View.CurrentItem as ralritor_venda;

            if (venda.situ_venda != "A")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a venda já foi finalizada ou cancelada e seus itens não podem ser alterados.", CorFundo.Vermelho);
                return;
            }

            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da Venda.", CorFundo.Vermelho);
                return;
            }

            // SE O USUÁRIO ESTIVER ALTERANDO A DATA DA VENDA, NÃO PODEMOS EXCLUIR ITENS DA VENDA
            if (ItemAlterado != null && !GerenciadorObjetos.EstaNullOuMinValue(ItemAlterado.data_venda) && (venda.data_venda.Value.Date != ItemAlterado.data_venda.Value.Date))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ",  Quando está ALTERANDO a DATA da VENDA, NÃO é permitido EXCLUIR ITENS.", CorFundo.Vermelho);
                return;
            }

            if (!itensNaoCadVendaDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe("Opa! É necessario selecionar o Item que deseja Excluir.");
                return;
            }

            // As in the catalogued-item handler, only the item of the first selected cell is
            // taken.
            var itemProduto = itensNaoCadVendaDataGrid.SelectedCells.First().Item as ralritor_venda_item_nao_cad;

            try
            {
                // Caso o desconto seja dado em percentual, precisamos atualizar o vlor do desconto
                if (!GerenciadorObjetos.EstaNuloOuZero(venda.perc_desconto))
                {
                    // Same discount correction as for catalogued items, except that valo_total is
                    // used without a null fallback.
                    venda.valo_desconto = venda.valo_desconto - Math.Round(itemProduto.valo_total * (venda.perc_desconto ?? 0) / 100, 2);
                }

                Contexto.ralritor_venda_item_nao_cad.DeleteObject(itemProduto);

                // No snapshot is taken in this handler; the result of GravaRegistro only decides
                // whether the success message is shown.
                AtualizaTotais(venda);
                // Em seguida, Grava o registro e gera as movimentações de Banco e Caixa
                if (TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true))
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
            }
            catch (Exception erro)
            {
                // The exception message is shown and the handler goes on to the Tab press below.
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + erro.Message);
            }

            // The Tab press runs whether the deletion succeeded, failed or was not saved.
            KeyboardSimulator.KeyPress(Keys.Tab);
        }

        private void ticketButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A missing ticket layout on the access point falls back to layout 0.
            var layoutImpressao = Login.PontoDeAcesso.layo_ticket ?? 0;
            // The access point's printer model goes through the converter and is passed as a
            // string to the ticket printer.
            var modeloImpressora = new ConversorModeloImpressora().Convert(Login.PontoDeAcesso.mode_impressora_ticket, null, null, null).ToString();
            var venda = View.CurrentItem as ralritor_venda;
            var gerador = new GeradorTicket(venda, Contexto);

            gerador.ImprimeTicket(layoutImpressao, false, modeloImpressora);
        }

        private void nfeButton_OnClick(object sender, RoutedEventArgs e)
        {
            var venda = View.CurrentItem as ralritor_venda;

            // An NF-e is generated or shown only for sales in situation "F".
            if (!venda.situ_venda.Equals("F"))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa venda ainda não foi finalizada.", CorFundo.Laranja);
                return;
            }

            // Verificação de NF emitida
            if (venda.fiscal_nfe == null)
            {
                // Generation happens only when the sale has no NF-e yet. If one exists, the code
                // skips straight to showing its DANFE.
                if (MensagemAlerta.Pergunta("Não há Nota Fiscal gerada para essa venda. Deseja gerar uma Nota Fiscal agora?", CorFundo.Amarelo, BotoesVisiveis.SimNao) == BotaoSelecao.Nao) return;

                if (!Contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Empresa Atual não está cadastrada como emissora de Notas Fiscais Eletrônicas.", CorFundo.Laranja);
                    return;
                }

                // Customers whose nume_codigo_reduzido is below 11 are refused.
                if (venda.geral_relacionamento.nume_codigo_reduzido < 11)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível emitir Notas Fiscais para o cliente " + venda.geral_relacionamento.nome_razao_social + ".", CorFundo.Laranja);
                    return;
                }

                var itens = venda.ralritor_venda_item.ToList();
                // Products with no NCM block generation unless their stock control is "E" or their
                // type is "S".
                var listaSemNcm = itens.Where(p => p.ralritor_produto.fiscal_ncm == null && p.ralritor_produto.tipo_controle_estoque != "E" && p.ralritor_produto.tipo_produto != "S").ToList();

                if (listaSemNcm.Any())
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário informar o NCM dos produtos que serão mostrados a seguir...", CorFundo.Laranja);

                    var listaProdutos = new ListaProduto(Contexto);
                    {
                        // The product list opens as a popup, is forced to refresh and is filtered
                        // to the codes of the products without NCM. The view button is hidden for
                        // users without the product screen permission.
                        listaProdutos.ListaBaseTela.AbertaComoPopup = true;
                        listaProdutos.ListaBaseTela.ForcaAtualizacaoLista = true;
                        listaProdutos.ListaBaseTela.OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL);
                        listaProdutos.Filtro = p => listaSemNcm.Select(p2 => p2.codi_produto).Contains((p as ralritor_produto).codi_produto);
                    }
                    listaProdutos.ListaBaseTela.AtualizaLista();

                    var popup = new Popup(listaProdutos, Window.GetWindow(this));

                    popup.ShowDialog();

                    // The handler stops after the popup; the user has to press the button again
                    // once the NCMs are filled in.
                    return;
                }

                MensagemStatus.ExibeStatus("Aguarde...Emitindo a NF-e.");

                // These static fields on ListaNotasFiscais set the outgoing type "S" and model
                // "55" before GeradorNFe is called.
                ListaNotasFiscais.TipoNotaFiscal = "S";
                ListaNotasFiscais.ModeloNotaFiscal = "55";

                // The parameter decides between two paths. Any value other than "S" generates with
                // the true flag and treats only a non-empty result without "Sucesso" as failure.
                // "S" generates with the false flag and opens the invoice for review.
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_VISUALIZAR_A_NFE_GERADA_PELA_VENDA_ANTES_DE_TRANSMITIR_SN) != "S")
                {
                    GeradorNFe.GeraNFe(venda, itens, Contexto, Window.GetWindow(this), "NFE", 0, true, 0, 0, "");

                    // An empty ResultadoGeracaoNFe counts as success on this path.
                    if (!string.IsNullOrEmpty(GeradorNFe.ResultadoGeracaoNFe) && !GeradorNFe.ResultadoGeracaoNFe.Contains("Sucesso"))
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                        MensagemAlerta.Exibe(GeradorNFe.ResultadoGeracaoNFe + " \nA NF-e NÃO FOI GERADA.", CorFundo.Laranja);
                        return;
                    }
                }
                else
                {
                    GeradorNFe.GeraNFe(venda, itens, Contexto, Window.GetWindow(this), "NFE", 0, false, 0, 0, "");

                    // On this path, success requires the result to contain "Sucesso"; an empty
                    // result is reported as failure.
                    if (!string.IsNullOrEmpty(GeradorNFe.ResultadoGeracaoNFe) && GeradorNFe.ResultadoGeracaoNFe.Contains("Sucesso"))
                    {
                        var nfe = venda.fiscal_nfe;

                        var detalheNotaFiscal = new DetalheNotaFiscal(Contexto, nfe);
                        var popup = new Popup(detalheNotaFiscal, Window.GetWindow(this));

                        popup.ShowDialog();

                        // After the review popup closes, the invoice number is copied onto the
                        // sale and saved directly through Contexto.
                        venda.nume_nfe = nfe.ide_nNF;
                        Contexto.SaveChanges();
                    }
                    else
                    {
                        MensagemAlerta.Exibe("A NF-e NÃO FOI GERADA. Motivo:\n" + GeradorNFe.ResultadoGeracaoNFe, CorFundo.Laranja);
                        return;
                    }
                }

                MensagemStatus.LimpaMensagemStatus();
            }

            // Reached when an NF-e already existed or has just been generated; the DANFE is shown
            // whenever the sale has one.
            if (venda.fiscal_nfe != null)
            {
                var geradorDanfe = new GeradorDanfe(venda.fiscal_nfe, Contexto);
                geradorDanfe.ExibeDanfe();
            }
        }

        private void ItensVendaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Delete is always marked handled in this grid, so the grid itself never removes a
            // row. The deletion runs only when a cell is selected and not in edit mode.
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (itensVendaDataGrid.CelulaSelecionada != null && !itensVendaDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Checks the typed percentage when the box loses focus. Text that is not a number, or a
        /// value above 100, is replaced with the sale's stored percentage formatted "n2", and focus
        /// goes back to the box.
        /// </summary>
        private void PercDescontoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            ralritor_venda venda = View.CurrentItem as ralritor_venda;

            decimal percDesconto = 0;

            if (!decimal.TryParse(percDescontoVendaTextBox.Text, out percDesconto) || percDesconto > 100)
            {
                percDescontoVendaTextBox.Text = $"{venda.perc_desconto:n2}";

                percDescontoVendaTextBox.Focus();
            }
            else
            {
                // The discount value is recomputed only while the box is editable: valo_bruto
                // 250.00 at 8% gives 20.00. A read-only box keeps the existing valo_desconto.
                if(!percDescontoVendaTextBox.IsReadOnly)
                    venda.valo_desconto = Math.Round((venda.valo_bruto * percDesconto ).Value / 100, 2);

                decimal valorDesconto = venda.valo_desconto ?? 0;
                // Any positive discount makes columns 7 to 10 of the item grid read-only; a zero
                // discount does not set them back to editable here.
                if (valorDesconto > 0)
                {
                    for (int i = 7; i <= 10; i++)
                    {
                        itensVendaDataGrid.Columns[i].IsReadOnly = true;
                    }
                }
                // Totals are recomputed with the new discount only on the valid path; the invalid
                // path leaves them as they were.
                AtualizaTotais(venda);
            }
        }
    }
}
