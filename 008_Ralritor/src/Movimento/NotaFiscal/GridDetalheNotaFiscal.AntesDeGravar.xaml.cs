/*
 * Checks and completes the note fiscal currently selected in View before it is saved, returning
 * false at the first failing rule and true when all pass. Each failure shows a message or a
 * Sim/Nao question through MensagemAlerta, moves focus to the related field and stops there.
 * Passing checks also write into the entity: they clear whichever emitter and recipient side is
 * unused, copy name, document and address data into the ide_emit_* and ide_dest_* fields, build
 * the nature of operation text and set the status. They also rebuild the 44-digit access key and
 * run GeradorNFe's payment and tax routines. At the end the method advances the emitter's
 * next-number counter in Contexto.
 */
using System;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Ralritor;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Application = System.Windows.Application;
using Clipboard = System.Windows.Clipboard;
using ComboBox = System.Windows.Controls.ComboBox;
using ComboBoxItem = System.Windows.Controls.ComboBoxItem;
using ContextMenu = System.Windows.Controls.ContextMenu;
using DataFormats = System.Windows.DataFormats;
using DataObject = System.Windows.DataObject;
using DragDropEffects = System.Windows.DragDropEffects;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;
using Timer = System.Timers.Timer;
using UserControl = System.Windows.Controls.UserControl;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    ///     Interaction logic for GridDetalheNotaFiscal.xaml
    /// </summary>
    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
    {
         public bool AntesDeGravar()
        {
            // The rest of the method reads and writes this one entity. Every check assumes a
            // fiscal_nfe is selected.
            var itemAtual = View.CurrentItem as fiscal_nfe;
            if (itemAtual.total_ICMSTot_vNF < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Nota Fiscal não pode ter valor menor que zero.");
                cfopComboBox.Focus();
                // After focusing the CFOP combo, a simulated Tab moves focus on to the next
                // control.
                KeyboardSimulator.KeyPress(Keys.Tab);
                return false;
            }

            // Payment mode code used here only in comparisons against nume_modalidade on the
            // payment rows.
            short codigoSemPagamento = 90;
            // All returns true on an empty collection, so a zero total with no payment rows also
            // reaches this confirmation. Answering anything but Sim aborts the save.
            if (itemAtual.total_ICMSTot_vNF == 0 && itemAtual.fiscal_nfe_modalidade_pagamento.All(p => p.nume_modalidade == codigoSemPagamento))
            {
                if (MensagemAlerta.Pergunta(@"Posso GRAVAR a NF com Valor TOTAL igual a R$ 0,00 ?", CorFundo.Vermelho, BotoesVisiveis.Sim_Nao) != BotaoSelecao.Sim)
                {
                    cfopComboBox.Focus();
                    KeyboardSimulator.KeyPress(Keys.Tab);
                    return false;
                }
            }
            else if ((ListaNotasFiscais.TipoNotaFiscal == "S" && (itemAtual.total_ICMSTot_vNF != itemAtual.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade) && itemAtual.fiscal_nfe_modalidade_pagamento.All(p => p.nume_modalidade == codigoSemPagamento))))
            {
                detalharParcelasButton.Focus();
                DetalharParcelasButton_OnClick(null, null);
                return false;
            }

            // Type "T" notes need a relationship emitter; other types may use a company emitter
            // instead, resolved further down.
            if (ListaNotasFiscais.TipoNotaFiscal == "T" && itemAtual.geral_relacionamento_emitente == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Falta informar o Emitente da NF-e.");
                relacionamentoRemetenteComboBox.Focus();
                return false;
            }

            if (string.IsNullOrWhiteSpace(itemAtual.ide_serie))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário preencher a série da Nota Fiscal.");
                serieTextBox.Focus();
                return false;
            }

            if (itemAtual.ide_nNF.EstaNuloOuZero())
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ",  informe o Número da da Nota Fiscal.");
                numeroNfeTextBox.Focus();
                return false;
            }

            // The movement date may not precede the emission date. The label text is reused in the
            // message so it reads Entrada or Saída as shown on screen.
            if (itemAtual.ide_dSaiEnt < itemAtual.ide_dEmi)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ",  a data da " + dataHoraMovimentoLabel.Content + " não pode ser anterior à Emissão.");
                dataMovimentoTextBox.Focus();
                return false;
            }

            // A future movement date is allowed only when the user confirms it. Any answer other
            // than Nao continues.
            if (itemAtual.ide_dSaiEnt > DateTime.Today)
            {
                if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", você confirma a data da " + dataHoraMovimentoLabel.Content + " para data FUTURA ? ", CorFundo.Amarelo, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Nao)
                {
                    dataMovimentoTextBox.Focus();
                    return false;
                }
            }

            // Dates before the client's active period are rejected outright, with no confirmation.
            if (itemAtual.ide_dSaiEnt < ClienteValrazo.data_periodo_ativo)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é permitido data da " + dataHoraMovimentoLabel.Content + " anterior ao Período Ativo.", CorFundo.Vermelho);
                dataMovimentoTextBox.Focus();
                return false;
            }

            // An empty or minimum SPED date defaults to the movement date. The following
            // comparison then only prompts when the user set a different value.
            if (itemAtual.data_sped.EstaNullOuMinValue()) itemAtual.data_sped = itemAtual.ide_dSaiEnt;
            if (itemAtual.ide_dSaiEnt.Value.ToString("yyyyMM") != itemAtual.data_sped.Value.ToString("yyyMM"))
            {
                // The wording picks "Entrada" when tipo_nfe_entrada_saida is contained in "ET", so
                // E or T, and "Saída" otherwise.
                if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + @", você confirma o MÊS de lançamento no SPED diferente do Mês da " + ("ET".Contains(itemAtual.tipo_nfe_entrada_saida) ? "Entrada" : "Saída") + " ? ", CorFundo.Amarelo, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Nao)
                {
                    dataSpedTextBox.Focus();
                    return false;
                }
            }

            // For outgoing notes tipo_ind_emit decides which emitter side is kept: "0" keeps the
            // company and drops the relationship, any other value keeps the relationship. Both the
            // navigation property and its code are reset so the entity stays consistent.
            if (itemAtual.tipo_nfe_entrada_saida == "S")
            {
                if (itemAtual.tipo_ind_emit == "0")
                {
                    itemAtual.geral_relacionamento_emitente = null;
                    itemAtual.codi_relacionamento_emitente = 0;
                }
                else
                {
                    itemAtual.sistema_empresa_emitente = null;
                    itemAtual.codi_empresa_emitente = 0;
                }
            }
            // The recipient is a relationship ("R") or a company, never both. The unused side is
            // cleared here so the branch at the destination block picks the right source.
            if (itemAtual.tipo_destinatario == "R")
            {
                itemAtual.codi_empresa_destinatario = 0;
                itemAtual.sistema_empresa_destinatario = null;
            }
            else
            {
                itemAtual.codi_relacionamento_destinatario = 0;
                itemAtual.geral_relacionamento_destinatario = null;
            }

            // A relationship emitter takes precedence over a company emitter when filling the
            // ide_emit_* fields.
            if (itemAtual.geral_relacionamento_emitente != null)
            {
                var relacionamento = itemAtual.geral_relacionamento_emitente;

                itemAtual.ide_emit_xNome = relacionamento.nome_razao_social.Trunca(60);
                itemAtual.ide_emit_xFant = relacionamento.nome_fantasia.Trunca(60);
                // Physical persons ("F") are checked against the access key by CPF and legal
                // persons by CNPJ. The question is asked only when the key has 44 digits, the
                // document is filled and the key text does not contain it.
                if (relacionamento.tipo_fisica_juridica == "F")
                {
                    itemAtual.ide_emit_cpf = relacionamento.nume_cpf;
                    // In the key the 14-digit emitter field starts at index 6. A CPF is padded
                    // with three leading zeros there, as the key built below also does, so the CPF
                    // itself starts at index 9.
                    if (itemAtual.protNFe_infProt_chNFe.RemoveNaoNumeros().Length == 44
                        && !string.IsNullOrEmpty(itemAtual.ide_emit_cpf) 
                        && !itemAtual.protNFe_infProt_chNFe.Contains(itemAtual.ide_emit_cpf))
                    if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", O CPF do Emitente INFORMADO NA CHAVE (" + itemAtual.protNFe_infProt_chNFe.Substring(9, 11).FormataCpf(false) + ") está diferente do CADASTRO do EMITENTE (" + itemAtual.ide_emit_cpf.FormataCpf(false) + ").\nEssa situação pode ocorrer se a NF foi emitida pelo SITE DA SEFAZ.\nPosso Gravar a NF assim mesmo ?", CorFundo.Amarelo, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Nao)
                    {
                        relacionamentoRemetenteComboBox.Focus();
                        return false;
                    }
                }
                else
                {
                    itemAtual.ide_emit_cnpj = relacionamento.nume_cnpj;
                    if (itemAtual.protNFe_infProt_chNFe.RemoveNaoNumeros().Length == 44
                        && !string.IsNullOrEmpty(itemAtual.ide_emit_cnpj) 
                        && !itemAtual.protNFe_infProt_chNFe.Contains(itemAtual.ide_emit_cnpj))
                    if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", O CNPJ do Emitente INFORMADO NA CHAVE (" + itemAtual.protNFe_infProt_chNFe.Substring(6, 14).FormataCnpj(false) + ") está diferente do CADASTRO do EMITENTE (" + itemAtual.ide_emit_cnpj.FormataCnpj(false) + ").\nPosso Gravar a NF assim mesmo ?", CorFundo.Amarelo, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Nao)
                    {
                        relacionamentoRemetenteComboBox.Focus();
                        return false;
                    }

                }

                // The state registration is reduced to digits. The tax regime code is fixed at "3"
                // for relationship emitters, and an empty street number becomes "SN".
                itemAtual.ide_emit_ie = relacionamento.nume_ie.RemoveNaoNumeros();
                itemAtual.ide_emit_crt = "3";
                itemAtual.ide_emit_xLgr = relacionamento.ende_logradouro.RemoveAcentos();
                itemAtual.ide_emit_xCpl = relacionamento.ende_complemento;
                itemAtual.ide_emit_nro = string.IsNullOrEmpty(relacionamento.ende_nume) ? "SN" : relacionamento.ende_nume;
                itemAtual.ide_emit_xBairro = relacionamento.ende_bairro;
                itemAtual.ide_emit_cep = relacionamento.ende_cep;
                itemAtual.ide_emit_codi_municipio = relacionamento.codi_municipio;
            }
            else
            {
                // A company emitter is looked up in the Titanium login context by
                // codi_empresa_emitente. If no company has that code, the user is asked to choose
                // one.
                var empresaEmitente = Login.ContextoTitanium.sistema_empresa.FirstOrDefault(p => p.codi_empresa == itemAtual.codi_empresa_emitente);

                if (empresaEmitente == null)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Falta informar a Empresa Emitente da NF-e.");
                    empresaEmitenteComboBox.Focus();
                    return false;
                }

                // The company's dedicated emitter name and trade name win when filled; otherwise
                // the general name fields are used.
                itemAtual.ide_emit_xNome = string.IsNullOrEmpty(empresaEmitente.nome_razao_social_emitente) ? empresaEmitente.nome_razao_social : empresaEmitente.nome_razao_social_emitente;
                itemAtual.ide_emit_xFant = string.IsNullOrEmpty(empresaEmitente.nome_fantasia_emitente) ? empresaEmitente.nome_fantasia : empresaEmitente.nome_fantasia_emitente;
                itemAtual.ide_emit_cnpj = empresaEmitente.nume_cnpj;
                itemAtual.ide_emit_cpf = empresaEmitente.nume_cpf;
                itemAtual.ide_emit_ie = empresaEmitente.nume_inscricao_estadual.Replace("-", "").Replace(".", "");
                itemAtual.ide_emit_crt = empresaEmitente.codi_regime_tributario;
                itemAtual.ide_emit_xLgr = empresaEmitente.ende_logradouro;
                itemAtual.ide_emit_xCpl = empresaEmitente.ende_complemento;
                itemAtual.ide_emit_nro = string.IsNullOrEmpty(empresaEmitente.ende_numero) ? "SN" : empresaEmitente.ende_numero;
                itemAtual.ide_emit_xBairro = empresaEmitente.ende_bairro;
                itemAtual.ide_emit_cep = empresaEmitente.ende_cep;
                itemAtual.ide_emit_codi_municipio = empresaEmitente.codi_municipio;
                // An emitter without CNPJ is treated as a physical person and must use a series
                // from 920 to 969. A series that does not parse leaves x at 0 and fails the range.
                if (string.IsNullOrEmpty(itemAtual.ide_emit_cnpj))
                {
                    short x = 0;
                    short.TryParse(itemAtual.ide_serie, out x);
                    if (x < 920 || x>969)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a série da NF-e para emitente Pessoa Física deve ser 920 a 969.");
                        serieTextBox.Focus();
                        return false;
                    }
                }

            }

            // For model 65 with no recipient relationship, the text typed in the recipient combo,
            // uppercased, becomes the recipient name and no other recipient data is filled.
            if (itemAtual.ide_mod == "65" && itemAtual.codi_relacionamento_destinatario.EstaNuloOuZero())
            {
                itemAtual.ide_dest_xNome = relacionamentoDestinatarioComboBox.Text.ToUpper();
            }
            else if (itemAtual.geral_relacionamento_destinatario != null)
            {
                var relacionamento = itemAtual.geral_relacionamento_destinatario;

                // A recipient relationship without a municipality blocks the save. No field
                // receives focus here.
                if (relacionamento.codi_municipio.EstaNuloOuZero())
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o cadastro do Destinatário da NFe está sem Município");
                    return false;
                }

                itemAtual.ide_dest_xNome = relacionamento.nome_razao_social.Trunca(60);
                // CPF or CNPJ is copied only when nume_codigo_reduzido is above 10. The other
                // document field is blanked so only one of them is filled.
                if (relacionamento.nume_codigo_reduzido > 10)
                {
                    if (relacionamento.tipo_fisica_juridica == "F")
                    {
                        itemAtual.ide_dest_cpf = relacionamento.nume_cpf;
                        itemAtual.ide_dest_cnpj = "";
                    }
                    else
                    {
                        itemAtual.ide_dest_cnpj = relacionamento.nume_cnpj;
                        itemAtual.ide_dest_cpf = "";
                    }
                    
                }
                // The state registration becomes "" when empty, "ISENTO" when it contains "ISEN",
                // and its digits only otherwise.
                itemAtual.ide_dest_ie = string.IsNullOrEmpty(relacionamento.nume_ie) ? "" : relacionamento.nume_ie.Contains("ISEN") ? "ISENTO" : relacionamento.nume_ie.RemoveNaoNumeros();
                itemAtual.ide_dest_xLgr = relacionamento.ende_logradouro.Trunca(60);
                itemAtual.ide_dest_xCpl = relacionamento.ende_complemento;
                itemAtual.ide_dest_nro = string.IsNullOrEmpty(relacionamento.ende_nume) ? "SN" : relacionamento.ende_nume;
                itemAtual.ide_dest_xBairro = relacionamento.ende_bairro;
                itemAtual.ide_dest_cep = relacionamento.ende_cep;
                itemAtual.ide_dest_codi_municipio = relacionamento.codi_municipio;
            }
            else if (itemAtual.sistema_empresa_destinatario != null)
            {
                var empresa = itemAtual.sistema_empresa_destinatario;

                itemAtual.ide_dest_xNome = empresa.nome_razao_social;
                itemAtual.ide_dest_cnpj = empresa.nume_cnpj;
                // A company recipient always gets its CNPJ, and its CPF only when the CNPJ is
                // empty.
                if (string.IsNullOrEmpty(empresa.nume_cnpj)) itemAtual.ide_dest_cpf = empresa.nume_cpf;
                itemAtual.ide_dest_ie = empresa.nume_inscricao_estadual.RemoveNaoNumeros();
                itemAtual.ide_dest_xLgr = empresa.ende_logradouro.Trunca(60);
                itemAtual.ide_dest_xCpl = empresa.ende_complemento;
                itemAtual.ide_dest_nro = string.IsNullOrEmpty(empresa.ende_numero) ? "SN" : empresa.ende_numero;
                itemAtual.ide_dest_xBairro = empresa.ende_bairro;
                itemAtual.ide_dest_cep = empresa.ende_cep;
                itemAtual.ide_dest_codi_municipio = empresa.codi_municipio;
                // The relationship combo selection and code are cleared so a company recipient is
                // not mixed with a stale relationship.
                relacionamentoDestinatarioComboBox.SelectedValue = null;
                itemAtual.codi_relacionamento_destinatario = 0;

            }


            if (!itemAtual.codi_cfop.EstaNuloOuZero()) 
            {
                // With a header CFOP, the nature of operation comes from that CFOP's
                // natu_operacao. First requires the CFOP to exist in Contexto.fiscal_cfop.
                itemAtual.ide_natOp = Contexto.fiscal_cfop.First(p => p.codi_cfop == itemAtual.codi_cfop).natu_operacao;

                    // When no item uses the header CFOP, the user can either copy it to every item
                    // or go back. The code shown to the user is the first four characters of the
                    // combo text.
                    if (itemAtual.fiscal_nfe_item.All(p=>p.codi_cfop != itemAtual.codi_cfop))
                    {
                        if (MensagemAlerta.Pergunta(@"A CFOP " + this.cfopComboBox.Text.Substring(0, 4) + " NÃO está presente nos itens.\nPosso atribuir a CFOP " + this.cfopComboBox.Text.Substring(0, 4) + " a TODOS os itens da NFe ?", CorFundo.Amarelo, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Sim)
                        {
                            foreach (var itemMercadoria in itemAtual.fiscal_nfe_item) itemMercadoria.codi_cfop = itemAtual.codi_cfop;
                        }
                        else
                        {
                            this.cfopComboBox.Focus();
                            return false;
                        }
                    }


            }
            else if (itemAtual.fiscal_nfe_item.Count > 0)
            {
                // Without a header CFOP, the most frequent item CFOP gives the nature of
                // operation. Ties keep the group that first appears in item order, so items A, B,
                // B choose B, and A, B choose A.
                var codigoCfopMaisFrequente = itemAtual.fiscal_nfe_item.GroupBy(p => p.codi_cfop).OrderByDescending(p => p.Count()).First().Key;
                if (codigoCfopMaisFrequente != null)
                {
                    var primeiraCfopMaisFrequente = Contexto.fiscal_cfop.FirstOrDefault(p => p.codi_cfop == codigoCfopMaisFrequente);
                    if (primeiraCfopMaisFrequente != null)
                        itemAtual.ide_natOp = primeiraCfopMaisFrequente.natu_operacao;
                }
            }
            else
            {
                // No header CFOP and no items leaves nothing to derive the nature of operation
                // from, so the save is refused.
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", NÃO é possível Gravar a NF-e sem itens e sem CFOP.");
                cfopComboBox.Focus();
                return false;
            }


            var inconsist = "";
            // For notes other than outgoing ones, each item's CFOP must agree with its product
            // type. All mismatches are collected into one message instead of stopping at the first
            // item.
            if (itemAtual.tipo_nfe_entrada_saida != "S")
            {
                foreach (var itemMercadoria in itemAtual.fiscal_nfe_item.ToList())
                {
                    var tipoProduto = itemMercadoria.ralritor_produto.tipo_produto;
                    var cfopEsperada = "";
                    var cfopParaTestar = "???";
                    // The item's loaded CFOP is used when present, otherwise it is looked up by
                    // code. The first filled variant (state, interstate, international) supplies
                    // the test code by dropping its first character and keeping the next three, so
                    // "1406" gives "406".
                    var cfopDoItem = itemMercadoria.fiscal_cfop ?? Contexto.fiscal_cfop.FirstOrDefault(p => p.codi_cfop == itemMercadoria.codi_cfop);
                    if (cfopDoItem == null) { }
                    else if (!string.IsNullOrEmpty(cfopDoItem.cfop_estadual)) cfopParaTestar = cfopDoItem.cfop_estadual.Substring(1, 3);
                    else if (!string.IsNullOrEmpty(cfopDoItem.cfop_interestadual)) cfopParaTestar = cfopDoItem.cfop_interestadual.Substring(1, 3);
                    else if (!string.IsNullOrEmpty(cfopDoItem.cfop_internacional)) cfopParaTestar = cfopDoItem.cfop_internacional.Substring(1, 3);

                    // Code "949" is accepted for any product type. When no CFOP is found, "???"
                    // stays and fails every type that has a rule.
                    if (cfopParaTestar == "949") { }
                    else
                    {

                        // The allowed codes per type are I: 406 or 551, C: 407 or 556, U: 101, E:
                        // 125, P: 102 or 403. Contains tests are substring tests on the list text.
                        // Other product types are not checked.
                        if (tipoProduto == "I" && !"406,551".Contains(cfopParaTestar)) cfopEsperada = "X.406, X.551";
                        else if (tipoProduto == "C" && !"407, 556".Contains(cfopParaTestar)) cfopEsperada = "X.407, X.556";
                        else if (tipoProduto == "U" && cfopParaTestar != "101") cfopEsperada = "X.101";
                        else if (tipoProduto == "E" && cfopParaTestar != "125") cfopEsperada = "X.125";
                        else if (tipoProduto == "P" && !"102,403".Contains(cfopParaTestar)) cfopEsperada = "X.102, X.403";

                        if (!string.IsNullOrEmpty(cfopEsperada)) inconsist += @"Item " + itemMercadoria.nume_item + " CFOP Esperada: " + cfopEsperada + "\n";

                    }
                }


                if (!string.IsNullOrEmpty(inconsist))
                {
                    MensagemAlerta.Exibe("Não foi possível gravar a NF-e por inconsistência:\n" + inconsist);
                    cfopComboBox.Focus();
                    return false;
                }
            }

            // When emitter and recipient share a state registration, each item whose CFOP
            // description starts with VENDA or COMPRA asks for confirmation, one question per such
            // item.
            if (!string.IsNullOrEmpty(itemAtual.ide_emit_ie) && itemAtual.ide_emit_ie == itemAtual.ide_dest_ie)
            {
                var cfops = Contexto.fiscal_cfop.Where(p => p.desc_cfop.StartsWith("VENDA") || p.desc_cfop.StartsWith("COMPRA")).ToList();

                foreach (var notaFiscalItem in itemAtual.fiscal_nfe_item.ToList())
                {

                    if (cfops.Any(p => p.codi_cfop == notaFiscalItem.codi_cfop))
                    if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", essa CFOP não deve ser usada quando a Inscrição Estadual do Destinatário é a mesma do Remetente.\nQuer continuar assim mesmo ? ", CorFundo.Azul, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Nao)
                    {
                        cfopComboBox.Focus();
                        return false;
                    }
                }
            }

            // The "*" placeholder in the nature of operation is replaced according to
            // TipoCfopEstadualInter: "E" inside the state, "I" to another state, "N" abroad.
            if (TipoCfopEstadualInter == "E") itemAtual.ide_natOp = itemAtual.ide_natOp.Replace("*", "DENTRO DO ESTADO");
            else if (TipoCfopEstadualInter == "I") itemAtual.ide_natOp = itemAtual.ide_natOp.Replace("*", "PARA FORA DO ESTADO");
            else if (TipoCfopEstadualInter == "N") itemAtual.ide_natOp = itemAtual.ide_natOp.Replace("*", "PARA O EXTERIOR");

            // Purpose "2" (complementary) and "3" (adjustment) prefix the text. The truncation to
            // 80 characters is applied after the prefix, so the prefix always survives.
            if (itemAtual.ide_finNFe == "2") itemAtual.ide_natOp = "NF-e COMPLEMENTAR-" + itemAtual.ide_natOp;
            if (itemAtual.ide_finNFe == "3") itemAtual.ide_natOp = "NF-e DE AJUSTE - " + itemAtual.ide_natOp;

            itemAtual.ide_natOp = itemAtual.ide_natOp.Trunca(80);

            // Notes whose status is contained in "EM DIGITAÇÃO_NOVA", or that have no protocol
            // number, become "GRAVADA". This happens before the key block, which reads that
            // status.
            if ("EM DIGITAÇÃO_NOVA".Contains(itemAtual.situ_nfe) || string.IsNullOrEmpty(itemAtual.protNFe_infProt_nProt)) itemAtual.situ_nfe = "GRAVADA";
            if (itemAtual.ide_mod == "55" || itemAtual.ide_mod == "65")
            {
                // For type "T" the key is typed by the user and only needs 44 digits. A null key
                // fails, but an empty string passes this test.
                if (ListaNotasFiscais.TipoNotaFiscal == "T")
                {
                    if (itemAtual.protNFe_infProt_chNFe == null || (!string.IsNullOrEmpty(itemAtual.protNFe_infProt_chNFe) && itemAtual.protNFe_infProt_chNFe.RemoveNaoNumeros().Length < 44))
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a CHAVE da NF-e deve conter 44  dígitos NUMÉRICOS.");
                        chaveAcessoTextBox.Focus();
                        return false;
                    }
                }
                else if (itemAtual.protNFe_infProt_chNFe.RemoveNaoNumeros().Length == 44)
                {
                    // Emission type "7" is used when the company parameter for SVC-RS contingency
                    // is "S", and "1" otherwise.
                    itemAtual.ide_tpEmis = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_ATIVAR_EMISSAO_DE_NFE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S" ? "7" : "1";

                    var chaveNfe = itemAtual.ide_cUF + itemAtual.ide_dEmi.Value.ToString("yyMM") + (string.IsNullOrEmpty(Titanium.Login.EmpresaRegistrada.nume_cnpj) ? Titanium.Login.EmpresaRegistrada.nume_cpf.PadLeft(14, '0') : Titanium.Login.EmpresaRegistrada.nume_cnpj) + itemAtual.ide_mod.Substring(0, 2) + itemAtual.ide_serie.PadLeft(3, '0') + itemAtual.ide_nNF.Value.ToString().PadLeft(9, '0') + itemAtual.ide_tpEmis;
                    // The numeric code is derived, not random. For example, a products value of
                    // 150.25 with model 55 and number 12 gives 150.25 + 3025 × 12 = 36450.25,
                    // whose digits "3645025" are padded to "03645025". Longer results keep their
                    // first 8 digits.
                    var valorSoma = itemAtual.total_ICMSTot_vProd + (long)(int.Parse(itemAtual.ide_mod) * int.Parse(itemAtual.ide_mod)) * itemAtual.ide_nNF.Value;
                    var codigoNumerico = valorSoma.ToString().RemoveNaoNumeros();
                    var codigoNumericoStrign = codigoNumerico.Length > 8 ? codigoNumerico.Substring(0, 8) : codigoNumerico.PadLeft(8, '0');
                    chaveNfe += codigoNumericoStrign;
                    var cDV = DigitoValidador.DigitoModulo11(chaveNfe);
                    chaveNfe += cDV;
                    // When the calculated key differs, a note in a status contained in "EM
                    // CONTINGÊNCIA_GRAVADA" takes the new key, check digit and numeric code. Any
                    // other status only shows both keys.
                    if (chaveNfe != itemAtual.protNFe_infProt_chNFe)
                    {
                        if ("EM CONTINGÊNCIA_GRAVADA".Contains(itemAtual.situ_nfe))
                        {
                            itemAtual.protNFe_infProt_chNFe = chaveNfe;
                            itemAtual.ide_cDV = cDV.ToString();
                            itemAtual.ide_cNF = codigoNumericoStrign;
                        }
                        else
                        {
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a CHAVE informada na NF-e está diferente da chave Calculada !\nChave INFORMADA:" + itemAtual.protNFe_infProt_chNFe + "\nChave CALCULADA:" + chaveNfe + "\nIsso pode acontecer quando altera um dos campos:\nNº, Série, Modelo, Tipo de Emissão, Mês/Ano da Emissão, Valor Total da NF ou a chave da NF-e");

                            // After the message, the save is blocked only for emissions after a
                            // fixed cutoff date; older notes continue with the stored key.
                            if (itemAtual.ide_dEmi.Value.Date > new DateTime(2019,12,31)) return false;
                        }
                    }

                }
                else if (string.IsNullOrEmpty(itemAtual.protNFe_infProt_chNFe))
                {
                    // Without a key, the check digit and numeric code are blanked so they do not
                    // describe a key that no longer exists.
                    itemAtual.ide_cDV = itemAtual.ide_cNF = "";
                }
            }



            // When GeradorNFe reports that the presential operation and payment means do not
            // match, OK continues and Cancelar stops the save.
            if (!(GeradorNFe.OperacaoPresencialxMeioDePagamentoOk(itemAtual)))
            {
                if (!(GeradorNFe.OperacaoPresencialxMeioDePagamentoOk(itemAtual)) &&
                    MensagemAlerta.Pergunta(
                        @"Atenção ! Em Operação de Venda Presencial, a Sefaz/MT exige que o Meio de Pagamento por Cartão ou Pix, seja integrado ao EMISSOR de Notas Fiscais. Faça os ajustes necessários antes de Transmitir a NF-e/NFC-e.",
                        CorFundo.Vermelho, BotoesVisiveis.OK_Cancelar) == BotaoSelecao.Cancelar)
                    return false;
            }
            

            // Totals are recalculated before the duplicate check and before the taxes are
            // computed.
            AtualizaTotaisNotaFiscal();
            if (DuplicidadeNfe(itemAtual))
            {
                numeroNfeTextBox.Focus();
                return false;
            }

            if (ListaNotasFiscais.TipoNotaFiscal != "T")
            {
                // Tax calculation works on a copy of the item list, so the routine walks a fixed
                // snapshot.
                var listaTemporariaItensNf = itemAtual.fiscal_nfe_item.ToList();
                GeradorNFe.CalculaTributosNfe(itemAtual, listaTemporariaItensNf, Contexto);

                // Without a company emitter there is no emitter record to number against, so the
                // note is accepted here.
                if (itemAtual.codi_empresa_emitente.EstaNuloOuZero()) return true;
                // StoreWins reloads the emitter records from the database, so the next-number
                // check sees the stored value and not a cached one.
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
                var emissorNf = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == itemAtual.codi_empresa_emitente);

                if (itemAtual.ide_mod == "55")
                {
                    // A model 55 number above the next expected number is refused. When the number
                    // equals it, the counter moves to number + 1: with next 100, note 100 passes
                    // and sets 101, note 101 is refused, and note 98 leaves it at 100.
                    if (itemAtual.ide_nNF > emissorNf.nume_proxima_nfe)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o nº da NF-e (" + itemAtual.ide_nNF + ") está maior do que consta no Cadastro do Emissor de NF-e (" + emissorNf.nume_proxima_nfe + ") \n");
                        numeroNfeTextBox.Focus();
                        return false;
                    }
                    if (emissorNf.nume_proxima_nfe < itemAtual.ide_nNF + 1)
                    {
                        if (itemAtual.ide_nNF != null) emissorNf.nume_proxima_nfe = itemAtual.ide_nNF + 1;
                    }
                }

                // Model 65 follows the same rule, using the separate NFC-e counter.
                if (itemAtual.ide_mod == "65")
                {
                    if (itemAtual.ide_nNF > emissorNf.nume_proxima_nfce)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o nº da NFC-e (" + itemAtual.ide_nNF + ") está maior do que consta no Cadastro do Emissor de NF-e (" + emissorNf.nume_proxima_nfce + ") \n");
                        numeroNfeTextBox.Focus();
                        return false;
                    }

                    if (emissorNf.nume_proxima_nfce < itemAtual.ide_nNF + 1)
                    {
                        if (itemAtual.ide_nNF != null) emissorNf.nume_proxima_nfce = itemAtual.ide_nNF + 1;
                    }
                }

            }



            // Reaching this point means every check passed. Any changes made to the entity and to
            // the emitter counter are left for the caller's save.
            return true;
        }

    }
}
