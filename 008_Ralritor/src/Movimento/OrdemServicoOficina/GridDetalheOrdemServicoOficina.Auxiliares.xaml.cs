/*
 * Helpers for the workshop service order detail grid: static selectors over order items, the
 * wiring of event handlers to styles and buttons by connection id, and small scope classes. The
 * scope classes hold state that a method shares with its lambdas or with a dialog's Closed
 * handler. They tie the grid instance to the current order, so a handler that runs after a dialog
 * closes can update both the order and the grid's controls. Call SemProduto before ProdutoSemNcm,
 * because ProdutoSemNcm reads the linked product without checking it for null.
 */
using System;
using System.Linq;
using System.Windows;
using Ralritor.Movimento.Venda;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    public partial class GridDetalheOrdemServicoOficina
    {
        /// <summary>
        /// True when the item has no linked product; use it as a guard before any selector that
        /// dereferences ralritor_produto.
        /// </summary>
        private static bool SemProduto(ralritor_o_s_oficina_item p)
        {
            return p.ralritor_produto == null;
        }

        /// <summary>
        /// Has the DependencyPropertyChangedEventHandler signature, so it can be attached to a
        /// property-changed event and move focus to PrimeiroCampo whenever that property changes.
        /// </summary>
        private void FocarPrimeiroCampo(object sender, DependencyPropertyChangedEventArgs args)
        {
            this.PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Gross value before discount, computed from unit price and quantity rather than read from
        /// a stored field; e.g. 12.50 × 4 gives 50.00. ValorTotal, by contrast, returns the stored
        /// valo_total.
        /// </summary>
        private static decimal ValorBruto(ralritor_o_s_oficina_item p)
        {
            return (p.valo_unitario * p.qtde_produto);
        }

        private static decimal ValorTotal(ralritor_o_s_oficina_item p)
        {
            return p.valo_total;
        }

        private static decimal ValorDesconto(ralritor_o_s_oficina_item p)
        {
            return p.valo_desconto;
        }

        /// <summary>
        /// Returns the same field as ValorDesconto.
        /// </summary>
        private static decimal ValorDescontoItem(ralritor_o_s_oficina_item p)
        {
            return p.valo_desconto;
        }

        private static decimal QuantidadeProduto(ralritor_o_s_oficina_item p)
        {
            return p.qtde_produto;
        }

        /// <summary>
        /// Uses string != comparisons, so a null tipo_controle_estoque or tipo_produto still counts
        /// as a product that needs an NCM.
        /// </summary>
        private static bool ProdutoSemNcm(ralritor_o_s_oficina_item p)
        {
            // An NCM is not required for products with stock control type "E" or for services
            // (tipo_produto "S"). ralritor_produto must be non-null, so run SemProduto first.
            return p.ralritor_produto.fiscal_ncm == null && p.ralritor_produto.tipo_controle_estoque != "E" && p.ralritor_produto.tipo_produto != "S";
        }

        /// <summary>
        /// Maps connection ids to handlers: the grouped ids are cell styles that receive focus
        /// handlers, and the remaining ids are buttons. An id not listed is ignored. Each cast
        /// assumes the id matches the target's type; a mismatch throws InvalidCastException.
        /// </summary>
        private void ConectaEventosEstilo(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 49:
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 59:
                case 60:
                case 61:
                case 62:
                case 63:
                case 67:
                case 68:
                case 69:
                case 70:
                case 71:
                case 72:
                    // Adding setters only works while the style is still unsealed, because WPF
                    // rejects changes to Setters once a style is sealed.
                    this.AdicionaEventosFocoCelula((Style)target);
                    break;
                // Buttons 46 and 56 share the incluirItemButton_GotFocus handler, although their
                // Click handlers differ.
                case 46:
                    ((TitaniumButton)target).Click += new RoutedEventHandler(this.incluirItemButton_OnClick);
                    ((TitaniumButton)target).GotFocus += new RoutedEventHandler(this.incluirItemButton_GotFocus);
                    break;
                case 47:
                    ((TitaniumButton)target).Click += new RoutedEventHandler(this.excluirItemButton_OnClick);
                    break;
                case 56:
                    ((TitaniumButton)target).Click += new RoutedEventHandler(this.incluirItemNaoCadButton_OnClick);
                    ((TitaniumButton)target).GotFocus += new RoutedEventHandler(this.incluirItemButton_GotFocus);
                    break;
                case 57:
                    ((TitaniumButton)target).Click += new RoutedEventHandler(this.excluirItemNaoCadButton_OnClick);
                    break;
                case 64:
                    ((TitaniumButton)target).Click += new RoutedEventHandler(this.incluirServicoExecutarButton_OnClick);
                    break;
                case 65:
                    ((TitaniumButton)target).Click += new RoutedEventHandler(this.excluirServicoExecutarButton_OnClick);
                    break;
                case 73:
                    ((TitaniumButton)target).Click += new RoutedEventHandler(this.incluirItemCustoOSButton_OnClick);
                    break;
                case 74:
                    ((TitaniumButton)target).Click += new RoutedEventHandler(this.excluirItemCustoOSButton_OnClick);
                    break;
            }
        }

        /// <summary>
        /// Each call appends two new setters, so calling it twice for one style would raise both
        /// focus handlers twice per event.
        /// </summary>
        private void AdicionaEventosFocoCelula(Style style)
        {
            style.Setters.Add(new EventSetter(UIElement.GotFocusEvent, new RoutedEventHandler(this.ItensDataGridCell_GotFocus)));
            style.Setters.Add(new EventSetter(UIElement.LostFocusEvent, new RoutedEventHandler(this.ItensDataGridCell_LostFocus)));
        }

        private sealed class EscopoOrdemServico
        {
            public ralritor_o_s_oficina itemAtual;
        }

        /// <summary>
        /// Pairs an item with the enclosing order scope, giving access to both the item and the
        /// current order.
        /// </summary>
        private sealed class EscopoItemAusente
        {
            public GridDetalheOrdemServicoOficina.EscopoOrdemServico escopoOrdemServico;
            public ralritor_o_s_oficina_item itemAusente;
        }

        private sealed class EscopoAno
        {
            public int anoAtual;
            public GridDetalheOrdemServicoOficina grid;
        }

        /// <summary>
        /// Holds state for the payment definition dialog; selecaoParcela_Closed sets resultado,
        /// which the caller can read after the dialog closes.
        /// </summary>
        private sealed class EscopoPagamento
        {
            public ralritor_o_s_oficina itemAtual;
            public short? codigoFormaPagamento;
            public short? codigoCliente;
            public cash_forma_pagamento formaPagamento;
            public bool resultado;
            public SelecaoParcelas selecaoParcela;
            public GridDetalheOrdemServicoOficina grid;

            internal void selecaoParcela_Closed(object sender, EventArgs e)
            {
                // Recalculates totals before the installment check, so the comparison uses
                // whatever AtualizaTotais leaves in valo_liquido.
                grid.AtualizaTotais();
                if (selecaoParcela.pagamentoFinalizado)
                {
                    // The installment sum must reach the net value; e.g. 60 + 40 = 100 against 100
                    // passes. If the payment method requires cheques, at least one installment
                    // must also have modality 4 or 5. When finalised but short, resultado keeps
                    // its previous value.
                    if (itemAtual.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela) >= itemAtual.valo_liquido && (!TrataBooleano.EhVerdadeiro(formaPagamento.exig_cheques) || TrataBooleano.EhVerdadeiro(formaPagamento.exig_cheques) && itemAtual.ralritor_o_s_oficina_parcela.Any(p => p.nume_modalidade == 4 || p.nume_modalidade == 5)))
                        resultado = true;
                }
                else
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário concluir a Definição de Pagamento da O.S. para gravá-la.", CorFundo.Vermelha, 0);
                    resultado = false;
                }
                // Any installment locks both discount fields and hides the reset button; removing
                // every installment unlocks them again.
                if (itemAtual.ralritor_o_s_oficina_parcela.Any())
                {
                    grid.zerarDescontosButton.Visibility = Visibility.Hidden;
                    grid.percDescontoVendaTextBox.defineEditavel(false);
                    grid.valorDescontoVendaTextBox.defineEditavel(false);
                }
                else
                {
                    grid.zerarDescontosButton.Visibility = Visibility.Visible;
                    grid.percDescontoVendaTextBox.defineEditavel(true);
                    grid.valorDescontoVendaTextBox.defineEditavel(true);
                }
            }

            /// <summary>
            /// True only when the item's stock write-off date falls strictly before the order date;
            /// a missing date on either side gives false.
            /// </summary>
            internal bool BaixaAnteriorOrdem(ralritor_o_s_oficina_item p)
            {
                DateTime? dataBaixaEstoque = p.data_baixa_estoque;
                DateTime? dataOrdemServicoOficina = this.itemAtual.data_ordem_servico_oficina;

                if (dataBaixaEstoque.HasValue && dataOrdemServicoOficina.HasValue)
                    return dataBaixaEstoque.GetValueOrDefault() < dataOrdemServicoOficina.GetValueOrDefault();
                return false;
            }

            internal void AtualizaKmProximaTroca(ralritor_o_s_oficina_item p)
            {
                // Items without a product, or whose product has no positive change interval, leave
                // the next-change km untouched.
                if (p.ralritor_produto == null || p.ralritor_produto.prox_troca_km <= 0)
                    return;

                // E.g. current km 50000 with an interval of 5000 gives 55000. This is stored if no
                // value is set yet (0) or the stored value is higher, so across items the nearest
                // change wins.
                if (this.itemAtual.veic_km_prox_troca == 0 || this.itemAtual.veic_km_prox_troca > this.itemAtual.veic_km_atual + p.ralritor_produto.prox_troca_km)
                    this.itemAtual.veic_km_prox_troca = this.itemAtual.veic_km_atual + p.ralritor_produto.prox_troca_km;
            }
        }

        private sealed class EscopoCodigoItem
        {
            public int codigoItemAtual;
        }

        private sealed class EscopoUsuario
        {
            public ralritor_o_s_oficina itemAtual;
            public short? codigoUsuario;
        }

        /// <summary>
        /// Carries the discount authorisation dialog and its outcome. resultadoAutorizacaoDesconto
        /// starts false and becomes true only in the Closed handler.
        /// </summary>
        private sealed class EscopoAutorizacaoDesconto
        {
            public GridDetalheOrdemServicoOficina.EscopoUsuario escopoUsuario;
            public AutorizacaoDesconto autorizacaoDesconto;
            public bool resultadoAutorizacaoDesconto;

            internal void autorizacaoDesconto_Closed(object sender, EventArgs e)
            {
                // The dialog sets the authorising user's code only when a user authorises, so a
                // dialog cancelled or closed with the code still 0 leaves the result false.
                if (this.autorizacaoDesconto.CodigoUsuarioAutorizacaoDesconto == 0)
                    return;
                // Records the authorising user as the order's responsible user.
                this.escopoUsuario.itemAtual.codi_usuario_responsavel = new short?(this.autorizacaoDesconto.CodigoUsuarioAutorizacaoDesconto);
                this.resultadoAutorizacaoDesconto = true;
            }
        }

        private sealed class EscopoCodigoItemAtual
        {
            public int codigoItemAtual;
        }

        private sealed class EscopoItemProduto
        {
            public ralritor_o_s_oficina_item itemProduto;

            /// <summary>
            /// Product codes match when both hold the same value or both are null; null against 0
            /// does not match. Matching codes still require equal totals, e.g. code 10 with totals
            /// 80 and 80 gives true.
            /// </summary>
            internal bool MesmoServicoExecutar(ralritor_o_s_oficina_servico_executar p)
            {
                int? codiProduto = p.codi_produto;
                int? codiProdutoItem = this.itemProduto.codi_produto;
                if (codiProduto.GetValueOrDefault() == codiProdutoItem.GetValueOrDefault() && codiProduto.HasValue == codiProdutoItem.HasValue)
                    return this.itemProduto.valo_total == p.valo_total;
                else
                    return false;
            }
        }

        private sealed class EscopoItemNaoCadastrado
        {
            public ralritor_o_s_oficina_item_nao_cad itemProduto;

            internal bool MesmoServicoExecutar(ralritor_o_s_oficina_servico_executar p)
            {
                // Compares the description by ordinal Equals, which requires a non-null
                // desc_produto_servico, then requires equal totals.
                if (this.itemProduto.desc_produto_servico.Equals(p.desc_servico))
                    return p.valo_total == this.itemProduto.valo_total;
                else
                    return false;
            }
        }

        private sealed class EscopoServicoExecutar
        {
            public ralritor_o_s_oficina_servico_executar itemProduto;

            /// <summary>
            /// Applies the same matching rule as EscopoItemProduto.MesmoServicoExecutar, starting
            /// from the service-to-execute side.
            /// </summary>
            internal bool MesmoItem(ralritor_o_s_oficina_item p)
            {
                int? codiProduto = p.codi_produto;
                int? codiProdutoItem = itemProduto.codi_produto;
                if (codiProduto.GetValueOrDefault() == codiProdutoItem.GetValueOrDefault() && codiProduto.HasValue == codiProdutoItem.HasValue)
                    return p.valo_total == itemProduto.valo_total;
                else
                    return false;
            }

            /// <summary>
            /// Reverse of EscopoItemNaoCadastrado.MesmoServicoExecutar. Here p.desc_produto_servico
            /// must be non-null.
            /// </summary>
            internal bool MesmoItemNaoCadastrado(ralritor_o_s_oficina_item_nao_cad p)
            {
                if (p.desc_produto_servico.Equals(itemProduto.desc_servico))
                    return p.valo_total == itemProduto.valo_total;
                else
                    return false;
            }
        }

        private sealed partial class EscopoSelecaoItem
        {
            /// <summary>
            /// Holds the current order, payment method code, selection dialog and grid for the item
            /// selection flow.
            /// </summary>
            public ralritor_o_s_oficina itemAtual;
            public short? codiFormaPagamento;
            public SelecaoItemOSOficina selecao;
            public GridDetalheOrdemServicoOficina grid;
        }
    }
}
