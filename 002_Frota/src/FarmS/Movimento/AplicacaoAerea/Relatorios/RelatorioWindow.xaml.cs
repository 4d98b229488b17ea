/*
 * Lets the user pick one of two aerial application reports and builds its data from the database
 * for the current harvest. The constructor binds the report list to the list box. The button, or
 * F9, runs GerarRelatorioButton_Click, which reads the applications whose field belongs to the
 * current harvest, in date and hour-meter order. It turns them into ItemAplicacaoAerea rows,
 * either one per application or one per calendar month. It then computes the load totals and total
 * flight hours, sets them as report parameters with the harvest name as filter, and passes the
 * report to Report. Hour-meter readings are handled as text in the shape HHHH:MM throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Frota.Movimento.AplicacaoAerea.Relatórios;
using Titanium;
using Titanium.Controles;

namespace FarmS.Movimento.AplicacaoAerea.Relatorios
{
    /// <summary>
    /// Lógica interna para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        /// <summary>
        /// The reports offered, in list order; GerarRelatorioButton_Click checks the type of each
        /// one's report class to choose the row layout.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }
        public string ProducaoOuCompra { get; set; }
        public RelatorioWindow()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Lista de Aplicação Aérea ", "Relatório dos lançamentos de Aplicação Aérea", new RelatorioListaAplicacaoAerea(), false));
            Relatorios.Add(new RelatorioBase("Resumo Mensal de Aplicação Aérea ", "Resumo Mensal dos lançamentos de Aplicação Aérea", new ResumoAplicacaoAerea(), false));
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Preselects the first report, so F9 or the button works without a click.
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// A preview handler, so Escape and F9 are caught before the focused control sees them; F9
        /// passes null sender and args, which the click handler never reads.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                GerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Simulates a Tab press once the window has loaded, moving keyboard focus on from
            // where it starts.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed and replaced by a Tab, so it moves focus on instead of acting
            // inside the list box.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        private void GerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            var relatorioBase = (selecaoRelatorioListBox.SelectedItem as RelatorioBase);
            // Covers both no selection and a selection without a report class.
            if (relatorioBase?.ClasseRelatorio == null)
            {
                MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.", CorFundo.Atencao);
                return;
            }
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            var relatorio = relatorioBase.ClasseRelatorio;
            var safra = "";

            var totalCargaLitros = 0.0m;
            var totalCargaKg = 0.0m;
            // Both counters serve as per-month scratch in the summary loop and later hold the
            // grand total.
            var totalminutos = 0;
            var totalhoraInteira = 0;

            var listaaplicacoesTalhoes = new List<ItemAplicacaoAerea>();

            using (Frota.FrotaEntidades contexto = new Frota.FrotaEntidades(Login.ConexaoStringFrota))
            {
                // First throws if the current harvest code is not found; all harvest rows are
                // loaded before filtering in memory.
                safra = contexto.farms_safra.ToList().First(p => p.codi_safra == Titanium.Cadastro.SafraEspecieSemente.ListaSafras.SafraAtual.codi_safra).nome_safra;
                // End reading of the month handled last, so a new month can start where the
                // previous one stopped.
                var horaFinalAnterior = "0000:00";

                // Ordering by date, then by hour-meter text, matters: the summary carries
                // horaFinalAnterior from month to month in this order.
                foreach (var itemAplicacao in contexto.farms_aplicacao_aerea.Where(p => p.farms_talhao.codi_safra == Titanium.Cadastro.SafraEspecieSemente.ListaSafras.SafraAtual.codi_safra).OrderBy(p => p.data_aplicacao).ThenBy(q => q.hora_horimetro).ToList())
                {
                    if (relatorio is ResumoAplicacaoAerea)
                    {
                        // One row per calendar month, matched on both year and month.
                        var aplicacaoTalhao = listaaplicacoesTalhoes.FirstOrDefault(p => p.dataAplicacao.Month == itemAplicacao.data_aplicacao.Month && p.dataAplicacao.Year == itemAplicacao.data_aplicacao.Year);
                        if (aplicacaoTalhao == null)
                        {
                            aplicacaoTalhao = new ItemAplicacaoAerea()
                            {
                                dataAplicacao = itemAplicacao.data_aplicacao,
                                horaInicialMes = "0000:00",
                                horaFinalMes = "0000:00"
                                
                            };
                            listaaplicacoesTalhoes.Add(aplicacaoTalhao);
                        }
                        // Here anything other than "KG" counts as litres, while the list branch
                        // counts only "L".
                        aplicacaoTalhao.qtdeCargaKgMes += itemAplicacao.unid_carga_vazao == "KG" ? itemAplicacao.qtde_carga : 0;
                        aplicacaoTalhao.qtdeCargaLitrosMes += itemAplicacao.unid_carga_vazao == "KG" ? 0 : itemAplicacao.qtde_carga;
                        aplicacaoTalhao.qtdeCombustivel += itemAplicacao.qtde_combustivel;
                        aplicacaoTalhao.qtdeHectares += itemAplicacao.qtde_hectares;
                        aplicacaoTalhao.qtdeOleo += itemAplicacao.qtde_oleo;
                        

                        // Swapping the colon for a dot lets fixed-width readings compare as
                        // numbers, hour first and then minutes; "0000:00" parses to zero and marks
                        // a field still unset.
                        var inicialMes = decimal.Parse(aplicacaoTalhao.horaInicialMes.Replace(":", "."));
                        var finalMes = decimal.Parse(aplicacaoTalhao.horaFinalMes.Replace(":", "."));
                        var horaAtual = decimal.Parse(itemAplicacao.hora_horimetro.Replace(":", "."));
                        // A new month has a zero start. If an earlier month exists, its final
                        // reading becomes this month's start, so the gap between months counts
                        // here. Otherwise the first reading is used, and any smaller reading later
                        // replaces the start.
                        if (horaAtual < inicialMes || inicialMes == 0)
                            aplicacaoTalhao.horaInicialMes = horaFinalAnterior != "0000:00" && inicialMes == 0 ? horaFinalAnterior : itemAplicacao.hora_horimetro;
                        if (horaAtual > finalMes || finalMes == 0)
                            aplicacaoTalhao.horaFinalMes = itemAplicacao.hora_horimetro;

                        // Recomputed after every application, so the month row holds a running
                        // total; the slices need the exact HHHH:MM shape.
                        totalhoraInteira = int.Parse(aplicacaoTalhao.horaFinalMes.Substring(0, 4)) - int.Parse(aplicacaoTalhao.horaInicialMes.Substring(0, 4));
                        var inicial = int.Parse(aplicacaoTalhao.horaInicialMes.Substring(5, 2));
                        var final = int.Parse(aplicacaoTalhao.horaFinalMes.Substring(5, 2));
                        totalminutos = 0;
                        // Example: 0100:20 to 0102:50 gives hours 2 and minutes 40+50=90, which
                        // carries to 3 h 30. Removing the borrowed hour leaves 2:30. A start
                        // minute of 0 borrows nothing, so 0100:00 to 0101:30 gives 1:30. Equal
                        // minutes leave just the whole-hour difference.
                        if (inicial != final)
                        {
                            totalminutos = inicial > 0 ? 60 - inicial : 0;
                            totalminutos += final;
                            if (totalminutos >= 60)
                            {
                                totalhoraInteira++;
                                totalminutos = totalminutos - 60;
                            }

                            if (inicial > 0) totalhoraInteira--;
                        }

                        // Hours are not padded, as in "2:30", so the grand total later pads to
                        // seven characters before slicing.
                        aplicacaoTalhao.totalHorasMes = totalhoraInteira + ":" + totalminutos.ToString().PadLeft(2, '0');
                        horaFinalAnterior = aplicacaoTalhao.horaFinalMes;
                    }
                    else
                    {
                        // List layout: one row per application with its own reading, field name
                        // and aircraft name.
                        listaaplicacoesTalhoes.Add(new ItemAplicacaoAerea
                        {
                            codigoAplicacao = itemAplicacao.codi_aplicacao_aerea,
                            nomeAeronave = itemAplicacao.geral_veiculo_maquina.desc_veiculo_maquina,
                            dataAplicacao = itemAplicacao.data_aplicacao,
                            horaHorimetro = itemAplicacao.hora_horimetro,
                            nomeTalhao = itemAplicacao.farms_talhao.nome_talhao,
                            qtdeCarga = itemAplicacao.qtde_carga,
                            qtdeCombustivel = itemAplicacao.qtde_combustivel,
                            qtdeHectares = itemAplicacao.qtde_hectares,
                            qtdeOleo = itemAplicacao.qtde_oleo,
                            qtdeVazao = itemAplicacao.qtde_vazao,
                            unidCarga = itemAplicacao.unid_carga_vazao
                        });

                        // Only this branch fills the load totals; in the summary both stay zero
                        // and the monthly amounts live in the row fields.
                        if (itemAplicacao.unid_carga_vazao == "KG")
                            totalCargaKg += itemAplicacao.qtde_carga;
                        else if (itemAplicacao.unid_carga_vazao == "L")
                            totalCargaLitros += itemAplicacao.qtde_carga;
                    }
                }
            }

            // Empty when the current harvest has no applications; the spinner is hidden before the
            // alert.
            if (listaaplicacoesTalhoes.Count == 0)
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                MensagemAlerta.Exibe("Sem lançamentos para imprimir.", CorFundo.Atencao);
                return;
            }

            if (relatorio is RelatorioListaAplicacaoAerea)
            {
                // The span runs from the smallest to the largest reading in text order, which
                // matches numeric order at the fixed HHHH:MM width. For example, 0100:50 to
                // 0103:20 gives hours 3 and minutes 10+20=30, then minus 1 for 2:30.
                var horaInicialFinal = listaaplicacoesTalhoes.OrderBy(p => p.horaHorimetro).First().horaHorimetro;
                var horaFinalFinal = listaaplicacoesTalhoes.OrderBy(p => p.horaHorimetro).Last().horaHorimetro;
                totalhoraInteira = int.Parse(horaFinalFinal.Substring(0, 4)) - int.Parse(horaInicialFinal.Substring(0, 4));
                var inicial = int.Parse(horaInicialFinal.Substring(5, 2));
                var final = int.Parse(horaFinalFinal.Substring(5, 2));
                if (inicial != final)
                {
                    // The 60 minutes borrowed here are always matched by the hour removed below.
                    totalminutos = 60 - inicial + final;
                    if (totalminutos >= 60)
                    {
                        totalhoraInteira++;
                        totalminutos = totalminutos - 60;
                    }

                    totalhoraInteira--;
                }
            }
            else
            {
                totalhoraInteira = 0;
                totalminutos = 0;

                listaaplicacoesTalhoes.ForEach(p =>
                {
                    // PadLeft(7,'0') turns "2:30" into "0002:30" so the fixed slices work; hours
                    // and minutes are summed separately.
                    totalhoraInteira += int.Parse(p.totalHorasMes.PadLeft(7, '0').Substring(0, 4));
                    totalminutos += int.Parse(p.totalHorasMes.PadLeft(7, '0').Substring(5, 2));
                });

                // Carries every full 60 minutes, so 30+45+50=125 minutes becomes 2 hours and 5
                // minutes.
                while (totalminutos >= 60)
                {
                    totalhoraInteira++;
                    totalminutos = totalminutos - 60;
                }
            }

            // The same row list feeds both layouts; each report reads the fields it uses.
            relatorio.SetDataSource(listaaplicacoesTalhoes);
            
            relatorioBase.FonteDeDadosLocal = true;
            
            // Cleared first because the same RelatorioBase instance is used again on later runs
            // from this window.
            relatorioBase.Parametros.Clear();
            relatorioBase.DefineParametro("tituloRelatorio", "Aplicação Aérea");
            relatorioBase.DefineParametro("filtroRelatorio", "Safra: " + safra);
            relatorioBase.DefineParametro("totalCargaKg", totalCargaKg);
            relatorioBase.DefineParametro("totalCargaLitros", totalCargaLitros);
            // Formatted like the monthly totals, with minutes padded to two digits.
            relatorioBase.DefineParametro("totalHorasVoo", totalhoraInteira + ":" + totalminutos.ToString().PadLeft(2, '0'));

            new Report(relatorioBase, true);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
        }
    }

    /// <summary>
    /// Row type shared by both layouts. List rows fill the per-application fields, while monthly
    /// rows fill the fields ending in Mes and the summed quantities.
    /// </summary>
    public class ItemAplicacaoAerea
    {
        public int codigoAplicacao { get; set; }
        public DateTime dataAplicacao { get; set; }
        public string nomeTalhao { get; set; }
        public string nomeAeronave { get; set; }
        /// <summary>
        /// Reading as HHHH:MM text, as in 0123:45; the time arithmetic slices it by position.
        /// </summary>
        public string horaHorimetro { get; set; }
        public string horaInicialMes { get; set; }
        public string horaFinalMes { get; set; }
        /// <summary>
        /// Month total as H:MM, with hours unpadded.
        /// </summary>
        public string totalHorasMes { get; set; }
        public decimal qtdeVazao { get; set; }
        public decimal qtdeCarga { get; set; }
        public decimal qtdeCargaLitrosMes { get; set; }
        public decimal qtdeCargaKgMes { get; set; }
        public string unidCarga { get; set; }
        public decimal qtdeCombustivel { get; set; }
        public decimal qtdeOleo { get; set; }
        public decimal qtdeHectares { get; set; }
    }
}
