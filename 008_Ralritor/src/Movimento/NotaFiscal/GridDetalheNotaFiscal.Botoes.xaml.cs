/*
 * Click and grid handlers for the note-detail screen. Each one reads the note being edited from
 * View.CurrentItem as a fiscal_nfe, checks its status text (situ_nfe), issuer flag and model, and
 * shows a MensagemAlerta addressed to the logged-in user when an action is not allowed. Allowed
 * actions open owned modal dialogs that receive the shared Contexto. Several of those dialogs, on
 * SelecaoSucesso, ask the enclosing DetalheBase to save through GravaRegistro. The XML viewer and
 * the e-mail sender build the same authorized-XML path from a base folder that a parameter can
 * override.
 */
using Ralritor.Cadastro.TabelasFiscais.Cfop;
using Ralritor.Movimento.NotaFiscal.Relatorios;
using Ralritor.Utilitarios;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class GridDetalheNotaFiscal
    {
        /// <summary>
        /// Opens the item dialog for a new item. It only gets there after the edit-mode, status,
        /// CFOP and recipient checks below pass in that order, because each check returns early.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = (fiscal_nfe)View.CurrentItem;
            // The parent DetalheBase's save button being visible is used as the sign that the note
            // is in edit mode. With no DetalheBase ancestor, this line would fail before any
            // message is shown.
            if (TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility != Visibility.Visible)
            {
                MensagemAlerta.Exibe(
                              UsuarioRegistrado.nome_usuario + ", a Nota Fiscal não está em modo de alteração ou não pode ser alterada.",
                              CorFundo.Amarela);
                return;
            }
            // The status counts as blocked when it occurs as a substring of the joined text. For
            // example, "DENEGADA" and "CANCELADA" both match.
            if (("TRANSMITIDA_DENEGADA_CANCELADA").Contains(itemAtual.situ_nfe))
            {
                MensagemAlerta.Exibe(
                              UsuarioRegistrado.nome_usuario + ", essa nota já foi " + itemAtual.situ_nfe + ".",
                              CorFundo.Amarela);
                return;
            }
            // The CFOP must exist before the dialog opens, because the cast to short further down
            // relies on it being non-null.
            int? codigoCfopConstante = itemAtual.codi_cfop;
            if (codigoCfopConstante == null)
            {
                MensagemAlerta.Exibe(
                              UsuarioRegistrado.nome_usuario + ", CFOP Inválido.",
                              CorFundo.Amarela);
                tipoDestinatarioComboBox.Focus();
                return;
            }
            bool optanteSimples = false;
            // Notes whose model is "65" skip the recipient checks entirely, so optanteSimples
            // stays false for them.
            if (ListaNotasFiscais.ModeloNotaFiscal != "65")
            {
                // A recipient counts as present if either the relationship code or the company
                // code is non-null and non-zero.
                if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_destinatario) && GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_empresa_destinatario))
                {
                    MensagemAlerta.Exibe(
                              UsuarioRegistrado.nome_usuario + ", Destinatário Inválido.",
                              CorFundo.Amarela);
                    tipoDestinatarioComboBox.Focus();
                    return;
                }
                // For recipient type "R" the recipient's relationship is checked. For any other
                // type the issuer's relationship is used, if it has one. If neither gives a
                // positive code, the municipality check is skipped.
                int codigoRelacionamento = 0;
                if (itemAtual.tipo_destinatario == "R")
                    codigoRelacionamento = itemAtual.codi_relacionamento_destinatario ?? 0;
                else if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_emitente))
                {
                    codigoRelacionamento = itemAtual.codi_relacionamento_emitente ?? 0;
                }
                if (codigoRelacionamento > 0)
                {
                    // The record is looked up in the loaded context by code, and its municipality
                    // must be filled in before items can be added.
                    var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == codigoRelacionamento);
                    if (GerenciadorObjetos.EstaNuloOuZero(relacionamento.codi_municipio))
                    {
                        MensagemAlerta.Exibe(
                                  UsuarioRegistrado.nome_usuario + ", está faltando o Município no Cadastro de " + relacionamento.nome_razao_social,
                                  CorFundo.Vermelha);
                        return;
                    }
                    // The flag is only set for recipient type "R". An issuer relationship chosen
                    // above still goes through the municipality check but never sets it.
                    optanteSimples = itemAtual.tipo_destinatario == "R" && relacionamento.stat_usa_credito_outorgado_mt;
                }
            }

            // Invoked directly with null sender and arguments, so the CFOP lists are refreshed
            // before the dialog reads TipoCfopEntradaSaida and TipoCfopEstadualInter.
            AtualizaListaCfop(null, null);

            // Safe to cast here only because a null CFOP already returned above.
            short codigoCfopItem = (short)itemAtual.codi_cfop;
            var selecao = new SelecaoItemNotaFiscal((fiscal_nfe)View.CurrentItem, Contexto, TipoCfopEntradaSaida, TipoCfopEstadualInter, codigoCfopItem, DestPessoaFisicaJuridica, optanteSimples) { Owner = Window.GetWindow(this) };
            // When the item dialog reports success, the whole note is saved through the parent
            // detail screen.
            selecao.SelecaoSucesso += (o, args) => { TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(); };
            selecao.Top = 200;
            selecao.ShowDialog();
        }

        /// <summary>
        /// Reached from a double-click on the installments grid. It only reacts while the note is
        /// still "NOVA", warning that items must be saved first and moving focus to the
        /// recipient-type combo.
        /// </summary>
        private void ExibirFaturasButton_OnClick()
        {
            fiscal_nfe itemAtual = (fiscal_nfe)View.CurrentItem;
            if (itemAtual.situ_nfe == "NOVA")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário gravar os itens da NF para acessar a tela de faturas.",
                                     CorFundo.Amarela);
                tipoDestinatarioComboBox.Focus();
            }
        }

        /// <summary>
        /// Opens the CFOP search as a popup. The combo-item type passed to it depends on the
        /// entry/exit flag and the state/interstate/foreign flag.
        /// </summary>
        private void cfopPesquisaButton_Click(object sender, RoutedEventArgs e)
        {

            Type tipoComboBoxItemCFOP = null;
            // Any entry/exit value other than "E" takes the exit branch. A TipoCfopEstadualInter
            // other than "E", "I" or "N" leaves the item type null.
            if (TipoCfopEntradaSaida == "E")
            {
                if (TipoCfopEstadualInter == "E")
                    tipoComboBoxItemCFOP = typeof(CfopEntradaEstadualItem);
                if (TipoCfopEstadualInter == "I")
                    tipoComboBoxItemCFOP = typeof(CfopEntradaInterestadualItem);
                if (TipoCfopEstadualInter == "N")
                    tipoComboBoxItemCFOP = typeof(CfopEntradaExteriorItem);
            }
            else
            {
                if (TipoCfopEstadualInter == "E")
                    tipoComboBoxItemCFOP = typeof(CfopSaidaEstadualItem);
                if (TipoCfopEstadualInter == "I")
                    tipoComboBoxItemCFOP = typeof(CfopSaidaInterestadualItem);
                if (TipoCfopEstadualInter == "N")
                    tipoComboBoxItemCFOP = typeof(CfopSaidaExteriorItem);
            }
            // The popup writes its result back into cfopComboBox. Its filter keeps only CFOPs
            // whose tipo_entrada_saida equals the current entry/exit flag.
            var listaGourmet = new ListaCfop
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = cfopComboBox,
                    TipoComboBoxItem = tipoComboBoxItemCFOP
                },
                Filtro = p => (p as fiscal_cfop).tipo_entrada_saida == TipoCfopEntradaSaida
            };
            // The list is loaded before the popup is shown, so the dialog opens already filled.
            listaGourmet.ListaBaseTela.AtualizaLista();
            new Popup(listaGourmet, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Transport data requires a saved note. The dialog opens read-only in effect when the note
        /// is transmitted or cancelled, and a successful close saves with GravaRegistro(true).
        /// </summary>
        private void dadosTransporteButton_OnClick(object sender, RoutedEventArgs e)
        {
            var nf = (fiscal_nfe)View.CurrentItem;
            if (nf.situ_nfe == "NOVA")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário gravar os itens da NF para acessar a tela de dados de transportador.",CorFundo.Amarela);
                tipoDestinatarioComboBox.Focus();
            }
            else
            {
                // Same substring test as elsewhere: a note is editable unless its status appears
                // in "TRANSMITIDA_CANCELADA".
                bool nfAlteravel = !"TRANSMITIDA_CANCELADA".Contains(nf.situ_nfe);
                var tNfe = new SelecaoTransporteNotaFiscal(nf, Contexto, nfAlteravel);
                tNfe.SelecaoSucesso += (o, args) => { TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true); };
                tNfe.Owner = Window.GetWindow(this);
                tNfe.ShowDialog();
            }
        }

        /// <summary>
        /// Numbers row headers from 1 using the row's current index. For example, index 0 shows
        /// "1". The invariant culture keeps the digits independent of regional settings.
        /// </summary>
        private void ParcelasDataGrid_OnLoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Header = (e.Row.GetIndex() + 1).ToString(CultureInfo.InvariantCulture);
        }

        private void ParcelasDataGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ExibirFaturasButton_OnClick();
        }

        /// <summary>
        /// Shows the stored XML of a transmitted or cancelled note. It first looks for the
        /// authorized "-PROCnfe.xml" file and falls back to the "-nfe.xml" file in the same folder.
        /// </summary>
        private void xmlButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;

            // Only statuses found inside "TRANSMITIDA_CANCELADA" get past this point.
            if (!"TRANSMITIDA_CANCELADA".Contains(itemAtual.situ_nfe))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", só é possível exibir o XML de Notas Fiscais TRANSMITIDAS ou CANCELADAS.",
                                         CorFundo.Vermelha);
                salvarXmlButton.Focus();
                return;
            }
            // The common-files folder must be defined, because the default XML folder is built
            // under it.
            if (string.IsNullOrEmpty(PastaArquivosComunsValrazo))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Pasta p/ Gravação de Arquivos Comuns Orbitec ainda não foi definida !",
                                        CorFundo.Vermelha);
                return;
            }
            // The default location is the common folder plus "Nfe". A non-empty value of the
            // XML-folder parameter replaces it completely.
            var pastaNfe = Path.Combine(PastaArquivosComunsValrazo, "Nfe");
            var param = Path.Combine(GerenciadorParametros.ObterParametro(EmpresaRegistrada, Titanium.Parametros.E_PASTA_ARQUIVOS_XML_NFE_NFCE));
            if (!string.IsNullOrEmpty(param))
                pastaNfe = param;
            // The month folder is the receipt date formatted as yyyyMM. With no receipt date it is
            // an empty string, which Path.Combine skips, so the file is then searched directly
            // under "Autorizados".
            var anoMes = itemAtual.protNFe_infProt_dhRecbto.HasValue ? itemAtual.protNFe_infProt_dhRecbto.Value.ToString("yyyyMM") : "";
                // The path is base folder, company CNPJ, "Enviado", "Autorizados", month folder,
                // then the access key with the "-PROCnfe.xml" suffix.
                var arquivoXml = Path.Combine(pastaNfe,
                                              EmpresaRegistrada.nume_cnpj,
                                              "Enviado",
                                              "Autorizados",
                                              anoMes,
                                              itemAtual.protNFe_infProt_chNFe + "-PROCnfe.xml");
                if (!File.Exists(arquivoXml)) //Sem Autorizações dessa NF, exibe o arquivo em andamento
                    arquivoXml = Path.Combine(pastaNfe,
                                              EmpresaRegistrada.nume_cnpj,
                                              "Enviado",
                                              "Autorizados",
                                              anoMes,
                                              itemAtual.protNFe_infProt_chNFe + "-nfe.xml");
                if (!File.Exists(arquivoXml))
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Arquivo XML dessa NF-e não foi encontrado.", CorFundo.Vermelha);
                    salvarXmlButton.Focus();
                }
                else
                {
                    // Opens the found XML file through Process.Start.
                    Process.Start(arquivoXml);
                }
        }


        /// <summary>
        /// Shows the DANFE for model "55" and prints the thermal DANFCE for model "65". Any other
        /// model passes the checks and does nothing.
        /// </summary>
        private void visualizarDanfeButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            // Notes still "EM DIGITAÇÃO" and notes with tipo_ind_emit "1" are refused before the
            // model is looked at.
            if (itemAtual.situ_nfe == "EM DIGITAÇÃO")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é possível emitir DANFE/DANFCE de Notas Fiscais EM DIGITAÇÃO.", CorFundo.Vermelha);
                visualizarDanfeButton.Focus();
            }
            else if (itemAtual.tipo_ind_emit == "1")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é possível gerar DANFe de NF emitida por Terceiros.", CorFundo.Vermelha);
                visualizarDanfeButton.Focus();
            }
            else if (itemAtual.ide_mod == "55")
            {
                new GeradorDanfe((fiscal_nfe)View.CurrentItem, Contexto).ExibeDanfe();
            }
            else if (itemAtual.ide_mod == "65")
            {
                // The parameterless call is used here, while the print button below passes false
                // to the same method.
                new GeradorDanfce((fiscal_nfe)View.CurrentItem, Contexto).ImprimeDanfceTermica();
            }
        }

        /// <summary>
        /// Applies the same two refusals as the view button, then always prints the thermal DANFCE
        /// with false, whatever the model. The refusals move focus to visualizarDanfeButton.
        /// </summary>
        private void imprimirDanfceButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            if (itemAtual.situ_nfe == "EM DIGITAÇÃO")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é possível emitir DANFE/DANFCE de Notas Fiscais EM DIGITAÇÃO.", CorFundo.Vermelha);
                visualizarDanfeButton.Focus();
            }
            else if (itemAtual.tipo_ind_emit == "1")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é possível gerar DANFe de NF emitida por Terceiros.", CorFundo.Vermelha);
                visualizarDanfeButton.Focus();
            }
            else
            {
                new GeradorDanfce((fiscal_nfe)View.CurrentItem, Contexto).ImprimeDanfceTermica(false);
            }
        }

        /// <summary>
        /// E-mails the note's XML and a generated PDF. Checks run in order: company identifier,
        /// issuer type, XML file, addresses, then the PDF file. Each failure shows an alert and
        /// stops.
        /// </summary>
        private void mailButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The base folder is chosen the same way as in xmlButton_OnClick, but the
            // common-folder check is not repeated here.
            var pastaNfe = Path.Combine(PastaArquivosComunsValrazo, "Nfe");
            var param = Path.Combine(GerenciadorParametros.ObterParametro(EmpresaRegistrada, Titanium.Parametros.E_PASTA_ARQUIVOS_XML_NFE_NFCE));
            if (!string.IsNullOrEmpty(param))
                pastaNfe = param;

            // The company's folder name is the CNPJ, or the state registration when the CNPJ is
            // empty. With neither, nothing is sent.
            var cnpj = "";
            if (!string.IsNullOrEmpty(EmpresaRegistrada.nume_cnpj)) cnpj = EmpresaRegistrada.nume_cnpj;
            else if (!string.IsNullOrEmpty(EmpresaRegistrada.nume_inscricao_estadual)) cnpj = EmpresaRegistrada.nume_inscricao_estadual;
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", falta informar o CNPJ ou Inscrição Estadual no Cadastro da Empresa.", CorFundo.Vermelha);
                return;
            }

            var itemAtual = (fiscal_nfe)View.CurrentItem;
            if (itemAtual.tipo_ind_emit == "1")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é possível enviar -email de NF emitida por Terceiros.", CorFundo.Vermelha);
                visualizarDanfeButton.Focus();
            }
            else
            {
                    // The XML lookup mirrors the viewer: the PROCnfe file first, then the
                    // "-nfe.xml" file, under the month folder from the receipt date.
                    var anoMes = itemAtual.protNFe_infProt_dhRecbto.HasValue ? itemAtual.protNFe_infProt_dhRecbto.Value.ToString("yyyyMM") : "";
                    var arquivoXml = Path.Combine(pastaNfe,
                                                  cnpj,
                                                  "Enviado",
                                                  "Autorizados",
                                                  anoMes,
                                                  itemAtual.protNFe_infProt_chNFe + "-PROCnfe.xml");
                    if (!File.Exists(arquivoXml)) //Sem Autorizações dessa NF, exibe o arquivo em andamento
                        arquivoXml = Path.Combine(pastaNfe,
                                                  cnpj,
                                                  "Enviado",
                                                  "Autorizados",
                                                  anoMes,
                                                  itemAtual.protNFe_infProt_chNFe + "-nfe.xml");
                    if (!File.Exists(arquivoXml))
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Arquivo XML \n" + arquivoXml + "\ndessa NF-e não foi encontrado.", CorFundo.Vermelha);
                        mailButton.Focus();
                        return;
                    }

                    // The address prompt starts with the destination relationship's e-mail when
                    // that relationship is loaded, and the user can edit it.
                    var emailDestinatario = "";
                    if (itemAtual.geral_relacionamento_destinatario != null)
                        emailDestinatario = itemAtual.geral_relacionamento_destinatario.mail_relacionamento;
                    var seleionaEmail = new SelecaoEmailDestinatario(emailDestinatario) { Owner = Window.GetWindow(this) };
                    seleionaEmail.ShowDialog();
                    var emailsEnvio = seleionaEmail.EmailDestinatario;
                    if (string.IsNullOrEmpty(emailsEnvio))
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário informar o e-mail do Destinatário.", CorFundo.Amarela);
                        mailButton.Focus();
                        return;
                    }
                    // A single address gets a trailing separator before splitting. Every resulting
                    // piece is trimmed and must pass ValidaEmail, and the first invalid one stops
                    // the send.
                    if (!emailsEnvio.Contains(";")) emailsEnvio += ";";
                    var listaMails = emailsEnvio.Split(';');
                    foreach (string s in listaMails)
                    {
                        if (!Preenchimento.ValidaEmail(s.Trim()))
                        {
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o e-mail informado\n" + s + "\nNÃO É VÁLIDO.", CorFundo.Azul);
                            mailButton.Focus();
                            return;
                        }

                    }
                    MensagemStatus.ExibeStatus("Preparando arquivos XML e PDF...", CorFundo.Amarela);
                    //Prepara o PDF
                    var arquivoPdf = Path.Combine(Environment.GetEnvironmentVariable("TMP"),
                                                  itemAtual.protNFe_infProt_chNFe + ".PDF");
                    // The PDF goes to the TMP folder, named after the access key. Model "55" uses
                    // the DANFE generator and any other model the DANFCE one.
                    if (itemAtual.ide_mod == "55")
                        new GeradorDanfe((fiscal_nfe)View.CurrentItem, Contexto).GravaDanfePdf(arquivoPdf);
                    else //Se for 65, manda um DANFE como assinatura visual do envio
                        new GeradorDanfce((fiscal_nfe)View.CurrentItem, Contexto).GravaDanfcePdf(arquivoPdf);

                    // If the generator did not produce the file, the e-mail is not sent.
                    if (!File.Exists(arquivoPdf))
                    {
                        MensagemAlerta.Exibe("Não foi possível gravar o arquivo \n" + arquivoPdf, CorFundo.Amarela);
                        return;
                    }
                    MensagemStatus.ExibeStatus("Enviando e-mail...", CorFundo.Amarela);
                    // The subject combines the note number and the issuer name.
                    var assunto = "Arquivo XML e DANFE da NF-e No. "+itemAtual.ide_nNF+" - "+itemAtual.ide_emit_xNome;
                    // The body lists issuer, recipient, number, access key and issue date. Only
                    // the part of VersaoSistema before its first 'd' is included. The issuer shows
                    // the CPF when the CNPJ is empty.
                    var corpo = "Este e-mail é o comprovante da emissão da sua Nota Fiscal Eletrônica.\nFoi enviado automaticamente pelo Sistema " + NomeSistema + " Titanium " + VersaoSistema.Split('d')[0] + " - Orbitec Sistemas - www.orbitec.example - (00)0000-0000" +
                                 "\n\nDados da Nota Fiscal\n\nEmitente: " + itemAtual.ide_emit_xNome + "\nCNPJ/CPF " +
                                 (string.IsNullOrEmpty(itemAtual.ide_emit_cnpj) ? TrataString.FormataCpf(itemAtual.ide_emit_cpf) : TrataString.FormataCnpj(itemAtual.ide_emit_cnpj)) +
                        "\n\nDestinatário: " + itemAtual.ide_dest_xNome + "\nCNPJ/CPF:" + TrataString.FormataCnpj(string.IsNullOrEmpty(itemAtual.ide_dest_cnpj) ? TrataString.FormataCpf(itemAtual.ide_dest_cpf) : itemAtual.ide_dest_cnpj) + 
                        "\nNúmero da Nota Fiscal: " + itemAtual.ide_nNF + 
                        "\nChave de acesso: " + itemAtual.protNFe_infProt_chNFe + 
                        "\nData de Emissão: " + itemAtual.ide_dEmi.Value.ToShortDateString() +
                        "\n\nO que é a NF-e?\nA Nota Fiscal Eletrônica é um documento digital, emitido e armazenado eletronicamente, com o intuito de documentar, para fins fiscais, uma operação de circulação de mercadorias ou uma prestação de serviços, ocorrida entre as partes. Sua validade jurídica é garantida pela assinatura digital do remetente (garantia de autoria e de integridade) e pela recepção, pelo Fisco, do documento eletrônico, antes da ocorrência do fato gerador.\nPara mais informações acesse www.nfe.fazenda.gov.br";
                    // Both the XML and the PDF are attached, and the same split list of addresses
                    // is passed as recipients.
                    var anexos = new System.Collections.Generic.List<string>();
                    anexos.Add(arquivoXml);
                    anexos.Add(arquivoPdf);
                    GerenciadorEmail.EnviarEmail(assunto, corpo, anexos, listaMails);
            }
        }

        /// <summary>
        /// Opens the relationship search popup, then rebuilds the recipient (or sender) combo's
        /// item list for the current note type while keeping a selection.
        /// </summary>
        private void relacionamentoDestinatarioButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaRelacionamentos('T')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = relacionamentoDestinatarioComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };
            // ShowDialog blocks, so the popup's choice, if any, can be read right after it.
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
            var itemAtual = (fiscal_nfe)View.CurrentItem;
            // Prefers the relationship picked in the popup and falls back to the code already on
            // the note.
            var relacionamento = (lista.ListaBaseTela.ItemSelecionado != null
                                              ? ((Titanium.geral_relacionamento)lista.ListaBaseTela.ItemSelecionado).codi_relacionamento
                                              : itemAtual.codi_relacionamento_destinatario);
            // The note's current recipient code is kept in every filter below, so it stays in the
            // list even if it no longer meets the other conditions.
            int codigoRelacionamentoDestinatario = itemAtual.codi_relacionamento_destinatario ?? 0;
            if (ListaNotasFiscais.TipoNotaFiscal == "S")
            {
                // A positive picked or existing code wins. Otherwise the combo's current
                // SelectedValue is kept. It is captured before ItemsSource is replaced, which can
                // drop the selection.
                var itemSelected = relacionamento.GetValueOrDefault() > 0 && relacionamento != null ? relacionamento : relacionamentoDestinatarioComboBox.SelectedValue;
                List<ItemCaixaCombinacao> lista_RelacionamentoNFSaida;

                // For model "65" the list holds active type-"C" relationships with a positive
                // reduced code, and ide_dest_xNome is passed along. The current recipient is not
                // forced in here.
                if (ListaNotasFiscais.ModeloNotaFiscal == "65")
                {
                    lista_RelacionamentoNFSaida = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 0 && p.stat_ativo, (View.CurrentItem as fiscal_nfe).ide_dest_xNome).ListaItens;
                }
                else
                {
                    // A finalidade index of 1 or more also admits type "E" relationships. Index 0,
                    // or none selected, admits only type "C". Both require a reduced code above 10
                    // and active status.
                    if (finalidadeNFeComboBox.SelectedIndex >= 1)
                        lista_RelacionamentoNFSaida = new RelacionamentosItem(
                            p =>
                            p.codi_relacionamento == codigoRelacionamentoDestinatario ||
                            ((p.tipo_relacionamento.Contains("C") || p.tipo_relacionamento.Contains("E")) && p.nume_codigo_reduzido > 10 && p.stat_ativo), ""
                                ).ListaItens;
                    else
                        lista_RelacionamentoNFSaida = new RelacionamentosItem(
                            p =>
                                (p.codi_relacionamento == codigoRelacionamentoDestinatario ||
                                 p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 10 && p.stat_ativo), ""
                                ).ListaItens;
                }
                // The captured value is put back after the list is replaced.
                relacionamentoDestinatarioComboBox.ItemsSource = lista_RelacionamentoNFSaida;
                relacionamentoDestinatarioComboBox.SelectedValue = itemSelected;
            }
            else if (ListaNotasFiscais.TipoNotaFiscal == "E")
            {
                // Entry notes list every active relationship with a reduced code above 10, plus
                // the current recipient.
                var itemSelected = relacionamento.GetValueOrDefault() > 0 && relacionamento != null ? relacionamento : relacionamentoDestinatarioComboBox.SelectedValue;
                relacionamentoDestinatarioComboBox.ItemsSource = new RelacionamentosItem(
                    p => (p.codi_relacionamento == codigoRelacionamentoDestinatario ||
                          (p.nume_codigo_reduzido > 10 && p.stat_ativo)), ""
                    ).ListaItens;
                relacionamentoDestinatarioComboBox.SelectedValue = itemSelected;
            }
            else if (ListaNotasFiscais.TipoNotaFiscal == "T")
            {
                // For type "T" the sender combo is filled instead, with active type-"F"
                // relationships, and its own SelectedValue is the fallback.
                var itemSelected = relacionamento.GetValueOrDefault() > 0 && relacionamento != null
                                          ? relacionamento
                                          : relacionamentoRemetenteComboBox.SelectedValue;
                relacionamentoRemetenteComboBox.ItemsSource = new RelacionamentosItem(
                    p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, ""
                    ).ListaItens;
                relacionamentoRemetenteComboBox.SelectedValue = itemSelected;
            }
        }

        /// <summary>
        /// Additional data needs a saved note. A successful dialog saves the note with
        /// GravaRegistro(true).
        /// </summary>
        private void dadosAdicionaisButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            if (itemAtual.situ_nfe == "NOVA")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário gravar os itens da NF para acessar a tela de dados adicionais.",CorFundo.Amarela);
                tipoDestinatarioComboBox.Focus();
            }
            else
            {
                var selecao = new SelecaoDadosAdicionaisNotaFiscal((fiscal_nfe)View.CurrentItem);
                selecao.SelecaoSucesso += (o, args) => { TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true); };
                selecao.Owner = Window.GetWindow(this);
                selecao.ShowDialog();
            }
        }

        /// <summary>
        /// Clears the item selection when focus leaves from something that is neither a grid row
        /// nor an element whose direct parent is a row.
        /// </summary>
        private void ItensNotaFiscalDataGrid_OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource == null || (!(e.OriginalSource is DataGridRow)) && (!((e.OriginalSource as FrameworkElement).Parent is DataGridRow)))
                itensNotaFiscalDataGrid.SelectedItem = null;
        }

        /// <summary>
        /// Opens the item dialog for the double-clicked item, with editing allowed or not and the
        /// destination's credit flag passed in.
        /// </summary>
        private void ItensNotaFiscalDataGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            var itemSelecionado = itensNotaFiscalDataGrid.SelectedItem;
            if (itemSelecionado == null)
                return;
            // Editing is allowed when the status is not found inside "TRANSMITIDA_DENEGADA" and
            // the user holds the Alterar permission for this screen.
            bool edicaoItemPermitida = !("TRANSMITIDA_DENEGADA").Contains(itemAtual.situ_nfe) && GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_NotaFiscalTL, TipoPermissao.Alterar, Window.GetWindow(this));
            // One specific login gets edit rights even when the check fails, and is warned that it
            // is editing a transmitted or denied note.
            if (!edicaoItemPermitida && UsuarioRegistrado.logi_usuario == "TPS")
            {
                edicaoItemPermitida = true;
                MensagemAlerta.Exibe("Você está logado como TPS, por isso, tem permissão para ALTERAR item em NF TRANSMITIDA ou DENEGADA.", CorFundo.Laranja);
            }
            // The flag comes from the destination relationship only when the recipient type is "R"
            // and its code is positive. Otherwise it stays false.
            var usaCreditoOutogardoMt = false;
            int codigoRelacionamentoDestinatario = itemAtual.codi_relacionamento_destinatario ?? 0;
            if (itemAtual.tipo_destinatario == "R" && codigoRelacionamentoDestinatario > 0)
            {
                var destinarario = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == codigoRelacionamentoDestinatario);
                usaCreditoOutogardoMt = itemAtual.tipo_destinatario == "R" && destinarario.stat_usa_credito_outorgado_mt;
            }

            // This overload takes the selected fiscal_nfe_item rather than the note, and a
            // successful dialog saves through the parent detail screen.
            var selecao = new SelecaoItemNotaFiscal((fiscal_nfe_item)itemSelecionado, Contexto, TipoCfopEntradaSaida, TipoCfopEstadualInter, DestPessoaFisicaJuridica, edicaoItemPermitida, usaCreditoOutogardoMt);
            selecao.SelecaoSucesso += (o, args) => { TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(); };
            selecao.Top = 200;
            selecao.Owner = Window.GetWindow(this);
            selecao.ShowDialog();
        }

        /// <summary>
        /// Recalculates the note totals each time a binding that raises SourceUpdated writes a
        /// value back to its source.
        /// </summary>
        private void atualizaTotaisNf_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            AtualizaTotaisNotaFiscal();
        }
    }
}
