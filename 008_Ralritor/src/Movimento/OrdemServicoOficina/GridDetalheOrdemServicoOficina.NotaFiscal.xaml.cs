/*
 * Handles the NF-e button on the service order detail grid. For the selected order it either opens
 * the electronic invoice already linked to it, or builds an in-memory sale from the order's items
 * and passes it to GeradorNFe to issue one. Before generating, it stops when the company is not an
 * issuer, when the customer's reduced code is below 11, or when products lack an NCM. In that last
 * case it opens a product list filtered to the order instead. Invoice numbers are written back to
 * the order and saved only after the modal dialogs close.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Gourmet;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.NotaFiscal;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

// ReSharper disable PossibleNullReferenceException
// ReSharper disable RedundantAssignment
// ReSharper disable RedundantStringFormatCall

namespace Ralritor.Movimento.OrdemServicoOficina
{
    /// <summary>
    /// Interaction logic for GridDetalheOrdemServicoOficina.xaml
    /// </summary>
    public partial class GridDetalheOrdemServicoOficina : IDetalheGrid, INotifyPropertyChanged
    {
        private void nfeButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Works on whatever row the grid view currently has selected. No selection, or an item
            // of another type, ends the method silently.
            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            if (itemAtual == null)
                return;

            // Only orders whose situation code is "U" continue. Any other value stops with a
            // warning.
            if (itemAtual.situ_ordem_servico_oficina != "U")
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, esta O.S. ainda NÃO foi FATURADA.");
                return;
            }

            // The lookup matches both the invoice key stored on the order and the logged-in
            // company. An invoice with the same key under another company is not found, so it
            // falls to the generation branch.
            var notaFiscal = Contexto.fiscal_nfe.FirstOrDefault(p => (p.codi_nfe == itemAtual.codi_nfe) && (p.codi_empresa == EmpresaRegistrada.codi_empresa));
            if (notaFiscal != null)
            {
                var detalheNf = new DetalheNotaFiscal(Contexto, notaFiscal);
                var popUp = new Popup(detalheNf, Window.GetWindow(this));
                popUp.ShowDialog();

                // The popup is modal, so this comparison runs after the user closes it. The number
                // is copied and saved only when it differs.
                if (itemAtual.nume_nfe != notaFiscal.ide_nNF)
                {
                    itemAtual.nume_nfe = notaFiscal.ide_nNF;
                    Contexto.SaveChanges();
                }

                GerenciadorMemoria.LimpaLixo();
            }
            else
            {
                // Declining here stops before any check or write.
                if (MensagemAlerta.Pergunta($"{UsuarioRegistrado.nome_usuario}, não há NF-e gerada para essa O.S. Posso gerar uma NF-e agora ?") == BotaoSelecao.Nao)
                    return;

                if (!Contexto.fiscal_emissor_nf.Any(p => (p.codi_empresa == EmpresaRegistrada.codi_empresa)))
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a Empresa Atual não está cadastrada como emissora de Notas Fiscais Eletrônicas.");
                    return;
                }
                // A null reduced code passes this check. Only values below 11 block issuing.
                if (itemAtual.geral_relacionamento.nume_codigo_reduzido != null && itemAtual.geral_relacionamento.nume_codigo_reduzido < 11)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não é possível emitir Notas Fiscais para o cliente {itemAtual.geral_relacionamento.nome_razao_social}.");
                    return;
                }

                // Collects items whose product exists but has no NCM, skipping products with stock
                // control code "E" or product type "S". Items with no product at all are left for
                // the loop below. The list is stored on the order itself.
                itemAtual.listaSemNcm = itemAtual.ralritor_o_s_oficina_item.Where(p => (p.ralritor_produto != null) && (p.ralritor_produto.fiscal_ncm == null) && (p.ralritor_produto.tipo_controle_estoque != "E") && p.ralritor_produto.tipo_produto != "S").ToList();

                if (itemAtual.listaSemNcm.Any())
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, é necessário informar o NCM dos produtos que serão mostrados a seguir...");

                    // Filters the product list to the codes used by the order and forces a
                    // refresh. The view button is hidden when the user lacks view permission on
                    // the product register. After this popup closes the method ends, so generating
                    // needs another button press.
                    var telaProduto = new ListaProduto(Contexto) { ListaBaseTela = { AbertaComoPopup = true, ForcaAtualizacaoLista = true, OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar) }, Filtro = p => itemAtual.ralritor_o_s_oficina_item.Select(s => s.codi_produto).Contains(((ralritor_produto)p).codi_produto) };
                    telaProduto.ListaBaseTela.AtualizaLista(false);
                    var popup = new Popup(telaProduto, Window.GetWindow(this));
                    popup.ShowDialog();
                }
                else
                {
                    // These are static settings on ListaNotasFiscais, set as shared state before
                    // generation rather than passed to GeraNFe.
                    ListaNotasFiscais.ModeloNotaFiscal = "55";
                    ListaNotasFiscais.TipoNotaFiscal = "S";


                    // The sale is never added to a context set here. It only carries the order's
                    // data to the generator.
                    var venda = new ralritor_venda();

                    var cliente = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);

                    venda.codi_relacionamento_cliente = itemAtual.codi_relacionamento_cliente;
                    venda.geral_relacionamento = cliente;
                    venda.tipo_atend_balcao_delivery = "B";
                    venda.obse_venda = "";
                    venda.data_venda = itemAtual.data_saida_veiculo_aeronave;
                    venda.valo_bruto = itemAtual.valo_bruto;
                    venda.valo_liquido = itemAtual.valo_liquido;


                    // ToList takes a snapshot of the items. One item without a product aborts the
                    // whole generation before anything is issued.
                    foreach (var item in itemAtual.ralritor_o_s_oficina_item.ToList())
                    {
                        var produto = item.ralritor_produto;
                        if (produto == null)
                        {
                            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, falta cadastrar algum Produto.");
                            return;
                        }

                        var itemVendaBalcao = new ralritor_venda_item
                        {
                            codi_produto = produto.codi_produto,
                            codi_unidade_medida = produto.codi_unidade_medida_unitaria,
                            qtde_produto = item.qtde_produto,
                            info_adicionais = item.info_adicionais,
                            valo_desconto = 0,
                            perc_encargos_sobre_venda = 0,
                            valo_total = item.valo_total
                        };

                        // The unit price is total divided by quantity, rounded to 4 places: a
                        // total of 100 over quantity 3 gives 33.3333. A null or zero quantity
                        // leaves the unit price unset instead of dividing by zero.
                        if (!itemVendaBalcao.qtde_produto.EstaNuloOuZero())
                            itemVendaBalcao.valo_unitario = Math.Round((itemVendaBalcao.valo_total / itemVendaBalcao.qtde_produto).Value, 4);

                        venda.ralritor_venda_item.Add(itemVendaBalcao);
                    }

                    var itensVenda = venda.ralritor_venda_item.ToList();

                    // The generator reports its outcome through the static ResultadoGeracaoNFe. It
                    // fills venda.codi_nfe and venda.fiscal_nfe, which the next lines read.
                    GeradorNFe.GeraNFe(venda, itensVenda, Contexto, Window.GetWindow(this), "NFE");

                    // Assigned whatever the outcome; a null key becomes 0.
                    itemAtual.codi_nfe = venda.codi_nfe ?? 0;

                    // Success is detected only by the result text containing "Sucesso". Null or
                    // empty text counts as failure.
                    if (!string.IsNullOrEmpty(GeradorNFe.ResultadoGeracaoNFe) && GeradorNFe.ResultadoGeracaoNFe.Contains("Sucesso"))
                    {
                        {
                            var nota = venda.fiscal_nfe;
                            var detalheNf = new DetalheNotaFiscal(Contexto, nota);
                            var popUp = new Popup(detalheNf, Window.GetWindow(this));
                            popUp.ShowDialog();

                            itemAtual.nume_nfe = nota.ide_nNF;
                            // This save persists both codi_nfe and nume_nfe set on the order
                            // above.
                            Contexto.SaveChanges();
                        }
                    }
                    else
                    {
                        MensagemAlerta.Exibe("A NF-e NÃO FOI GERADA. Motivo:\n" + GeradorNFe.ResultadoGeracaoNFe);
                    }

                    // The caption switches to the view label after any attempt, successful or not.
                    nfeButton.Titulo = "Visualizar _NFe";
                    GerenciadorMemoria.LimpaLixo();
                }
            }
        }


    }
}
