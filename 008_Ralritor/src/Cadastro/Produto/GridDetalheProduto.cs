/*
 * Checks a product record before it is saved and returns false to stop the save or true to let it
 * go ahead. Each check reads the current item from View and shows an alert, focuses the field
 * involved and returns false at the first failure. The checks cover required fields, duplicates in
 * the active and inactive product tables, the NCM, prices, units, scale barcodes, the EAN/GTIN
 * check digit and dimensions. Along the way it also edits data: it sets default fields, copies a
 * changed NCM into unsent outgoing invoice items and syncs the product type into inventory rows.
 * Company parameters read through GerenciadorParametros switch some checks on or off.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using Titanium.Utilitarios;
using Cash;
using Titanium;
using System.Xml.Linq;
using Ralritor.Utilitarios;

namespace Ralritor.Cadastro.Produto
{
    public partial class GridDetalheProduto : System.Windows.Controls.UserControl, Titanium.Controles.IDetalheGrid
    {
        /// <summary>
        /// Returns true only if every check passes, or if the user confirms past the prompts. Any
        /// false return leaves the earlier side effects in place, such as the stock-control change
        /// and the NCM update.
        /// </summary>
        public bool AntesDeGravar()
        {
            // The item is cast without a null check, so every line below needs View to hold a
            // ralritor_produto.
            ralritor_produto item = View.CurrentItem as ralritor_produto;
            if (string.IsNullOrWhiteSpace(item.nome_produto))
            {
                Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, O Nome/Identificação  do PRODUTO não foi informado.", Titanium.Controles.CorFundo.Vermelho, 0);
                nomeProdutoTextBox.Focus();
                return false;
            }
            // A product of type "S" is forced to have no stock control, whatever the form shows.
            if (item.tipo_produto == "S") item.tipo_controle_estoque = "N";
            // The revenue nature is required only while its panel is visible. Hiding the panel
            // turns this check off.
            if (NaturezaReceitaStackPanel.Visibility == System.Windows.Visibility.Visible && item.codi_natureza_receita_pis_cofins.EstaNuloOuZero())
            {
                Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, é necessario informar a NATUREZA DA RECEITA p/ PIS/COFINS.", Titanium.Controles.CorFundo.Cinza, 0);
                naturezaReceitaComboBox.Focus();
                return false;
            }
            // The tax combination check is skipped entirely when
            // ListaProduto.TipoProdutoMercadoria is "S".
            if (ListaProduto.TipoProdutoMercadoria != "S")
            {
                var CombinacaoTributariaSelecionado = item.codi_combinacao_tributaria;
                // When the panel is hidden, the conditional yields false, so a missing combination
                // is only rejected while the panel is visible.
                if (combinacaoTributariaStackPanel.Visibility == Visibility.Visible ? (int?)CombinacaoTributariaSelecionado == null : false)
                {
                    Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, é obrigatorio informar a combinação tributária", Titanium.Controles.CorFundo.Vermelho, 0);
                    combinacaoTributariaComboBox.Focus();
                    return false;
                }
            }
            //VERIFICANDO EMBALAGEM S/S
            if (possuiUnidadeEmbalagemCheckBox.IsChecked == true ? (item.codi_unidade_medida_embalagem.EstaNuloOuZero() || item.codi_unidade_medida_embalagem == item.codi_unidade_medida_unitaria ||
                item.qtde_unidade_embalagem <= 1) : false)
            {
                // This runs when packaging is ticked and the packaging unit is empty or zero, or
                // equals the unit of sale, or the quantity per package is 1 or less. For example,
                // a box of 1 is rejected, but a box of 12 in a different unit passes.
                Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, sobre as informações de Embalagem:\na unidade de Medida por Embalagem deve ser diferente da Unidade de Medida Unitária;\na quantidade de Unidades por Embalagem deve ser MAIOR que 1.", Titanium.Controles.CorFundo.Cinza, 0);
                UnidadeMedidaEmbalagemComboBox.Focus();
                return false;
            }
            //VERIFICA DUPLICIDADE DO PRODUTO POR NOME
            if (Contexto.ralritor_produto.Any(p => p.nome_produto == item.nome_produto && p.codi_marca_fabricante == item.codi_marca_fabricante && p.nume_referencia_fabricante == item.nume_referencia_fabricante && p.codi_produto != item.codi_produto))
            {
                // This repeats the Any predicate to load the clashing record, whose barcode is
                // shown so the user can find it. Matching needs name, brand and manufacturer
                // reference all equal, and excludes the item's own codi_produto so editing a
                // record does not clash with itself.
                ralritor_produto pxc = Contexto.ralritor_produto.First(p => p.nome_produto == item.nome_produto && p.codi_marca_fabricante == item.codi_marca_fabricante && p.nume_referencia_fabricante == item.nume_referencia_fabricante && p.codi_produto != item.codi_produto);
                Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, este PRODUTO já foi cadastrado com Código {pxc.codi_barras}", Titanium.Controles.CorFundo.Vermelho, 0);
                nomeProdutoTextBox.Focus();
                return false;
            }
            // The same three-field match runs against the inactive table, so a deactivated product
            // still blocks a new one with the same identity.
            if (Contexto.ralritor_produto_inativo.Any(p => p.nome_produto == item.nome_produto && p.codi_marca_fabricante == item.codi_marca_fabricante && p.nume_referencia_fabricante == item.nume_referencia_fabricante && p.codi_produto != item.codi_produto))
            {
                ralritor_produto_inativo pxc = Contexto.ralritor_produto_inativo.First(p => p.nome_produto == item.nome_produto && p.codi_marca_fabricante == item.codi_marca_fabricante && p.nume_referencia_fabricante == item.nume_referencia_fabricante && p.codi_produto != item.codi_produto);
                Titanium.Controles.MensagemAlerta.Exibe($"Este PRODUTO já foi cadastrado e está INATIVO, reative-o se quiser movimentá-lo.", Titanium.Controles.CorFundo.Vermelho, 0);
                nomeProdutoTextBox.Focus();
                return false;
            }
            //VERIFICADO DUPLICIDADE DO PRODUTO
            if (item.codi_barras > 0 && Contexto.ralritor_produto.Any(p => p.codi_barras == item.codi_barras && p.codi_produto != item.codi_produto))
            {
                ralritor_produto pxc = Contexto.ralritor_produto.First(p => p.codi_barras == item.codi_barras && p.codi_produto != item.codi_produto); // PEGA O PRODUTO QUE ESTÁ COM O CODIGO INFORMADO
                Titanium.Controles.MensagemAlerta.Exibe("Este CÓDIGO DE PRODUTO já foi cadastrado para\n" + pxc.nome_produto, Titanium.Controles.CorFundo.Vermelho, 0);
                codigoBarrasTextBox.Focus();
                return false;
            }
            if (item.codi_barras > 0 && Contexto.ralritor_produto_inativo.Any(p => p.codi_barras == item.codi_barras && p.codi_produto != item.codi_produto))
            {
                ralritor_produto_inativo pxc = Contexto.ralritor_produto_inativo.First(p => p.codi_barras == item.codi_barras && p.codi_produto != item.codi_produto); // PEGA O PRODUTO QUE ESTÁ COM O CODIGO INFORMADO
                Titanium.Controles.MensagemAlerta.Exibe("Este CÓDIGO já foi cadastrado para o produto" + pxc.nome_produto + " e está INATIVO, reative-o se quiser movimentá-lo.", Titanium.Controles.CorFundo.Vermelho, 0);
                codigoBarrasTextBox.Focus();
                return false;
            }
            //VERIFICA DUPLICIDADE NA REFERENCIA
            if (!string.IsNullOrEmpty(item.nume_referencia_fabricante) && Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_BLOQUEAR_DUPLICIDADE_DE_REFERENCIA_NO_CADASTRO_DE_PRODUTOS_SN) == "S")
            {
                if (Contexto.ralritor_produto.Any(p => p.nume_referencia_fabricante == item.nume_referencia_fabricante && p.codi_produto != item.codi_produto))
                {
                    ralritor_produto pxc = Contexto.ralritor_produto.First(p => p.nume_referencia_fabricante == item.nume_referencia_fabricante && p.codi_produto != item.codi_produto);
                    Titanium.Controles.MensagemAlerta.Exibe("Esta REFERÊNCIA já foi cadastrada.\nProduto:" + pxc.codi_barras + "-" + pxc.nome_produto, Titanium.Controles.CorFundo.Vermelho, 0);
                    numeroReferenciaTextBox.Focus();
                    return false;
                }
                if (Contexto.ralritor_produto_inativo.Any(p => p.nume_referencia_fabricante == item.nume_referencia_fabricante && p.codi_produto != item.codi_produto))
                {
                    ralritor_produto_inativo pxc = Contexto.ralritor_produto_inativo.First(p => p.nume_referencia_fabricante == item.nume_referencia_fabricante && p.codi_produto != item.codi_produto);
                    Titanium.Controles.MensagemAlerta.Exibe("Esta REFERÊNCIA já foi cadastrada e o produto está INATIVO.\nProduto:" + pxc.codi_barras + "-" + pxc.nome_produto + ",\nreative-o se quiser movimentá-lo.", Titanium.Controles.CorFundo.Vermelho, 0);
                    numeroReferenciaTextBox.Focus();
                    return false;
                }
            }
            //########################################################################
            // VERIFICIA SE SERÁ NECESSÁRIO CRIAR O ALERTA QUE OS PRECOS FORAM ALTERADOS
            //########################################################################
            if (!string.IsNullOrEmpty(numeroNcmEdicaoTextBox.Text))
            {
                // An NCM shorter than 8 characters is rejected, and the box is cleared before
                // focus returns so the user types it again in full.
                if (numeroNcmEdicaoTextBox.Text.Length < 8)
                {
                    Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, você informou apenas o Capítulo/Posição do NCM.\nÉ necessário informar o NCM completo com 8 Dígitos.", Titanium.Controles.CorFundo.Cinza, 0);
                    numeroNcmEdicaoTextBox.Text = "";
                    numeroNcmEdicaoTextBox.Focus();
                    return false;
                }
                else
                {
                    //###########################################
                    // ATUALIZA NCM DAS NFE/NFCE NÃO TRANSMITIDAS
                    //###########################################
                    if (!View.IsAddingNew)
                    {
                        // This compares against NumeroNcmAnterior, so the invoice update runs only
                        // when the NCM text actually changed during this edit.
                        if (numeroNcmEdicaoTextBox.Text != NumeroNcmAnterior)
                        {

                            Titanium.Controles.MensagemStatus.ExibeStatus("Atualizando NCM nas NF-e/NFC-e NÃO TRANSMITIDAS...", Titanium.Controles.CorFundo.Almostblack);
                            if (Contexto.fiscal_nfe_item.Any(p => p.codi_produto == item.codi_produto)) // SE O PRODUTO TIVER NO ITEM DA NFE/NFCE
                            {
                                // This collects the ids of outgoing ("S") invoices that are still
                                // GRAVADA or EM CONTINGÊNCIA. Invoices in any other state keep the
                                // NCM they were issued with.
                                var notasNaoTransmitidas = Contexto.fiscal_nfe.Where(p => p.tipo_nfe_entrada_saida == "S" && (p.situ_nfe == "GRAVADA" || p.situ_nfe == "EM CONTINGÊNCIA")).Select(p => p.codi_nfe).ToList(); // COLOCA NUMS DAS NOTAS NÃO TRANSMITIDAS EM UMA LISTA
                                // The id list is materialised first so that Contains can filter
                                // items by invoice id in a second query.
                                var listaItensNfeQueTemOProdutoQRecemFoi = Contexto.fiscal_nfe_item.Where(p => notasNaoTransmitidas.Contains((int)p.codi_nfe) && p.codi_produto == item.codi_produto).ToList(); // PEGA APENAS OS ITENS DA NFE/NFCE QUE PERTENCEM A LISTA E TEM O PRODUTO                                
                                foreach (fiscal_nfe_item itemnfe in listaItensNfeQueTemOProdutoQRecemFoi) // PERCORRE ELES PARA ALTERAR O CODIGO DO PRODUTO
                                {
                                    // Both the NCM key and its text are overwritten on each
                                    // matching item. These are changes to loaded entities, and
                                    // nothing is saved here.
                                    itemnfe.codi_ncm = item.codi_ncm;
                                    itemnfe.nume_ncm = numeroNcmEdicaoTextBox.Text;
                                }
                            }// SE O PRODUTO TIVER NO ITEM DA NFE/NFCE

                        }
                    }
                    //###########################################
                    // FIM
                    //###########################################

                }

            }
            // This applies to type "P" only. A first sale price at or below the purchase price
            // asks for confirmation, and answering No sends focus back to the sale price. For
            // example, a purchase price of 10.00 and a sale price of 10.00 triggers the prompt.
            if (item.prec_unitario1 <= item.prec_compra && item.tipo_produto == "P")
                if (Titanium.Controles.MensagemAlerta.Pergunta(
                    Titanium.Login.UsuarioRegistrado.nome_usuario + ", Confirma os Preços ?\n de COMPRA: " + precoCompraUnitarioTextBox.Text + "\n de VENDA: " + precoVendaUnitario1TextBox.Text, Titanium.Controles.CorFundo.Vermelho, Titanium.Controles.BotoesVisiveis.SimOuNao, 0) == Titanium.Controles.BotaoSelecao.Nao)
                {
                    precoVendaUnitario1TextBox.Focus();
                    return false;
                }
            //########################################################################
            // FIM
            //########################################################################

            //########################################################################
            // VERIFICA SE AS UNIDADE DE MEDIDA INFORMADAS SÃO IGUAIS
            //########################################################################
            if (unidadeMedidaNfeStackPanel.Visibility == Visibility.Visible ? possuiUnidadeNfeCheckBox.IsChecked.Value == true ? item.codi_unidade_medida_unitaria == item.codi_unidade_medida_nfe : false : false)
            {
                Titanium.Controles.MensagemAlerta.Exibe("As unidades de Medida Unitária e para NF-e devem ser distintas entre si.", Titanium.Controles.CorFundo.Vermelho, 0);
                UnidadeMedidaNfeComboBox.Focus();
                return false;
            }
            // Once an NF-e unit is chosen, its conversion factor must be positive, because zero or
            // negative quantities are refused. No field is focused in this case.
            if (unidadeMedidaNfeStackPanel.Visibility == Visibility.Visible && !item.codi_unidade_medida_nfe.EstaNuloOuZero() && item.qtde_unidade_nfe <= 0)
            {
                Titanium.Controles.MensagemAlerta.Exibe("Opa. O fator de conversão para Unidade de Medida da NFe deve ser Maior que 0.", Titanium.Controles.CorFundo.Cinza, 0);
                return false;
            }

            //########################################################################
            // VERIFICA CÓDIGO DE BARRAS INFORMADO NA CARGA DA BALANÇA
            //########################################################################

            //VERIFICO SE É CARGA DE BALANÇA TOLEDO OU FILIZOLA INICIA EM 2 COM TAMANHO 13
            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_TOLEDO_SN) == "S" ||
               Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_FILIZOLA_SN) == "S")
                if (codigoBarrasTextBox.Text.Substring(0, 1) == "2" && codigoBarrasTextBox.Text.Length == 13)
                {
                    Titanium.Controles.MensagemAlerta.Exibe("Códigos de Barras com 13 dígitos iniciados pelo nº ‘2’ SÃO RESERVADOS PARA ETIQUETA DE BALANÇA.", Titanium.Controles.CorFundo.Vermelho, 0);
                    codigoBarrasTextBox.Focus();
                }
            // A scale product whose barcode exceeds 999999, meaning seven or more digits, is
            // warned about. As above, the method goes on without returning.
            if (TrataBooleano.EhVerdadeiro(item.stat_produto_balanca) && item.codi_barras > 999999)
            {
                Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, O Código de Barras de Produto de Balança pode ter no MÁXIMO 6 dígitos.", Titanium.Controles.CorFundo.Vermelho, 0);
                codigoBarrasTextBox.Focus();
            }
            //########################################################################


            //########################################################################
            // VERIFICA CÓDIGO DE BARRAS EAN/GTIN PARA VERIFICAR O ÚLTIMO DÍGITO
            //########################################################################
            int tam = item.codi_barras.ToString().Count();
            // Only lengths 8, 12 and 13, the EAN-8, UPC-12 and EAN-13 forms, get a check-digit
            // test. Other lengths pass untested.
            if (tam == 8 || tam == 12 || tam == 13)
            {
                //http://www.gs1br.org/codigo-de-barras-gs1/como-calcular-o-digito-verificador-de-um-gtin
                //Digito verificador
                //Nas representações do shared string TextBox e XML types sem um formato em comum, 
                //o código GTIN deverá possuir preenchimento à esquerda de zeros para completar os 14 posições,
                //incluindo o dígito verificador. Por exemplo, o GTIN-12, 614141000036, corresponde a 00614141000036.
                string cod = item.codi_barras.ToString().PadLeft(13, '0');
                int CodigoControle = 0;
                // This weights the 12 digits before the check digit, using 1 at odd positions and
                // 3 at even ones. For 0000012345670 the sum is 3+2+9+4+15+6+21 = 60.
                for (int i = 1; i < 13; i++) // percorre o array 1º posição até a 12º
                {
                    // EXTRAI O DÍGITO ANTERIOR NA POSIÇÃO X E MULTIPIL          
                    int ind = Int32.Parse(cod.Substring(i - 1, 1)) *
                                (i == 1 ? 1 : i % 2 == 0 ? 3 : 1);   // SE FOR O 1 º IRA MULTIPLICAR POR 1,  DO SEGUNDO PARA FRENTE SE FUWM PAR: 3 OU IMPAR: 1
                    CodigoControle += ind;
                }
                // Padding to 5 and taking index 4 gives the sum's last digit. For example, a sum
                // of 54 becomes "00054" and yields 4, so the check digit is 10 - 4 = 6.
                string calc = CodigoControle.ToString().PadLeft(5, '0');   //PEGA A SOMA DO ALGOTRITMO E PADPA COM 5 DIGITOS      
                int digitoVerificador = 10 - Int32.Parse(calc.Substring(4, 1)); // O DÍTIGO REAL SERÁ  10 - O ÚLTIMO DÍGITO SOMADO
                // A last digit of 0 would give 10, which wraps to 0. The sum 60 above gives 0,
                // which matches the code's last digit.
                if (digitoVerificador == 10) digitoVerificador = 0; // SE O DÍGITO FOR 10 O DIGITO FINAL É 0
                if (digitoVerificador.ToString() != cod.Substring(12, 1)) // SE O ÚLTIMO DÍGITO DO CODIGO INFORMADO FOR DIFERENTE DO DIGITO
                {
                    // The prompt defaults to No and proposes the corrected code. Any answer other
                    // than Yes stops the save, and Yes keeps the wrong digit.
                    if (MessageBox.Show("Opa ! O Código de Barras EAN-" + tam + " nº " + item.codi_barras + " será recusado em transmissão de NF-e porque o ÚLTIMO DÍGITO deve ser " + digitoVerificador.ToString() + ".\n" + "Portanto, o Código de Barras correto é " + item.codi_barras.ToString().Substring(0, item.codi_barras.ToString().Length - 1) + digitoVerificador + ". Deseja mesmo gravar com o dígito errado ?"
                      , "Confirmação", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) != MessageBoxResult.Yes)
                    {
                        return false;
                    }
                }
            }

            //########################################################################
            // VERIFICA CUBICAGEM ########
            //########################################################################
            if (TrataBooleano.EhVerdadeiro(aceitaCubicagemCheckBox.IsChecked))
            {
                // This ensures one dimensions row exists. All reads and writes below use First(),
                // so only the first row is kept up to date.
                if ((View.CurrentItem as ralritor_produto).ralritor_cubicagem_produto.Any() == false)
                    (View.CurrentItem as ralritor_produto).ralritor_cubicagem_produto.Add(new ralritor_cubicagem_produto());

                // Each dimension must parse as a decimal greater than zero. The value is stored on
                // the row before the next one is checked, so a later failure leaves the earlier
                // dimensions written.
                if (!(decimal.TryParse(alturaTextBox.Text, out decimal altura) && altura > 0))
                {
                    Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, altura inválida.", Titanium.Controles.CorFundo.Cinza, 0);
                    alturaTextBox.Focus();
                    return false;
                }
                (View.CurrentItem as ralritor_produto).ralritor_cubicagem_produto.First().altu_peca_metro = altura;

                if (!(decimal.TryParse(comprimentoTextBox.Text, out decimal comprimento) && comprimento > 0))
                {
                    Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, Comprimento inválido.", Titanium.Controles.CorFundo.Cinza, 0);
                    comprimentoTextBox.Focus();
                    return false;
                }
                (View.CurrentItem as ralritor_produto).ralritor_cubicagem_produto.First().comp_peca_metro = comprimento;

                if (!(decimal.TryParse(larguraTextBox.Text, out decimal largura) && largura > 0))
                {
                    Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, Largura inválida.", Titanium.Controles.CorFundo.Cinza, 0);
                    larguraTextBox.Focus();
                    return false;
                }
                (View.CurrentItem as ralritor_produto).ralritor_cubicagem_produto.First().larg_peca_metro = largura;

                (View.CurrentItem as ralritor_produto).ralritor_cubicagem_produto.First().tota_peca_metro_cubico = altura * largura * comprimento; // CALCULA
                aceitaCubicagemCheckBox.IsChecked = true;
            }

            //########################################################################
            // EVITA NA EDIÇÃO DE CADASTRO DE PRODUTO COM TIPO 'P' DE PRODUTO E NOVO RECEBER O VALOR '0'
            //########################################################################
            if (View.IsAddingNew && item.tipo_produto == "P")
            {
                // A new product with no current cost takes the purchase price as both current and
                // average cost.
                if (item.prec_custo_atual_unitario == 0) item.prec_custo_atual_unitario = item.prec_custo_medio_unitario = item.prec_compra;
                if (TrataBooleano.EhVerdadeiro(item.stat_grade_lote) || TrataBooleano.EhVerdadeiro(item.stat_grade_tamanho) ||
                    TrataBooleano.EhVerdadeiro(item.stat_grade_cor) || TrataBooleano.EhVerdadeiro(item.stat_grade_vencimento)) // QND CADASTR DE ALGUMA GRADE OTIVE O CODIBARRAS SEQUENCIAL CORRESPONDENTE EX: 5 IRÁ NO CODIBARRAS 5, MOTIVO: COD BARRAS É COMO O PRODUT É IDENFICADO
                {
                    // New products with any grade (lot, size, colour or expiry) are limited to 6
                    // barcode characters.
                    if (codigoBarrasTextBox.Text.Length > 6)
                    {
                        Titanium.Controles.MensagemAlerta.Exibe("Opa ! O nº do Código de Barras de Produtos que tem Grade pode ter no MÁXIMO 6 Dígitos(999999).", Titanium.Controles.CorFundo.Cinza, 0);
                        codigoBarrasTextBox.Focus();
                        return false;
                    }
                    // This finds the parent DetalheBase and turns off its success notice for this
                    // save. TryFindParent is assumed to find one, since the result is used without
                    // a check.
                    Titanium.Utilitarios.TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).NotificaGravacaoSucesso = false; // TO NÂO ALERTA PARA TIRAR
                }
                // The date is rebuilt from text to drop the time of day, and the time from
                // "HH:mm:ss" text to drop fractions of a second.
                item.data_preco = System.DateTime.Parse(System.DateTime.Now.ToString("dd/MM/yyyy"));
                item.hora_preco = System.TimeSpan.Parse(System.DateTime.Now.ToString("HH:mm:ss"));
            }
            // Service kinds such as bath, grooming, medical, aesthetic and laser hide the
            // composition button. Other products show it only when the kit/combo/package parameter
            // is "S", and otherwise collapse it.
            if (item.stat_banho_petvet || item.stat_tosa_petvet || item.stat_procedimento_medico || item.stat_sessao_estetica || item.stat_sessao_laser) // SE A ESCOLHA DO PRODUTO NÃO FOR KIT, COMBO, PACOTE OURECITA OCULTA O BOTÃO COMPOSIÇÃOn
                composicaoProdutoButton.Visibility = Visibility.Hidden;
            else // SE FOR MOSTRA NORMALAMENTE
                composicaoProdutoButton.Visibility = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) == "S" ? Visibility.Visible : Visibility.Collapsed;
            //########################################################################
            // VERIFICA NA TABELA INVENTARIO SE O TIPO MUDOU NO INVENTARIO ALTERA TAMBEM
            //########################################################################
            if (Contexto.fiscal_inventario.Any(p => p.codi_produto == item.codi_produto && p.tipo_produto != item.tipo_produto)) Contexto.fiscal_inventario.Where(p => p.codi_produto == item.codi_produto && p.tipo_produto != item.tipo_produto).ToList().ForEach(ipj => ipj.tipo_produto = item.tipo_produto);
            // Reached only after every blocking check has passed or been confirmed.
            return true;
        }
    }
}//End of namespace Ralritor
