/*
 * Lets the user pick a report and filter log-transport records by period, vehicle/machine,
 * extraction site, yard/stock and load status. It then loads the matching transports through an
 * Entity Framework context and flattens each transport and its log items into one ItemToraDaCarga
 * row per log. Those rows go to the VendaToras Crystal Reports class, which is passed to Report
 * together with a filter caption and a synthetic/analytic flag. The static SelecaoFiltroVendaToras
 * supplies the starting dates and combo values. The constructor must fill the combos through
 * limpaFiltrosButton_Click before it applies those values, so that SelectedValue has items to
 * match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.VendaToras.Relatorios
{

    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {

        #region [ Propriedades ]
        
        /// <summary>
        /// Bound to the list box. An entry's position here is the index the SelectionChanged switch
        /// reacts to, so index 0 must stay the log-transport report.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        #endregion


        #region [ Construtores]
        
        public RelatorioWindow()
        {
            InitializeComponent();

            this.Relatorios = new List<RelatorioBase>();        
        
            // The only entry, so SelectedIndex 0 and switch case 0 both refer to it.
            this.Relatorios.Add(new RelatorioBase("Transporte de Toras", "Lista os Lançamentos de Transporte de Toras", new VendaToras(), false));

            // Called with null sender and args only to build the combo item lists. The
            // SelectedValue assignments below can select only values that already exist in those
            // lists.
            this.limpaFiltrosButton_Click(null, null);

            // Written as short dates in the current culture, which DateTime.TryParse reads back in
            // the same culture when the report is generated.
            dataInicialTextBox.Text = SelecaoFiltroVendaToras.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroVendaToras.DataFinalAtual.ToShortDateString();
            
            // If the stored key matches no item in the filtered list, the combo stays unselected
            // and generation stops at its SelectedIndex check.
            veiculoMaquinaComboBox.SelectedValue = SelecaoFiltroVendaToras.VeiculoMaquinaAtual;
            matoExtracaoComboBox.SelectedValue = SelecaoFiltroVendaToras.MatoExtracaoAtual;
            patioEstoqueComboBox.SelectedValue = SelecaoFiltroVendaToras.PatioEstoqueAtual;

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Setting the index raises SelectionChanged, which writes the same default dates into
            // the text boxes again.
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        #endregion





        #region [ Eventos ]


        /// <summary>
        /// Hides the no-filter label on every change and adjusts the filter panels per report
        /// index. Only index 0 has a case, so other indices leave the period panel as it was.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.naoFiltrosLabel.Visibility = Visibility.Collapsed;

            switch (this.selecaoRelatorioListBox.SelectedIndex)
            {
                case 0: //TRANSPORTE DE TORAS

                    this.periodoStackPanel.Visibility = Visibility.Visible;
                    
                    dataInicialTextBox.Text = SelecaoFiltroVendaToras.DataInicialAtual.ToShortDateString();
                    dataFinalTextBox.Text = SelecaoFiltroVendaToras.DataFinalAtual.ToShortDateString();

                    break;

                default:
                    break;
            }
        }

        #endregion

        #region [ Métodos Públicos ]

        /// <summary>
        /// Called by the button and by F9. The checks run in order: a report with a class, the four
        /// combos, parseable dates, then date order. The first failure shows a message, focuses the
        /// offending control and returns before any database work.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            RelatorioBase relatorioSelecionado = this.selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            // The null-conditional yields null when nothing is selected, so the single null check
            // covers both a missing selection and a report without a class.
            CrystalDecisions.CrystalReports.Engine.ReportClass reportClass = relatorioSelecionado?.ClasseRelatorio;

            if (reportClass == null)
            {
                MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.");
                this.selecaoRelatorioListBox.Focus();
                return;
            }

            relatorioSelecionado.Parametros.Clear();

            if (this.veiculoMaquinaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Caminhão recusado ! ");
                this.veiculoMaquinaComboBox.Focus();
                return;
            }


            if (this.matoExtracaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Mato recusado !");
                this.matoExtracaoComboBox.Focus();
                return;
            }

            if (this.patioEstoqueComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Pátio/Estoque recusado !");
                this.patioEstoqueComboBox.Focus();
                return;
            }

            if (this.statusTransporteComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe("Opa. Status da Carga recusado !");
                this.statusTransporteComboBox.Focus();
                return;
            }

            DateTime dataInicial;
            DateTime dataFinal;
            
            // With a short-circuiting ||, a bad initial date skips parsing the final date. Focus
            // goes to the initial date text box in both cases.
            if (!DateTime.TryParse(this.dataInicialTextBox.Text, out dataInicial) ||
                !DateTime.TryParse(this.dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe("Período inválido");
                this.dataInicialTextBox.Focus();
                return;
            }

            // Equal dates pass, so a single-day period is allowed. An initial date one day after
            // the final date is rejected.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final");
                this.dataInicialTextBox.Focus();
                return;
            }




            int matoExtracaoSelecionado;
            int patioEstoqueSelecionado;
            int veiculoMaquinaSelecionado;
            string statusSelecionado;


            veiculoMaquinaSelecionado = int.Parse(this.veiculoMaquinaComboBox.SelectedValue.ToString());
            
            matoExtracaoSelecionado = int.Parse(this.matoExtracaoComboBox.SelectedValue.ToString());

            patioEstoqueSelecionado = int.Parse(this.patioEstoqueComboBox.SelectedValue.ToString());

            statusSelecionado = this.statusTransporteComboBox.SelectedValue.ToString();

            
            
            
            
            

            // Hidden again either when there are no rows or after Report is created.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            // Only VendaToras gets rows built here. Any other report class goes straight to the
            // parameter step with whatever data source it already has.
            if (reportClass is VendaToras)
            {

                var dadosRelatorio = new List<ItemToraDaCarga>();

                // Both date bounds are inclusive and compare full DateTime values, and parsed
                // dates carry a midnight time. Each zero key or "T" disables its own condition.
                // For example, mato 0 and patio 5 keep every transport in yard 5 from any
                // extraction site. ToList runs the query once.
                var transporteEncontrados = contexto.dalvatec_transporte_tora.Where(p => p.data_transporte_tora >= dataInicial &&
                                                p.data_transporte_tora <= dataFinal &&
                                                (matoExtracaoSelecionado == 0 || matoExtracaoSelecionado == p.codi_mato_extracao)
                                                && (patioEstoqueSelecionado == 0 || patioEstoqueSelecionado == p.codi_patio_estoque_tora)
                                                && (veiculoMaquinaSelecionado == 0 || veiculoMaquinaSelecionado == p.codi_veiculo_maquina)
                                                && (statusSelecionado == "T" || statusSelecionado == p.stat_transporte_tora)).ToList();


                foreach (var transporteTora in transporteEncontrados)
                {
                    // Transports without items add no rows, so a period with only empty loads ends
                    // in the "no entries" message.
                    var itensPorTransporte = transporteTora.dalvatec_transporte_tora_item.ToList();

                    bool existeLancamentoToraEntrada = contexto.dalvatec_entrada_tora.Any();
                    foreach (var itemTransporte in itensPorTransporte)
                    {
                        // One row per log, with the transport-level fields repeated on every row
                        // of the same load. The .Value reads require the transport date,
                        // extraction site, log count and both load volumes to be set. Missing
                        // freight values become 0 through GetValueOrDefault.
                        ItemToraDaCarga item = new ItemToraDaCarga();
                        item.codigoLancamento = transporteTora.codi_transporte_tora;
                        item.dataLancamento = transporteTora.data_transporte_tora.Value;
                        item.codigoMatoExtracao = transporteTora.codi_mato_extracao.Value;
                        item.nomeMatoExtracao = transporteTora.dalvatec_mato_extracao.nome_mato_extracao;
                        item.veiculoMaquina = transporteTora.geral_veiculo_maquina.desc_veiculo_maquina;
                        item.quantidadeToras = transporteTora.qtde_tora_carga.Value;
                        item.mCubicoAritmeticoCarga = transporteTora.metr_cubico_aritmetico_carga.Value;
                        item.mCubicoGeometricoCarga = transporteTora.metr_cubico_geometrico_carga.Value;
                        item.freteMetroCubico = transporteTora.fret_por_metro_cubico.GetValueOrDefault();
                        item.freteTotal = transporteTora.fret_total.GetValueOrDefault();
                        // With a yard linked, status "P" shows only the yard name and any other
                        // status shows "em Trânsito " before it. For example, status "E" with yard
                        // "Pátio 1" becomes "em Trânsito Pátio 1". A transport with no yard shows
                        // "em TRÂNSITO".
                        item.statusCarga = transporteTora.dalvatec_patio_estoque_tora != null ? 
                            (transporteTora.stat_transporte_tora == "P" ? "" : "em Trânsito ") + transporteTora.dalvatec_patio_estoque_tora.nome_patio_estoque_tora : "em TRÂNSITO";
                        item.numeroTora = itemTransporte.dalvatec_cadastro_tora.nume_tora.GetValueOrDefault();
                        // A log without a species is shown as "???" rather than failing on the
                        // missing navigation.
                        item.nomeEspecie = (itemTransporte.dalvatec_cadastro_tora.dalvatec_especie_madeira == null ? "???" : itemTransporte.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira);
                        item.comprimentoTora = itemTransporte.dalvatec_cadastro_tora.comp_tora_metro.GetValueOrDefault();
                        item.alturaTora = itemTransporte.dalvatec_cadastro_tora.altu_tora_metro.GetValueOrDefault();
                        item.larguraTora = itemTransporte.dalvatec_cadastro_tora.larg_tora_metro.GetValueOrDefault();
                        // Per-log volumes are copied as stored, alongside the load-level totals
                        // set above.
                        item.mCubicoAritmetico = itemTransporte.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                        item.mCubicoGeometrico = itemTransporte.dalvatec_cadastro_tora.metr_cubico_geometrico;
                        dadosRelatorio.Add(item);
                    }

                }

                // With no rows, the method stops before any report parameters are set or Report is
                // created.
                if (!dadosRelatorio.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe("Sem Lançamentos para imprimir.");
                    return;
                }

                ((VendaToras)reportClass).SetDataSource(dadosRelatorio);



                relatorioSelecionado.FonteDeDadosLocal = true;
            }

            // Cleared again so that the parameter list holds only the two definitions made below.
            relatorioSelecionado.Parametros.Clear();

            string filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();

            filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();

            filtroRelatorio += "  -  " + this.veiculoMaquinaComboBox.Text;

            // Parameter names must match the report's parameter fields; VendaToras exposes them as
            // Parameter_relatorioSintetico and Parameter_filtroRelatorio.
            relatorioSelecionado.DefineParametro("relatorioSintetico", sinteticoRadioButton.IsChecked);
            relatorioSelecionado.DefineParametro("filtroRelatorio", filtroRelatorio);
            // Report receives the selected report with its data source and parameters already in
            // place.
            new Report(relatorioSelecionado, true, false, "", false, "", 1);

            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;

        }


        /// <summary>
        /// PreviewKeyDown runs before child controls handle the key, so Escape and F9 work from any
        /// field. Marking the key handled stops it from reaching the focused control.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hide keeps the window instance, so its filters and combo lists survive for the
                // next time it is shown.
                Hide();

                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                this.gerarRelatorioButton_Click(null, null);

                e.Handled = true;
            }
        }

        #endregion

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            // Hides rather than closes, the same as Escape.
            Hide();
        }

        /// <summary>
        /// Enter in the report list is swallowed and replaced by a simulated Tab key, which moves
        /// focus on to the filter fields.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key != Key.Return) return;

            e.Handled = true;
            
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Runs on every activation, so returning to the window always puts the cursor in the
        /// initial date.
        /// </summary>
        private void RelatorioWindow_Actvated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }


        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {

            // A fresh context's transport set. Every Any call below sends its own query, so each
            // list costs one query per candidate item.
            var ConTransporteToras = new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_transporte_tora;

            var veiculosItensAux = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0).ListaItens;
            var veiculosItens = new List<ItemCaixaCombinacao>();
            foreach (var item in veiculosItensAux)
            {
                if(ConTransporteToras.Any(p=>p.codi_veiculo_maquina == item.chaveNumerica)) veiculosItens.Add(item);
            }
            veiculosItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            veiculoMaquinaComboBox.ItemsSource = veiculosItens;

            var matoItensAux = new MatoExtracaoItem(p => p.codi_mato_extracao > 0).ListaItens;
            var matoItens = new List<ItemCaixaCombinacao>();
            foreach (var item in matoItensAux)
            {
                if (ConTransporteToras.Any(p => p.codi_mato_extracao == item.chaveNumerica)) matoItens.Add(item);
            }
            matoItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            matoExtracaoComboBox.ItemsSource = matoItens;
            matoExtracaoComboBox.SelectedIndex = 0;

            var patioEstoqueItensAux = new PatioEstoqueToraItem(p => p.codi_patio_estoque_tora > 0).ListaItens;
            var patioEstoqueItens = new List<ItemCaixaCombinacao>();
            foreach (var item in patioEstoqueItensAux)
            {
                if (ConTransporteToras.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica)) patioEstoqueItens.Add(item);
            }
            patioEstoqueItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            patioEstoqueComboBox.ItemsSource = patioEstoqueItens;
            patioEstoqueComboBox.SelectedIndex = 0;


            var statusTransporteToraItem = new StatusTransporteToraItem().ListaItens;
            // Inserted into the list returned by StatusTransporteToraItem, so "T" sits at index 0
            // ahead of the real statuses.
            statusTransporteToraItem.Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            statusTransporteComboBox.ItemsSource = statusTransporteToraItem;
        }
    }

    /// <summary>
    /// One flat row per log on a load, used as the report's data source. The load-level fields come
    /// first and the per-log measures follow. raioTora is not filled by the window and keeps its
    /// default 0.
    /// </summary>
    public class ItemToraDaCarga
    {
        
        public int codigoLancamento { get; set; }
        public DateTime dataLancamento { get; set; }
        public short codigoMatoExtracao { get; set; }
        public string nomeMatoExtracao { get; set; }
        public string veiculoMaquina { get; set; }
        public decimal quantidadeToras { get; set; }
        public decimal mCubicoAritmeticoCarga { get; set; }
        public decimal mCubicoGeometricoCarga { get; set; }
        public decimal freteMetroCubico { get; set; }
        public decimal freteTotal { get; set; }
        public string statusCarga { get; set; }
        
        public int numeroTora { get; set; }
        public string nomeEspecie { get; set; }
        public decimal comprimentoTora { get; set; }
        public decimal alturaTora { get; set; }
        public decimal larguraTora { get; set; }
        public decimal raioTora { get; set; }
        public decimal mCubicoAritmetico { get; set; }
        public decimal mCubicoGeometrico { get; set; }

    }

    /// <summary>
    /// Crystal Reports wrapper for the embedded VendaToras.rpt. The resource name properties point
    /// the engine at that file, and their setters ignore assignments. The section and parameter
    /// properties read by position, so their indices must follow the layout of the .rpt.
    /// </summary>
    public class VendaToras : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        public VendaToras() { }

        #region [ Resource ]
        public override string ResourceName
        {
            get
            {
                return "VendaToras.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get
            {
                return "Dalvatec.Movimento.VendaToras.Relatorios.VendaToras.rpt";
            }
            set
            {
            }
        }
        #endregion

        #region [ Sections ]
        /// <summary>
        /// Sections are returned by index in report order, from Section1 at 0 to Section5 at 10,
        /// with the group headers and footers nested between them.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[10];
            }
        }
        #endregion

        #region [ Parâmetros ]
        
        /// <summary>
        /// Parameter fields are read by position. The window fills filtroRelatorio (4) and
        /// relatorioSintetico (5) by name through DefineParametro, and the first four are not set
        /// in this window.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_nomeUsuario
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_caminhoLogo
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_enderecoEmpresa
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_versaoSistema
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_filtroRelatorio
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_relatorioSintetico
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        #endregion
    }

}
