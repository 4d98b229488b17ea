/*
 * Builds a monitoring list of client installations by parsing the .LOG files in an "acessocli"
 * folder, then shows it in one of two list views: certificate expiry, or installed system version.
 * CarregaDadosAcessoCli does all the work: it rebuilds the static ListaAcessoCli, merges log
 * entries that share a key, and, in version mode, enriches the rows from the Entity Framework
 * context with license, client-name and backup data. The buttons and F7/F8 keys reload the list in
 * the chosen mode and swap which list view is visible, the search box filters whichever view is
 * visible, and the report button turns the current list into a report.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Cadastro.Relacionamentos.Relatorios;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.Relacionamentos
{
    /// <summary>
    /// Lógica interna para SelecaoAcessoCliente.xaml
    /// </summary>
    public partial class SelecaoAcessoCliente
    {
        /// <summary>
        /// Entity context supplied by the caller, used both to match MAC addresses against
        /// registered access points and to read license and relationship rows.
        /// </summary>
        public TitaniumEntidades Contexto;
        /// <summary>
        /// Static, so it is shared by every instance of this window; each load replaces it with a
        /// new list, and the search and report handlers read whatever the last load left here.
        /// </summary>
        public static List<ItemAcessocli> ListaAcessoCli;

        /// <summary>
        /// Loads version mode before assigning DataContext, so the binding sees the freshly built
        /// list.
        /// </summary>
        public SelecaoAcessoCliente(TitaniumEntidades contexto)
        {
            InitializeComponent();
            Contexto = contexto;
            CarregaDadosAcessoCli(TipoMonitorAcessoCli.dataVersaoInstalada);
            DataContext = ListaAcessoCli;
        }

        /// <summary>
        /// Each log file becomes at most one row per key: certificate mode keys on holder name,
        /// CNPJ/CPF and database, and version mode keys on database and the system name before
        /// "Versão". When a key repeats, the row keeps the latest version, access and validity
        /// dates. Fields are cut from the log text by fixed-length markers, so a log missing a
        /// marker makes Substring receive a -1 based index.
        /// </summary>
        private void CarregaDadosAcessoCli(TipoMonitorAcessoCli tipoMonitoramento)
        {
            MensagemStatus.ExibeStatus("Processando Arquivos...", CorFundo.CINZA);
            ListaAcessoCli = new List<ItemAcessocli>();
            string[] arquivosAcesso;
            try
            {
                // A version string containing a dot reads the logs from the network share named by
                // the enderecoBanco setting; otherwise it reads them from the local D: path.
                if (Login.VersaoSistema.Contains("."))
                    arquivosAcesso = Directory.GetFiles(Path.Combine(@"\\", Settings.Default.enderecoBanco, "webpacto", "acessocli"), "*.LOG");
                else
                    arquivosAcesso = Directory.GetFiles(Path.Combine("D:", "webpacto", "acessocli"), "*.LOG");
            }
            catch (Exception)
            {
                // On failure the status message set above stays shown and the list views keep
                // their previous contents.
                MensagemAlerta.Exibe("Não foi possível acessar a pasta Acesso Cli", CorFundo.VERMELHO, 0);
                return;
            }
            foreach (var file in arquivosAcesso)
            {
                var nomeBancoDeDados = "";
                var sr = new StreamReader(file);
                // Removing CRLF joins the whole log into one line, so every marker search below
                // runs over a single string.
                var texto = sr.ReadToEnd().Replace("\r\n", "");
                sr.Close();

                if (texto.Contains("MAC ADDRESS"))
                {
                    var posMac = texto.IndexOf("MAC ADDRESS", 0, StringComparison.Ordinal);
                    var posServerName = texto.IndexOf("Nome do Servidor", 0, StringComparison.Ordinal);
                    // "MAC ADDRESS" is 11 characters, so this takes the text up to "Nome do
                    // Servidor"; e.g. " 00:1A:2B*00:3C:4D " becomes "001A2B*003C4D" after the next
                    // line, and then splits into two MACs.
                    var itensMAc = texto.Substring(posMac + 11, posServerName - posMac - 11);
                    itensMAc = itensMAc.Replace(":", "").Replace(" ", "");
                    var macs = new List<string>();
                    if (itensMAc.Contains("*")) macs = new List<string>(itensMAc.Split('*'));
                    else macs.Add(itensMAc);
                    var isAchouMac = false;
                    foreach (var itemMac in macs)
                    {
                        
                        // This literal value is never looked up in the database.
                        if (itemMac == "00-00-00-00-00-0000E0")
                            continue;
                        // A log whose MAC appears inside any registered access point's MAC causes
                        // the whole file to be skipped.
                        if (Contexto.sistema_ponto_de_acesso.Any(p => p.nume_mac_address.Contains(itemMac)))
                        {
                            isAchouMac = true;
                            break;
                        }
                        
                    }
                    if (isAchouMac)
                        continue;
                }

                var posAcessadoEm = texto.IndexOf("Acessado em ", 0, StringComparison.Ordinal);
                // Reads the 10 characters after "Acessado em " (12 characters).
                var dataTextAccessadoEm = texto.Substring(posAcessadoEm + 12, 10);
                DateTime dataAcessado;
                DateTime.TryParse(texto.Substring(posAcessadoEm + 12, 10), out dataAcessado);
                // Only a date that passes this helper's check can drop the file: with today as day
                // 0, an access 91 days ago is dropped and one exactly 90 days ago is kept.
                if (!GerenciadorObjetos.EstaNullOuMinValue(dataAcessado))
                {
                    if (dataAcessado < DateTime.Today.AddDays(-90))
                        continue;
                }

                var qtdLicencas = (short)0;
                var qtdEmpresas = (short)0;
                var posClienteValrazo = texto.IndexOf("Cliente Valrazo :", 0, StringComparison.Ordinal);
                var posCadastradoEm = texto.IndexOf("Cadastrado em :", 0, StringComparison.Ordinal);
                // The client name lies between "Cliente Valrazo :" (15 characters) and "Cadastrado
                // em :".
                var nomeCliente = texto.Substring(posClienteValrazo + 15, posCadastradoEm - posClienteValrazo - 15);

                var posDe = texto.IndexOf(" de ", 0, StringComparison.Ordinal);
                // The system name runs from a fixed offset of 8 up to the first " de "; the 10
                // characters after that " de " are parsed as the version date.
                var nomeSistema = texto.Substring(8, posDe - 8);

                DateTime dataVersao;
                DateTime.TryParse(texto.Substring(posDe + 4, 10), out dataVersao);

                posClienteValrazo = texto.IndexOf("Banco de Dados  :", 0, StringComparison.Ordinal);
                posCadastradoEm = texto.IndexOf("Empresa :", 0, StringComparison.Ordinal);
                var prossegue = posCadastradoEm - posClienteValrazo - 17;
                // "Banco de Dados  :" with its two spaces is 17 characters; the name is
                // upper-cased so later comparisons with other rows match case for case.
                nomeBancoDeDados = texto.Substring(posClienteValrazo + 17, prossegue).ToUpper();

                posClienteValrazo = texto.IndexOf("PONTOS_DE_ACESSO_ATIVOS:", 0, StringComparison.Ordinal);
                // IndexOf returns -1 when the marker is absent, leaving the count at 0; otherwise
                // the next 3 characters are parsed, e.g. "PONTOS_DE_ACESSO_ATIVOS:005" gives 5.
                if (posClienteValrazo > 0) qtdLicencas = Int16.Parse(texto.Substring(posClienteValrazo + 24, 3));

                posClienteValrazo = texto.IndexOf("EMPRESAS_ATIVAS:", 0, StringComparison.Ordinal);
                if (posClienteValrazo > 0) qtdEmpresas = Int16.Parse(texto.Substring(posClienteValrazo + 16, 3));

                if (tipoMonitoramento == TipoMonitorAcessoCli.validadeCertificado)
                {
                    // One log can list several certificates; each pass handles the first remaining
                    // CERTIFICADO_INSTALADO/VALIDADE_CERTIFICADO pair and then cuts the text past
                    // it, so the next pass finds the next pair.
                    while (true)
                    {
                        if (!texto.Contains("CERTIFICADO_INSTALADO:")) break;
                        posClienteValrazo = texto.IndexOf("CERTIFICADO_INSTALADO:", 0, StringComparison.Ordinal);
                        posCadastradoEm = texto.IndexOf("VALIDADE_CERTIFICADO:", 0, StringComparison.Ordinal);
                        var itensCertificado = texto.Substring(posClienteValrazo + 22, posCadastradoEm - posClienteValrazo - 22);
                        // The certificate text is split on '/' as holder name, company name, and
                        // then CPF or CNPJ; a third part exactly 11 characters long is formatted
                        // as a CPF, and any other length as a CNPJ.
                        var splitItensCertificados = itensCertificado.Split('/');
                        var nomeEmpresa = "";
                        var nomeCertificado = "";
                        var cnpjCpfCertificado = "";
                        nomeCertificado = TrataString.RemoveAcentos(splitItensCertificados[0]);
                        if (splitItensCertificados.Count() > 1)
                            nomeEmpresa = TrataString.RemoveAcentos(splitItensCertificados[1]);
                        if (splitItensCertificados.Count() > 2)
                            if (splitItensCertificados[2].Length == 11)
                                cnpjCpfCertificado = TrataString.FormataCpf(splitItensCertificados[2].Replace("CPF:", ""));
                            else
                                cnpjCpfCertificado = TrataString.FormataCnpj(splitItensCertificados[2].Replace("CNPJ:", ""));
                        if (string.IsNullOrEmpty(nomeCertificado))
                            break;
                        var dataValidade = DateTime.Today.AddYears(20);
                        DateTime.TryParse(texto.Substring(posCadastradoEm + 21, 10), out dataValidade);
                        // The text is cut before the CONTABIL check, so a skipped certificate
                        // still moves the loop forward.
                        texto = texto.Substring(posCadastradoEm + 21);
                        if (nomeBancoDeDados.Contains("CONTABIL"))
                            continue;
                        // If the holder, document and database repeat across files, one row is
                        // kept and only its dates move forward.
                        var item = ListaAcessoCli.FirstOrDefault(p =>
                            p.nomeTitularCertificado == nomeCertificado &&
                            p.cnpjCpfEmpresaFilial == cnpjCpfCertificado &&
                            p.nomeBancoDeDados == nomeBancoDeDados);
                        if (item != null)
                        {
                            if (dataVersao > item.dataVersaoSistema)
                                item.dataVersaoSistema = dataVersao;
                            if (dataAcessado > item.dataAcessoSistema)
                                item.dataAcessoSistema = dataAcessado;
                            if (dataValidade > item.validadeCertificado)
                                item.validadeCertificado = dataValidade;
                        }
                        else
                            ListaAcessoCli.Add(new ItemAcessocli
                            {
                                nomeTitularCertificado = nomeCertificado,
                                nomeClienteValrazo = nomeCliente,
                                cnpjCpfEmpresaFilial = cnpjCpfCertificado,
                                nomeEmpresaFilial = nomeEmpresa,
                                validadeCertificado = dataValidade,
                                dataVersaoSistema = dataVersao,
                                nomeSistemaInstalado = nomeSistema,
                                nomeBancoDeDados = nomeBancoDeDados,
                                dataAcessoSistema = dataAcessado,
                                licencasAtivas = qtdLicencas,
                                empresasAtivas = qtdEmpresas,
                                alertaVersao = dataVersao < DateTime.Today.AddDays(-30)
                            });
                    }
                    // The title is set even when the log had no certificates.
                    tituloMonitorClienteLabel.Content = "Certificados e suas Validades";
                }
                else if (tipoMonitoramento == TipoMonitorAcessoCli.dataVersaoInstalada)
                {
                    var itemNomeSistema = nomeSistema.IndexOf("Versão", 0, StringComparison.Ordinal);
                    // Uses the part of the system name before "Versão" as the key, so two versions
                    // of the same system on one database merge into one row; a name without
                    // "Versão" gives -1 here and Substring throws.
                    var nomeSistemaAbrev = nomeSistema.Substring(0, itemNomeSistema);
                    var item = ListaAcessoCli.FirstOrDefault(p => p.nomeBancoDeDados == nomeBancoDeDados && p.nomeSistemaInstalado.Contains(nomeSistemaAbrev));
                    if (item != null)
                    {
                        if (dataVersao > item.dataVersaoSistema)
                        {
                            item.dataVersaoSistema = dataVersao;
                            // The version alert is recomputed only when a newer version replaces
                            // the old one, and it flags versions more than 30 days old.
                            item.alertaVersao = item.dataVersaoSistema < DateTime.Today.AddDays(-30);
                        }
                        if (dataAcessado > item.dataAcessoSistema)
                            item.dataAcessoSistema = dataAcessado;
                    }
                    else
                    {
                        ListaAcessoCli.Add(new ItemAcessocli
                        {
                            nomeClienteValrazo = nomeCliente,
                            dataVersaoSistema = dataVersao,
                            nomeSistemaInstalado = nomeSistema,
                            nomeBancoDeDados = nomeBancoDeDados,
                            dataAcessoSistema = dataAcessado,
                            licencasAtivas = qtdLicencas,
                            empresasAtivas = qtdEmpresas,
                            alertaVersao = dataVersao < DateTime.Today.AddDays(-30)
                        });
                        // The title is set only when a new row is added.
                        tituloMonitorClienteLabel.Content = "Versões Instaladas nos Clientes";
                    }
                }
            }

            // Clearing ItemsSource first makes each view rebind even when it gets the same list
            // back.
            certificadosListView.ItemsSource = null;
            versaoSistemaListView.ItemsSource = null;
            if (tipoMonitoramento == TipoMonitorAcessoCli.validadeCertificado)
            {
                certificadosListView.ItemsSource = ListaAcessoCli.OrderBy(p => p.validadeCertificado);
            }
            else if (tipoMonitoramento == TipoMonitorAcessoCli.dataVersaoInstalada)
            {
                // Projects only the three columns the loop needs before ToList materializes all
                // license rows.
                var resLic = from p in Contexto.sistema_licenca_software
                    select new
                    {
                        p.codi_software,
                        p.codi_relacionamento,
                        p.nome_banco_atual
                    };
                foreach (var itemLicenca in resLic.ToList())
                {
                    // Licenses with these software codes are left out of the version list.
                    if (itemLicenca.codi_software == 12 || itemLicenca.codi_software == 14 || itemLicenca.codi_software == 13 || itemLicenca.codi_software == 11)
                        continue;
                    var relacionament = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == (int?)itemLicenca.codi_relacionamento);
                    if (relacionament == null || !relacionament.stat_ativo)
                        continue;

                    var nomeRazaoSocial = relacionament.nome_razao_social;
                    // The fantasy name is appended unless the legal name already contains it:
                    // "Alfa Ltda" with "Alfa" stays "Alfa Ltda", while "Alfa Ltda" with "Beta"
                    // becomes "Alfa Ltda / Beta".
                    if (!relacionament.nome_razao_social.Contains(relacionament.nome_fantasia))
                        nomeRazaoSocial += " / " + relacionament.nome_fantasia;
                    var achouItem = false;
                    // Every log row for this license's current database takes the registered
                    // client name in place of the one parsed from the log.
                    foreach (var itemAcessoCli in ListaAcessoCli.Where(p => p.nomeBancoDeDados == itemLicenca.nome_banco_atual))
                    {
                        itemAcessoCli.nomeClienteValrazo = nomeRazaoSocial;
                        achouItem = true;
                    }

                    if (achouItem)
                        continue;

                    // A licensed, active client with no recent log still gets a row, with "???" as
                    // its system and both its backup and no-log alerts set.
                    ListaAcessoCli.Add(new ItemAcessocli
                    {
                        alertaBackup = true,
                        nomeClienteValrazo = nomeRazaoSocial,
                        nomeSistemaInstalado = "???",
                        nomeBancoDeDados = itemLicenca.nome_banco_atual,
                        alertaSemLog = true
                    });
                }

                foreach (var itemAcessoCli in ListaAcessoCli)
                {
                    // Uses the first license row for the database; rows without a matching license
                    // keep their default limits and alerts.
                    var sistemaLicenca = Contexto.sistema_licenca_software.FirstOrDefault(p => p.nome_banco_atual == itemAcessoCli.nomeBancoDeDados);
                    if (sistemaLicenca != null)
                    {
                        itemAcessoCli.licencasAutorizadas = sistemaLicenca.maxi_acesso_simultaneo;
                        itemAcessoCli.empresasAutorizadas = sistemaLicenca.maxi_multi_empresa;
                        // For example, 6 active access points against 5 authorized sets the alert,
                        // and 5 against 5 does not.
                        itemAcessoCli.alertaLicenca = itemAcessoCli.licencasAtivas > itemAcessoCli.licencasAutorizadas;
                        itemAcessoCli.alertaEmpresas = itemAcessoCli.empresasAtivas > itemAcessoCli.empresasAutorizadas;
                    }
                    if (Login.VersaoSistema.Contains("."))
                    {
                        // The alert starts set and is cleared only if a .BKZ file in the
                        // database's MOVTOCLI folder was written within the last 7 days; if the
                        // folder cannot be read, the alert stays set.
                        itemAcessoCli.alertaBackup = true;
                        string[] itensBackUp;
                        try
                        {
                            itensBackUp = Directory.GetFiles(Path.Combine(@"\\", Settings.Default.enderecoBanco, "webpacto", "MOVTOCLI", itemAcessoCli.nomeBancoDeDados), "*.BKZ");
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        var dataVerificacao = DateTime.Today.AddDays(-7);
                        foreach (var itemBkup in itensBackUp)
                        {
                            var itemArq = new FileInfo(itemBkup);
                            // dataBackup ends as the newest write time among all backup files,
                            // whatever their age.
                            if (itemArq.LastWriteTime > itemAcessoCli.dataBackup)
                                itemAcessoCli.dataBackup = itemArq.LastWriteTime;
                            if (itemArq.LastWriteTime >= dataVerificacao)
                            {
                                itemAcessoCli.alertaBackup = false;
                            }
                        }
                    }
                }
                // Version rows are sorted oldest version first, so the placeholder rows without a
                // version date come first.
                versaoSistemaListView.ItemsSource = ListaAcessoCli.OrderBy(p => p.dataVersaoSistema);
            }

            // If the box held text, clearing it raises TextChanged, and that handler rebinds the
            // visible view.
            pesquisaTextBox.Text = "";

            // Counts every row, including placeholder rows.
            totalListadoLabel.Content = ListaAcessoCli.Count + " Listados";
            MensagemStatus.LimpaMensagemStatus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoAcessoCliente_OnActivated(object sender, EventArgs e)
        {
            // Dims the owner while this window is active, so the window must be shown with Owner
            // set.
            Owner.Opacity = 0.4;
        }

        private void SelecaoAcessoCliente_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner's opacity dimmed by the Activated handler.
            Owner.Opacity = 1;
        }

        /// <summary>
        /// Reloads before switching views, so the list is rebuilt even when version mode is already
        /// showing.
        /// </summary>
        private void VersaoSistemaButton_OnClick(object sender, RoutedEventArgs e)
        {
            CarregaDadosAcessoCli(TipoMonitorAcessoCli.dataVersaoInstalada);
            certificadosListView.Visibility = Visibility.Collapsed;
            versaoSistemaListView.Visibility = Visibility.Visible;
        }

        private void ValidadeCertificadoButton_OnClick(object sender, RoutedEventArgs e)
        {
            CarregaDadosAcessoCli(TipoMonitorAcessoCli.validadeCertificado);
            certificadosListView.Visibility = Visibility.Visible;
            versaoSistemaListView.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Copies each row into the generic relationship report type, reusing its fields: client
        /// name as legal name, system as fantasy name, version date as registration date, access
        /// date as birth date, and database as contact.
        /// </summary>
        private void RelatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaRelatorio = new List<relatorioRelacionamento>();
            foreach (var itemRelatorio in ListaAcessoCli)
            {
                listaRelatorio.Add(new relatorioRelacionamento
                {
                    nomeRazaoSocial = itemRelatorio.nomeClienteValrazo,
                    nomeFantasia = itemRelatorio.nomeSistemaInstalado,
                    dataCadastro = itemRelatorio.dataVersaoSistema,
                    dataNascimento = itemRelatorio.dataAcessoSistema,
                    nomeContato = itemRelatorio.nomeBancoDeDados
                });
            }
            const string filtroString = "Lista de Cliente por Versão do Sistema e Data de Acesso";
            var report = new RelatorioBase("Monitor de Versão", "", new RelatorioMonitorVersao());
            var crystal = report.ClasseRelatorio;
            // Sorts by client name, whatever order the list view shows.
            crystal.SetDataSource(listaRelatorio.OrderBy(p => p.nomeRazaoSocial));
            report.DefineParametro("FiltroRelatorio", filtroString);
            report.FonteDeDadosLocal = true;
            new Report(report, true);
        }

        private void PesquisaTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The filter uses String.Contains, which is case-sensitive, and in certificate view it
            // also matches on the certificate holder.
            if (!string.IsNullOrEmpty(pesquisaTextBox.Text))
            {
                if (certificadosListView.Visibility == Visibility.Visible)
                    certificadosListView.ItemsSource = ListaAcessoCli.Where(p =>
                        p.nomeTitularCertificado.Contains(pesquisaTextBox.Text) ||
                        p.nomeClienteValrazo.Contains(pesquisaTextBox.Text) ||
                        p.nomeBancoDeDados.Contains(pesquisaTextBox.Text));
                else
                    versaoSistemaListView.ItemsSource = ListaAcessoCli.Where(p =>
                        p.nomeClienteValrazo.Contains(pesquisaTextBox.Text) ||
                        p.nomeBancoDeDados.Contains(pesquisaTextBox.Text));
            }
            else
            {
                if (certificadosListView.Visibility == Visibility.Visible)
                {
                    // Clearing and then reassigning forces a rebind, since the same list instance
                    // is set back; the unfiltered list is shown unsorted.
                    certificadosListView.ItemsSource = null;
                    certificadosListView.ItemsSource = ListaAcessoCli;
                }
                else
                {
                    versaoSistemaListView.ItemsSource = null;
                    versaoSistemaListView.ItemsSource = ListaAcessoCli;
                }
            }
            // The label always counts the whole list, not the filtered rows.
            totalListadoLabel.Content = ListaAcessoCli.Count + " Listados";
        }

        /// <summary>
        /// The handlers ignore their arguments, so passing null is enough; Escape closes, F7 shows
        /// certificates and F8 shows versions.
        /// </summary>
        private void SelecaoAcessoCliente_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            if (e.Key == Key.F7)
            {
                e.Handled = true;
                ValidadeCertificadoButton_OnClick(null, null);
            }
            if (e.Key == Key.F8)
            {
                e.Handled = true;
                VersaoSistemaButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Runs after the window is loaded and sets its startup location and vertical alignment.
        /// </summary>
        private void SelecaoAcessoCliente_OnLoaded(object sender, RoutedEventArgs e)
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            VerticalAlignment = VerticalAlignment.Bottom;
        }
    }
}
