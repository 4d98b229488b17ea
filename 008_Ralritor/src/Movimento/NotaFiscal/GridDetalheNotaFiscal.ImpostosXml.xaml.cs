/*
 * Handles events of the NF-e detail grid: warnings when choosing a CFOP, recalculating item taxes
 * when the counter pickup box changes, reloading the issuer and recipient lists, and locating an
 * authorized NF-e XML so it can be copied elsewhere or sent. Every handler works on the note in
 * View.CurrentItem and reads or writes entities through Contexto. The pickup handlers work out the
 * granted ICMS credit flag and pass it to AtualizaImpostosDosItens, which reprocesses each item
 * through GeradorNFe and ends by refreshing the note totals. The two XML handlers build the same
 * folder layout from the company document and the authorization key.
 */
using System;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.IO;
using System.Transactions;
using System.Windows;
using System.Windows.Controls;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Unimake.Business.DFe.Servicos.NFe;
using Unimake.Business.DFe.Servicos.CTe;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using BarcodeLib.Barcode.WinForms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Frota;
using Gourmet;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Lógica interna para GridDetalheNotaFiscal.xaml
    /// </summary>
    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Warns when the same recipient already has a note with the chosen CFOP (the first CFOP
        /// whose state code contains "922") from the last 180 days. It runs only for outgoing
        /// notes, only when the CFOP text does not contain "116", and only when the company
        /// parameter is "S".
        /// </summary>
        private void cfopComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ListaNotasFiscais.TipoNotaFiscal != "S" || cfopComboBox.Text.Contains("116"))
                return;

            var parametrosRelacionamento = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFE_DE_VENDA_PARA_ENTREGA_FUTURA_SN);
            if (parametrosRelacionamento != "S")
                return;

            var itemAtual = View.CurrentItem as fiscal_nfe;
            var cfopFutura = Contexto.fiscal_cfop.FirstOrDefault(p => p.cfop_estadual.Contains("922"));
            if (cfopFutura != null)
            {
                var dataSeisMeses = System.DateTime.Today.AddDays(-180);

                // Excludes the current note and sorts by note number, highest first, so First() is
                // the most recent such note.
                var lista = Contexto.fiscal_nfe.Where(p => p.codi_relacionamento_destinatario == itemAtual.codi_relacionamento_destinatario &&
                                                            p.codi_cfop            == cfopFutura.codi_cfop &&
                                                            p.ide_dEmi             >= dataSeisMeses && 
                                                            p.codi_nfe             != itemAtual.codi_nfe)
                                                .OrderByDescending(q => q.ide_nNF).ToList();
                if (lista.Any())
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", " +
                                        "foi emitida a NF-e de 'VENDA PARA ENTREGA FUTURA' nº " + lista.First().ide_nNF +
                                        " em " + lista.First().ide_dEmi.Value.ToShortDateString() +
                                        " para esse mesmo Destinatário.\nAtenção para não informar CFOP de Venda em Duplicidade !", CorFundo.Amarela);
            }
        }

        /// <summary>
        /// The check runs only while the box is enabled, so programmatic changes to a disabled box
        /// do not recalculate taxes.
        /// </summary>
        private void retiradaBalcaoCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (!retiradaBalcaoCheckBox.IsEnabled)
                return;

            var UsaCreditoOutorgado = false;
            var itemAtual = View.CurrentItem as fiscal_nfe;
            // The recipient's granted ICMS credit flag counts only for wholesale/distributor
            // activity with a non-zero recipient; otherwise it stays false.
            if (Titanium.Login.AtividadeAtacadistaDistribuidor && !GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_destinatario))
            {
                var relacionamentoDestinatario = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_destinatario);
                UsaCreditoOutorgado = relacionamentoDestinatario != null && relacionamentoDestinatario.stat_usa_credito_outorgado_mt;
            }

            AtualizaImpostosDosItens(true, UsaCreditoOutorgado);
        }



        /// <summary>
        /// Same as the Checked handler, but recalculates as not picked up at the counter.
        /// </summary>
        private void retiradaBalcaoCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!retiradaBalcaoCheckBox.IsEnabled)
                return;

            var UsaCreditoOutorgado = false;
            var itemAtual = View.CurrentItem as fiscal_nfe;
            if (Titanium.Login.AtividadeAtacadistaDistribuidor && !GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_destinatario))
            {
                var relacionamentoDestinatario = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_destinatario);
                UsaCreditoOutorgado = relacionamentoDestinatario != null && relacionamentoDestinatario.stat_usa_credito_outorgado_mt;
            }
            
            AtualizaImpostosDosItens(false, UsaCreditoOutorgado);
        }


        /// <summary>
        /// Recomputes ICMS, PIS, COFINS and IPI for every item of the current note. Notes whose
        /// situation is a substring of the listed states (e.g. "TRANSMITIDA") are left unchanged.
        /// </summary>
        private void AtualizaImpostosDosItens(bool EhretiradaBalcao, bool DestinatarioNfUsaCreditoOutorgado)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            if ("CANCELADA_INUTILIZADA_TRANSMITIDA_DENEGADA".Contains(itemAtual.situ_nfe))
                return;

            var percentualCreditoOutorgadoMt = new decimal(0);
            // If the parameter does not parse, TryParse leaves the percentage at 0.
            decimal.TryParse(Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_PERCENTUAL_DE_CREDITO_OUTORGADO_ICMS_MT), out percentualCreditoOutorgadoMt);
            var calculaStPorSegmento = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_MVA_MARGEM_DE_VALOR_AGREGADO_POR_SEGMENTO_SUBST_TRIB_SN) == "S";
            
            foreach (var itemNf in itemAtual.fiscal_nfe_item)
            {
                fiscal_st_combinacao combinacao = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.codi_st_combinacao == itemNf.codi_combinacao_tributaria);
                // This return ends the whole method, so later items and the totals refresh are
                // skipped too.
                if (combinacao == null)
                    return;
                
                GeradorNFe.CarregaParametrosDaCombinacao(Contexto, itemNf, combinacao, DestPessoaFisicaJuridica, TipoCfopEstadualInter, percentualCreditoOutorgadoMt, calculaStPorSegmento, DestinatarioNfUsaCreditoOutorgado);
                
                // Any regime other than "3" zeroes IPI, PIS and COFINS and computes ICMS by CSOSN;
                // regime "3" computes by CST.
                if (Titanium.Login.EmpresaRegistrada.codi_regime_tributario != "3")
                {
                    itemNf.valo_bc_ipi                 = new decimal(0);
                    itemNf.valo_bc_pis                 = new decimal(0);
                    itemNf.valo_bc_cofins              = new decimal(0);
                    itemNf.perc_aliq_ipi               = new decimal(0);
                    itemNf.perc_aliq_pis               = new decimal(0);
                    itemNf.perc_aliq_cofins            = new decimal(0);
                    itemNf.valo_ipi                    = new decimal(0);
                    itemNf.valo_pis                    = new decimal(0);
                    itemNf.valo_cofins                 = new decimal(0);
                    // The PJ CSOSN is used only for a non-"F" recipient that is not picking up at
                    // the counter; counter pickup is treated like a natural person.
                    itemNf.codi_csosn_icms             = !(DestPessoaFisicaJuridica == "F" || EhretiradaBalcao) ? combinacao.codi_st_csosn_saida_pj : combinacao.codi_st_csosn_saida_pf;
                    var codigoSituacaoTributaria       = Contexto.fiscal_st_csosn.FirstOrDefault(p => p.codi_st_csosn == itemNf.codi_csosn_icms).codi_situacao_tributaria;

                    GeradorNFe.CalculaIcmsPorCSOSN(combinacao, itemNf, codigoSituacaoTributaria);
                }
                else
                {
                    itemNf.perc_aliq_cofins = itemNf.fiscal_st_combinacao.perc_aliq_cofins_saida;
                    itemNf.perc_aliq_pis    = itemNf.fiscal_st_combinacao.perc_aliq_pis_saida;
                    // Value = base × rate / 100, rounded to 2 places; e.g. base 1000 at 1.65 gives
                    // 16.50.
                    itemNf.valo_pis         = Math.Round((((decimal)(itemNf.valo_bc_pis * itemNf.perc_aliq_pis)) / 100), 2);
                    itemNf.valo_cofins      = Math.Round((((decimal)(itemNf.valo_bc_cofins * itemNf.perc_aliq_cofins)) / 100), 2);

                    // Escolhe o CST do ICMS
                    if (TipoCfopEstadualInter == "E")
                    {
                        // For in-state CFOPs ("E"), a natural person recipient or counter pickup
                        // selects the PF CST, otherwise the PJ CST.
                        itemNf.codi_cst_icms = (DestPessoaFisicaJuridica == "F" || EhretiradaBalcao) ? combinacao.codi_st_icms_nf_saida_pf_est : combinacao.codi_st_icms_nf_saida_pj_est;
                    }
                    else
                    {
                        // Outside the state, counter pickup always takes the PF CST, whatever the
                        // recipient type.
                        if (EhretiradaBalcao)
                        {
                            itemNf.codi_cst_icms = combinacao.codi_st_icms_nf_saida_pf_int;
                        }
                        else
                        {
                            itemNf.codi_cst_icms = (DestPessoaFisicaJuridica == "F") ? combinacao.codi_st_icms_nf_saida_pf_int : combinacao.codi_st_icms_nf_saida_pj_int;
                        }
                    }

                    var codigoSituacaoTributaria = Contexto.fiscal_st_icms_nf.FirstOrDefault(p => p.codi_st_icms_nf == itemNf.codi_cst_icms).codi_situacao_tributaria;
                    GeradorNFe.CalculaIcmsPorCST(Contexto, combinacao, itemNf, codigoSituacaoTributaria, itemAtual.ide_tpNF);
                }                
            }

            // Runs after the loop so the note totals reflect every recalculated item.
            AtualizaTotaisNotaFiscal();
        }

        /// <summary>
        /// Opens the relationship list as a modal popup that can return a choice into the issuer
        /// combo. The combo is then reloaded with active entries whose type contains "F", and the
        /// earlier selection is restored if it is still there.
        /// </summary>
        private void relacionamentoEmissorButton_Click(object sender, RoutedEventArgs e)
        {
            var lista      = new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('T') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = relacionamentoEmissorComboBox, TipoComboBoxItem = typeof(RelacionamentosItem) } };
            var popup      = new Titanium.Controles.Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();

            var lastSelectedValue = relacionamentoEmissorComboBox.SelectedValue;
            relacionamentoEmissorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo).ListaItens;
            relacionamentoEmissorComboBox.SelectedValue = lastSelectedValue;            
        }


        /// <summary>
        /// Only for outgoing notes: issuer indicator "0" makes the registered company the issuer
        /// and shows its label. Any other value shows the issuer selector, loaded with all active
        /// relationships, and keeps the earlier selection.
        /// </summary>
        private void tipoEmissaoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            if (itemAtual.tipo_nfe_entrada_saida != "S")
                return;

            if (itemAtual.tipo_ind_emit == "0")
            {
                itemAtual.codi_empresa_emitente            = Titanium.Login.EmpresaRegistrada.codi_empresa;
                this.empresaEmissoraLabel.Visibility       = System.Windows.Visibility.Visible;
                this.relacionamentoEmissorStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.empresaEmissoraLabel.Visibility            = System.Windows.Visibility.Collapsed;
                this.relacionamentoEmissorStackPanel.Visibility = System.Windows.Visibility.Visible;
                var lastSelectedValue                           = relacionamentoEmissorComboBox.SelectedValue;
              
                this.relacionamentoEmissorComboBox.ItemsSource  = new RelacionamentosItem(p => p.stat_ativo).ListaItens;
                this.relacionamentoEmissorComboBox.SelectedValue = lastSelectedValue;
            }
        }



        /// <summary>
        /// The null checks cover events raised while the combo has no selection; only outgoing
        /// notes are handled.
        /// </summary>
        private void finalidadeNFeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (finalidadeNFeComboBox == null || finalidadeNFeComboBox.SelectedValue == null || finalidadeNFeComboBox.SelectedItem == null || ListaNotasFiscais.TipoNotaFiscal != "S")
                return;

            var itemAtual                     = View.CurrentItem as fiscal_nfe;
            var lastSelectedValue                    = relacionamentoDestinatarioComboBox.SelectedValue;
            // A missing note or recipient becomes 0, which matches no relationship code.
            var codigoRelacionamentoDestinatario = itemAtual == null ? 0 : itemAtual.codi_relacionamento_destinatario ?? 0;
            // Purpose "1" limits recipients to active type "C" entries with a reduced code above
            // 10; other purposes drop the type filter. Both lists keep the current recipient so
            // its selection can be restored.
            if ((finalidadeNFeComboBox.SelectedItem as ItemCaixaCombinacao).chaveCaractere == "1")
                relacionamentoDestinatarioComboBox.ItemsSource = new RelacionamentosItem(p => (p.codi_relacionamento == codigoRelacionamentoDestinatario) || (p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 10 && p.stat_ativo)).ListaItens;
            else                                         
                relacionamentoDestinatarioComboBox.ItemsSource = new RelacionamentosItem(p => (p.codi_relacionamento == codigoRelacionamentoDestinatario) || (p.nume_codigo_reduzido > 10 && p.stat_ativo)).ListaItens;

            relacionamentoDestinatarioComboBox.SelectedValue = lastSelectedValue;
        }

        /// <summary>
        /// Copies the authorized XML of a TRANSMITIDA or CANCELADA note to a folder the user picks,
        /// after checking the common files folder, the source file and a confirmation.
        /// </summary>
        private void salvarXmlButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            if (!"TRANSMITIDA_CANCELADA".Contains(itemAtual.situ_nfe))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", só é possível exibir o XML de NF-e TRANSMITIDA ou CANCELADA.", CorFundo.Vermelha);
                salvarXmlButton.Focus();
                return;
            }

            if (string.IsNullOrEmpty(Titanium.Login.PastaArquivosComunsValrazo))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Pasta p/ Gravação de Arquivos Comuns Nimbo ainda não foi definida !", CorFundo.Vermelha);
                return;
            }

            // Source path: common folder\Nfe\<CNPJ, or the state registration digits if there is
            // no CNPJ>\Enviado\Autorizados\<yyyyMM of the authorization
            // receipt>\<key>-procNfe.xml. With no receipt date the month segment is empty.
            var pastaBase           = Path.Combine(Login.PastaArquivosComunsValrazo, "Nfe");
            var ano                 = itemAtual.protNFe_infProt_dhRecbto.HasValue ? itemAtual.protNFe_infProt_dhRecbto.Value.ToString("yyyyMM") : "";
            var arquivo             = Path.Combine(pastaBase,
                                                   String.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj) ? TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual) : Login.EmpresaRegistrada.nume_cnpj,
                                                   "Enviado", "Autorizados", ano, itemAtual.protNFe_infProt_chNFe + "-procNfe.xml");

            if (!File.Exists(arquivo))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Arquivo XML dessa NF-e não foi encontrado.", CorFundo.Vermelha);
                salvarXmlButton.Focus();
                return;
            }

            var dlgSalvar             = new System.Windows.Forms.FolderBrowserDialog();
            dlgSalvar.ShowNewFolderButton = true;
            dlgSalvar.Description    = "Selecione o Local para Salvar o Arquivo " + itemAtual.protNFe_infProt_chNFe + "-procNFe.xml";

            if (dlgSalvar.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            var        arquivoDestino = Path.Combine(dlgSalvar.SelectedPath, itemAtual.protNFe_infProt_chNFe + "-procNFe.xml");

            if (MensagemAlerta.Pergunta("Deseja realmente salvar o arquivo " + arquivoDestino + " ?", CorFundo.Azul) == BotaoSelecao.Nao)
                return;

            // Overwrites any file with that name at the destination; success is judged only by the
            // destination file existing afterwards.
            GerenciadorArquivos.CopiarArquivo(arquivo, arquivoDestino, true);
            
            if (!File.Exists(arquivoDestino))
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", aconteceu algo errado ao salvar o Arquivo " + arquivoDestino, CorFundo.Vermelha);
            else
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Arquivo " + arquivoDestino + " foi salvo com sucesso.", CorFundo.Verde);
        }

        /// <summary>
        /// Row headers are 1-based: index 0 shows "1".
        /// </summary>
        private void ItensNotaFiscalDataGrid_OnLoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        /// <summary>
        /// Shows a status message, builds the XML path with the same layout as
        /// salvarXmlButton_OnClick, and stops with an alert if the file is missing.
        /// </summary>
        private void xmlParaNuvemButton_OnClick(object sender, RoutedEventArgs e)
        {
            MensagemStatus.ExibeStatus("Enviando xml da NF-e para webnimbo...", CorFundo.Cinza);

            var itemAtual = View.CurrentItem as fiscal_nfe;
            var pastaBase = Path.Combine(Login.PastaArquivosComunsValrazo, "Nfe");
            var ano       = itemAtual.protNFe_infProt_dhRecbto.HasValue ? itemAtual.protNFe_infProt_dhRecbto.Value.ToString("yyyMM") : "";
            var arquivo   = Path.Combine(pastaBase,
                                         String.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj) ? TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual) : Login.EmpresaRegistrada.nume_cnpj,
                                         "Enviado", "Autorizados", ano, itemAtual.protNFe_infProt_chNFe + "-procNfe.xml");

            if (!File.Exists(arquivo))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Arquivo XML dessa NF-e não foi encontrado.", CorFundo.Vermelha);
                salvarXmlButton.Focus();
                return;
            }

            // Takes the file name and the upper-case database name from settings, then clears the
            // status message.
            var nomeC     = itemAtual.protNFe_infProt_chNFe + "-procNfe.xml";
            var pasta     = Titanium.Settings.Default.nomeBanco.ToUpper();
            MensagemStatus.LimpaMensagemStatus();
        }
    }
}
