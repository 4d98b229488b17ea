/*
 * Builds and opens one of two relationship reports: a short list of names, phones and birthdays,
 * or a full registration-data sheet. The static ListaRelacionamentos.FiltroRelacionamentoTipo
 * ('F', 'C' or another value such as 'T') is read throughout. It sets the labels, decides which
 * relationship combo is filled and shown, and filters rows by type. The constructor fills the
 * report list and combos, and the selection handler toggles the filter panels.
 * relatorioButton_OnClick then validates the period, queries geral_relacionamento, builds
 * relatorioRelacionamento rows and passes them with parameters to a new Report. The window is
 * hidden rather than closed, so its field values and report parameters carry over between runs.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.Relacionamentos.Relatorios
{
    /// <summary>
    /// Lógica interna para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        /// <summary>
        /// Report choices shown in selecaoRelatorioListBox. Their order matters: the selection
        /// handler and the period logic treat index 0 as the synthetic list and index 1 as the
        /// analytic sheet.
        /// </summary>
        public System.Collections.Generic.List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new System.Collections.Generic.List<RelatorioBase>();

            // 'F' gives "Fornecedores" and 'C' gives "Clientes". Any other filter value, 'T'
            // included, falls back to "Relacionamentos".
            string descricaoTipo = ListaRelacionamentos.FiltroRelacionamentoTipo == 'F'
                                       ? "Fornecedores"
                                       : ListaRelacionamentos.FiltroRelacionamentoTipo == 'C'
                                             ? "Clientes"
                                             : "Relacionamentos";

            Relatorios.Add(new RelatorioBase(descricaoTipo + " - Lista Nome,Aniversário e Telefones",
                                             "Lista os nomes e telefones dos " + descricaoTipo + ", por ordem alfabética.",
                                             new RelatorioSintetico(), false));
            Relatorios.Add(new RelatorioBase(descricaoTipo + " - Dados Cadastrais",
                                             "Lista o nome e detalhes dos " + descricaoTipo + ", por ordem alfabética.",
                                             new RelatorioAnalitico(), false));

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // The window starts on the synthetic report, the only choice whose period panel the
            // selection handler makes visible.
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Only the combo that matches the filter type gets items; the other two stay empty.
            // Clients and suppliers are limited to active rows whose tipo_relacionamento contains
            // the letter. The fallback branch takes every row with a positive code, inactive ones
            // included.
            if (ListaRelacionamentos.FiltroRelacionamentoTipo == 'C')
                clienteComboBox.ItemsSource =
                    new RelacionamentosItem(
                        p => p.tipo_relacionamento != null && p.tipo_relacionamento.Contains("C") && p.stat_ativo, "TODOS").
                        ListaItens;
            else
                if (ListaRelacionamentos.FiltroRelacionamentoTipo == 'F')
                    fornecedorComboBox.ItemsSource =
                        new RelacionamentosItem(
                            p => p.tipo_relacionamento != null && p.tipo_relacionamento.Contains("F") && p.stat_ativo, "TODOS").
                            ListaItens;
                else
                    relacionamentoComboBox.ItemsSource =
                        new RelacionamentosItem(p => p.codi_relacionamento > 0, "TODOS").ListaItens;

            // Cost centers with a positive code are listed. The button handler parses the selected
            // value as a short and treats 0 as "no cost-center filter".
            centroDeCustosComboBox.ItemsSource =
                new CentroDeCustosItem(p => p.codi_centro_custo > 0, "TODOS").ListaItens;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The period panel is collapsed first, so it stays visible only while index 0 is
            // selected.
            periodoStackPanel.Visibility = Visibility.Collapsed;

            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    periodoStackPanel.Visibility = Visibility.Visible;
                    break;
                case 2:
                    fornecedorStackPanel.Visibility = clienteStackPanel.Visibility = 
                        relacionamentoStackPanel.Visibility =  Visibility.Collapsed;
                    break;
                // The relationship panel shown is the one whose combo the constructor filled. A
                // filter value other than 'F', 'C' or 'T' shows none. Each combo is reset to its
                // first entry so a stale choice from an earlier run is not reused.
                case 1:
                    fornecedorStackPanel.Visibility = ListaRelacionamentos.FiltroRelacionamentoTipo == 'F' 
                        ? Visibility.Visible : Visibility.Collapsed;
                    clienteStackPanel.Visibility = ListaRelacionamentos.FiltroRelacionamentoTipo == 'C'
                        ? Visibility.Visible : Visibility.Collapsed;
                    relacionamentoStackPanel.Visibility = ListaRelacionamentos.FiltroRelacionamentoTipo == 'T'
                        ? Visibility.Visible : Visibility.Collapsed;

                    clienteComboBox.SelectedIndex = 0;
                    fornecedorComboBox.SelectedIndex = 0;
                    relacionamentoComboBox.SelectedIndex = 0;

                    break;
            }
        }


        public void relatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            // DateTime.MinValue means "no period" throughout this method. It later decides whether
            // the birthday filter, the birthday title and the month/day sort apply.
            DateTime dataInicialPesquisa = DateTime.MinValue;
            DateTime dataFinalPesquisa = DateTime.MinValue;

            // The period is checked only while the panel is visible, which happens only for the
            // synthetic report. For the analytic report both dates stay MinValue.
            if (periodoStackPanel.Visibility == Visibility.Visible)
            {
                if (!(TrataString.EhDataValida(dataInicialTextBox.Text, true, true)
                      && TrataString.EhDataValida(dataFinalTextBox.Text, true, true)))
                {
                    MensagemAlerta.Exibe(
                        Login.UsuarioRegistrado.nome_usuario + ", informe um período válido",
                        CorFundo.CINZA);
                    dataInicialTextBox.Focus();

                    return;
                }

                // TryParse uses the current culture and leaves MinValue on failure, so an empty
                // box comes out as MinValue.
                DateTime.TryParse(dataInicialTextBox.Text, out dataInicialPesquisa);
                DateTime.TryParse(dataFinalTextBox.Text, out dataFinalPesquisa);

                // With only one side filled, both sides become that date. For example, a start of
                // 10/03 and a blank end both become 10/03, which gives a single-day birthday
                // search.
                if (!dataInicialPesquisa.EstaNullOuMinValue() && dataFinalPesquisa.EstaNullOuMinValue())
                    dataFinalPesquisa = dataInicialPesquisa;

                if (dataInicialPesquisa.EstaNullOuMinValue() && !dataFinalPesquisa.EstaNullOuMinValue())
                    dataInicialPesquisa = dataFinalPesquisa;

                // This compares full dates, year included. A range that wraps the year end only
                // passes here if the end date carries a later year. Only month and day are used
                // afterward.
                if (dataInicialPesquisa > dataFinalPesquisa)
                {
                    MensagemAlerta.Exibe(
                        Login.UsuarioRegistrado.nome_usuario
                        + ", Data inicial deve ser menor ou igual a data final",
                        CorFundo.CINZA);
                    dataInicialTextBox.Focus();

                    return;
                }
            }

            // The as-cast gives null when nothing is selected, and the null-conditional then gives
            // a null class, which triggers the alert below.
            var relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            var classeRelatorio = relatorioSelecionado?.ClasseRelatorio;
            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario+ ", nenhum relatório válido foi selecionado.",
                    CorFundo.CINZA);
                return;
            }

            // The selected relationship id is set only under the client filter. In every other
            // case it stays 0, which the query treats as "any relationship". A combo with no
            // selection (index -1) also gives 0.
            int clienteSelecionado = 0;
            if (ListaRelacionamentos.FiltroRelacionamentoTipo == 'C')
            {
                if (!(classeRelatorio is RelatorioSintetico))
                    clienteSelecionado =  clienteComboBox.SelectedIndex < 0
                                              ? 0
                                              : int.Parse(clienteComboBox.SelectedValue.ToString());
                else
                    clienteSelecionado =  fornecedorComboBox.SelectedIndex < 0
                                              ? 0
                                              : int.Parse(fornecedorComboBox.SelectedValue.ToString());
            }

            // A negative index means no selection and maps to 0, which disables the cost-center
            // condition in the query.
            short centroDeCustosSelecionado = centroDeCustosComboBox.SelectedIndex < 0
                                              ? (short)0
                                              : short.Parse(centroDeCustosComboBox.SelectedValue.ToString());

            // The title mapping differs from descricaoTipo. Here 'T' is named explicitly, and
            // every value other than 'T' or 'C' is titled "FORNECEDORES".
            string strTituloRelatorio = ListaRelacionamentos.FiltroRelacionamentoTipo == 'T'
                                            ? "CLIENTES e FORNECEDORES"
                                            : ListaRelacionamentos.FiltroRelacionamentoTipo == 'C'
                                                  ? "CLIENTES"
                                                  : "FORNECEDORES";

            var listaRelatorio =
                new System.Collections.Generic.List<Relatorios.relatorioRelacionamento>();

            // All rows are materialized with ToList inside the using block, before the context is
            // disposed. AsNoTracking keeps the read-only query from tracking entities, and the
            // rows arrive sorted by nome_razao_social.
            using (var context = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // Each condition is skipped when its selected value is 0, so with nothing chosen
                // every relationship is returned.
                var listaRelacionamentos =
                    context.geral_relacionamento.Where(
                        p =>
                        ((clienteSelecionado == 0 || p.codi_relacionamento == clienteSelecionado) &&
                         (centroDeCustosSelecionado == 0
                         || p.codi_centro_custo == centroDeCustosSelecionado)))
                           .AsNoTracking().OrderBy(q => q.nome_razao_social)
                           .ToList();

                if (classeRelatorio is RelatorioSintetico)
                {
                    foreach (var relacionamento in listaRelacionamentos)
                    {
                        // The synthetic list leaves out inactive rows and rows whose
                        // nume_codigo_reduzido is below 11.
                        if (!relacionamento.stat_ativo || relacionamento.nume_codigo_reduzido < 11)
                            continue;

                        // Unless the filter is 'T', a row is kept only when its
                        // tipo_relacionamento contains the filter letter. A null type is skipped
                        // instead of throwing.
                        if (ListaRelacionamentos
                                .FiltroRelacionamentoTipo != 'T'
                            &&
                            (relacionamento.tipo_relacionamento == null ||
                            !relacionamento.tipo_relacionamento.Contains(
                                ListaRelacionamentos.FiltroRelacionamentoTipo)))
                            continue;

                        // The birthday filter runs only when a period was given. Rows with no
                        // birth date and legal entities ("J") are dropped.
                        if (!dataInicialPesquisa.EstaNullOuMinValue())
                        {
                            if (relacionamento.data_nascimento.EstaNullOuMinValue() || relacionamento.tipo_fisica_juridica == "J")
                                continue;

                            // Month and day are packed into one number so they compare in calendar
                            // order. For example, 15 March becomes "03" + "15" = 315, and 5
                            // January becomes 105.
                            var mmddNascimento =
                                short.Parse(
                                    relacionamento.data_nascimento.Value.Month.ToString().PadLeft(2,'0') 
                                    + relacionamento.data_nascimento.Value.Day.ToString().PadLeft(2, '0'));
                            var mmddInicial =
                                short.Parse(
                                    dataInicialPesquisa.Month.ToString().PadLeft(2, '0')
                                    + dataInicialPesquisa.Day.ToString().PadLeft(2, '0'));
                            var mmddFinal =
                                short.Parse(
                                    dataFinalPesquisa.Month.ToString().PadLeft(2, '0')
                                    + dataFinalPesquisa.Day.ToString().PadLeft(2, '0'));
                            // For a normal range the birthday must fall inside it, bounds
                            // included. When start is after end, the range wraps the year end.
                            // With 20/12 to 10/01 (1220 and 110), a birthday on 5 January (105) is
                            // kept, while 15 June (615) is below 1220 and above 110, so it is
                            // skipped.
                            if (mmddInicial <= mmddFinal
                                    ? (mmddNascimento < mmddInicial || mmddNascimento > mmddFinal)
                                    : (mmddNascimento < mmddInicial && mmddNascimento > mmddFinal))
                                continue;
                        }

                        // A missing birth date is stored as DateTime.MinValue, so the month/day
                        // sort below can still read it.
                        var relatorio = new relatorioRelacionamento
                                            {
                                                codigoRelacionamento = relacionamento.codi_relacionamento,
                                                nomeRazaoSocial = relacionamento.nome_razao_social,
                                                nomeFantasia = relacionamento.nome_fantasia,
                                                numeroTelefone = relacionamento.fone_primario.FormataTelefone(),
                                                numeroCelular = relacionamento.fone_celular.FormataTelefone(),
                                                dataNascimento =
                                                    relacionamento.data_nascimento.HasValue
                                                        ?
                                                            relacionamento.data_nascimento.GetValueOrDefault()
                                                        : DateTime.MinValue
                                            };
                        
                        // Only the four contract codes get a label. Any other code, or null,
                        // leaves tipoContrato unset.
                        if (relacionamento.tipo_contrato=="F")
                            relatorio.tipoContrato = "Full";
                        else
                            if (relacionamento.tipo_contrato == "L")
                                relatorio.tipoContrato = "Local";
                            else
                                if (relacionamento.tipo_contrato == "R")
                                    relatorio.tipoContrato = "Remoto";
                                else
                                    if (relacionamento.tipo_contrato == "A")
                                        relatorio.tipoContrato =  "Avulso";


                        listaRelatorio.Add(relatorio);
                    }
                }

                // This suffix is appended before the report type is checked, so it appears in the
                // title of both reports.
                strTituloRelatorio += " - Lista de Nomes e Telefones";
                // The day and month are padded to two digits, so a start of 5 March reads
                // "Aniversariantes de 05/03".
                if (!dataInicialPesquisa.EstaNullOuMinValue())
                    strTituloRelatorio += "\nAniversariantes de "
                                          + dataInicialPesquisa.Day.ToString().PadLeft(2, '0')
                                          + "/" + dataInicialPesquisa.Month.ToString().PadLeft(2, '0');
                // With no period both dates are MinValue and equal, so nothing is added. The end
                // day here is not padded, so an end of 5 April reads " a 5/04".
                if (dataInicialPesquisa != dataFinalPesquisa)
                    strTituloRelatorio += " a " + dataFinalPesquisa.Day
                                          + "/" 
                                          + dataFinalPesquisa.Month.ToString().PadLeft(2, '0');

                // The analytic sheet applies only the type filter. It keeps inactive rows and rows
                // with any nume_codigo_reduzido, and it never filters by birthday.
                if (classeRelatorio is RelatorioAnalitico)
                {
                    foreach (var relacionamento in listaRelacionamentos)
                    {
                        if (ListaRelacionamentos
                                .FiltroRelacionamentoTipo != 'T'
                            &&
                            (relacionamento.tipo_relacionamento == null ||
                            !relacionamento.tipo_relacionamento.Contains(
                                ListaRelacionamentos.FiltroRelacionamentoTipo)))
                            continue;

                        var relatorio = new relatorioRelacionamento
                                            {
                                                codigoRelacionamento = relacionamento.codi_relacionamento,
                                                nomeRazaoSocial = relacionamento.nome_razao_social,
                                                nomeFantasia = relacionamento.nome_fantasia,
                                            };
                        // The label comes from the global filter, not from the row's own
                        // tipo_relacionamento. Under 'T' every row reads "Cliente/Fornecedor ".
                        if (ListaRelacionamentos.FiltroRelacionamentoTipo == 'C')
                            relatorio.tipoRelacionamento = "Cliente";
                        else
                            if (ListaRelacionamentos.FiltroRelacionamentoTipo == 'F')
                                relatorio.tipoRelacionamento = "Fornecedor";
                            else
                                relatorio.tipoRelacionamento = "Cliente/Fornecedor ";

                        // Only "F" counts as a natural person and gets CPF and RG. Any other
                        // value, null included, is reported as a legal entity with CNPJ and IE.
                        relatorio.tipoPessoa = (relacionamento.tipo_fisica_juridica == "F" ? "FÍSICA" : "JURÍDICA");
                        if (relacionamento.tipo_fisica_juridica == "F")
                            relatorio.numeroCpfCnpj = relacionamento.nume_cpf;
                        else
                            relatorio.numeroCpfCnpj = relacionamento.nume_cnpj;

                        if (relacionamento.tipo_fisica_juridica == "F")
                            relatorio.numeroRgIe = relacionamento.nume_rg;
                        else
                            relatorio.numeroRgIe = relacionamento.nume_ie;

                        // data_cadastro goes through its string form. When that string does not
                        // parse, TryParse leaves dataCadastro at DateTime.MinValue.
                        var dataCadastro = new DateTime();
                        DateTime.TryParse(relacionamento.data_cadastro.ToString(),out dataCadastro);

                        // Null credit limits are reported as 0.
                        relatorio.limiteTotal = relacionamento.limi_total_cliente == null ? 0 : (decimal) relacionamento.limi_total_cliente;
                        relatorio.limiteUsado = relacionamento.limi_usado == null ? 0 : (decimal) relacionamento.limi_usado;
                        relatorio.dataCadastro = dataCadastro;
                        relatorio.nomeContato = relacionamento.nome_contato;
                        relatorio.emailContato = relacionamento.mail_relacionamento;
                        relatorio.numeroTelefone = relacionamento.fone_primario.FormataTelefone();
                        relatorio.numeroTelefone2 = relacionamento.fone_secundario.FormataTelefone();
                        relatorio.numeroCelular = relacionamento.fone_celular.FormataTelefone();
                        relatorio.endeLogradouro = relacionamento.ende_logradouro;
                        relatorio.endeNumero = relacionamento.ende_nume;
                        relatorio.endeBairro = relacionamento.ende_bairro;
                        // The municipality code is turned into a name by the converter's Convert
                        // method, called with null for the target type, parameter and culture.
                        relatorio.nomeMunicipio = new ConversorMunicipioCodigoNome().Convert(relacionamento.codi_municipio, null, null, null).ToString();

                        relatorio.endeCep = relacionamento.ende_cep;
                        // Missing bank agency and account numbers show "NÃO INFORMADO". The
                        // operation fields always show that text.
                        relatorio.numeAgencia1 = relacionamento.nume_banco_agencia1 ?? "NÃO INFORMADO";
                        relatorio.numeConta1 = relacionamento.nume_banco_conta_corrente1 ?? "NÃO INFORMADO";
                        relatorio.numeOperacao1 = "NÃO INFORMADO";
                        relatorio.numeAgencia2 = relacionamento.nume_banco_agencia2 ?? "NÃO INFORMADO";
                        relatorio.numeConta2 = relacionamento.nume_banco_conta_corrente2 ?? "NÃO INFORMADO";
                        relatorio.numeOperacao2 = "NÃO INFORMADO";

                        relatorio.statAtivo = relacionamento.stat_ativo ? "SIM" : "NÃO";
                        relatorio.observacao = relacionamento.obse_relacionamento;

                        listaRelatorio.Add(relatorio);
                    }

                    strTituloRelatorio += " - Dados Cadastrais";
                }
            }
            // The cost-center label uses the combo's displayed text rather than its value, so the
            // title shows the name the user saw.
            strTituloRelatorio += " - Centro de Custos: " + centroDeCustosComboBox.Text;

            // An empty result stops here with an alert, before any data source or parameter is
            // set.
            if (!listaRelatorio.Any())
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario+ ", sem Lançamentos para imprimir.", 
                    CorFundo.CINZA);
                return;
            }
            
            // Without a period the rows are sorted by name. With a period they are sorted by birth
            // month, then day, in calendar order. For a wrapping range such as 20/12 to 10/01, the
            // January birthdays are listed before the December ones.
            if (dataInicialPesquisa.EstaNullOuMinValue())
                classeRelatorio.SetDataSource(
                    listaRelatorio.OrderBy(
                        p =>
                        p.nomeRazaoSocial));
            else
                classeRelatorio.SetDataSource(
                    listaRelatorio.OrderBy(
                        p => p.dataNascimento.Month)
                                  .ThenBy(q => q.dataNascimento.Day));

            // The window is hidden and reused rather than closed, so parameters from the previous
            // run are cleared before new ones are defined.
            relatorioSelecionado.Parametros.Clear();
            relatorioSelecionado.DefineParametro("tipoRelacionamento",
                                                 ListaRelacionamentos.FiltroRelacionamentoTipo.ToString());
            
            // codiRelacionamento is defined only for the analytic sheet. It comes from the combo
            // that matches the filter type, and it is 0 when that combo has nothing selected.
            if (relatorioSelecionado.ClasseRelatorio is RelatorioAnalitico && ListaRelacionamentos.FiltroRelacionamentoTipo == 'F')
                relatorioSelecionado.DefineParametro(
                    "codiRelacionamento", 
                                                     fornecedorComboBox.SelectedIndex != -1
                                                         ? fornecedorComboBox.SelectedValue
                                                         : 0);
            if (relatorioSelecionado.ClasseRelatorio is RelatorioAnalitico && ListaRelacionamentos.FiltroRelacionamentoTipo == 'C')
                relatorioSelecionado.DefineParametro(
                    "codiRelacionamento", 
                                                     clienteComboBox.SelectedIndex != -1
                                                         ? clienteComboBox.SelectedValue
                                                         : 0);
            if (relatorioSelecionado.ClasseRelatorio is RelatorioAnalitico && ListaRelacionamentos.FiltroRelacionamentoTipo == 'T')
                relatorioSelecionado.DefineParametro(
                    "codiRelacionamento",
                    relacionamentoComboBox.SelectedIndex != -1
                        ? relacionamentoComboBox.SelectedValue
                        : 0);

            // The accumulated title carries the type, the report kind, the optional birthday range
            // and the cost center.
            relatorioSelecionado.DefineParametro("FiltroRelatorio", strTituloRelatorio);

            relatorioSelecionado.FonteDeDadosLocal = true;

            // The data source and every parameter must already be set at this point, since this is
            // the method's final step.
            new Report(relatorioSelecionado, true);
        }

        /// <summary>
        /// PreviewKeyDown sees these keys before the focused control does. Marking them handled
        /// stops Escape or F9 from also reaching that control.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hiding keeps the instance, its selections and its typed dates for the next time
                // it is shown.
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // F9 runs the report button's handler directly. That handler never reads its
                // sender or event arguments, so null is passed for both.
                relatorioButton_OnClick(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_OnClick(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the report list is swallowed and replayed as a Tab key press, which moves
            // focus to the next field.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Opens the relationship search as a modal popup for suppliers. The search is set up to
        /// write its pick back into fornecedorComboBox as RelacionamentosItem entries.
        /// </summary>
        private void FornecedorPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaRelacionamentos  = new ListaRelacionamentos('F')
                                   {
                                       ListaBaseTela =
                                           {
                                               AbertaComoPopup = true,
                                               ComboBoxRetornoPesquisa = fornecedorComboBox,
                                               TipoComboBoxItem = typeof(RelacionamentosItem),
                                           }
                                   };

            new Popup(listaRelacionamentos,Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Same as the supplier search, but for clients, returning into clienteComboBox.
        /// </summary>
        private void ClientePesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaRelacionamentos = new ListaRelacionamentos('C')
                                   {
                                       ListaBaseTela =
                                           {
                                               AbertaComoPopup = true,
                                               ComboBoxRetornoPesquisa = clienteComboBox,
                                               TipoComboBoxItem = typeof(RelacionamentosItem),
                                           }
                                   };
            new Popup(listaRelacionamentos, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Same search with the 'T' type, returning into relacionamentoComboBox.
        /// </summary>
        private void RelacionamentoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaRelacionamentos = new ListaRelacionamentos('T')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = relacionamentoComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem),
                }
            };

            new Popup(listaRelacionamentos,Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Runs on every activation, including returning from a search popup, and focuses the
        /// start-date box even when the period panel is collapsed.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
