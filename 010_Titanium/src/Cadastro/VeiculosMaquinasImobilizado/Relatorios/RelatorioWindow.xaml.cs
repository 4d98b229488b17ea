/*
 * Builds and prints a filtered listing of vehicles, machines and fixed assets. The constructor
 * registers the one available report, fills the category combo box from the categories in use by
 * existing records, and moves focus with a simulated Tab. The report button handler, also reached
 * with F9, reads the category combo box and the status and harvester check boxes. It queries and
 * filters the records and maps them into VeiculoMaquinaImobilizadoItem rows. It then gives those
 * rows and a set of named parameters to the selected RelatorioBase, whose instance is reused on
 * every run, and hands it to Report.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;
namespace Titanium.Cadastro.VeiculosMaquinasImobilizado.Relatorios
{
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Built once in the constructor and bound to the list box, so each click of the report
        /// button works on these same RelatorioBase instances.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }
        public RelatorioWindow()
        {
            InitializeComponent();
            this.Relatorios = new List<RelatorioBase>();
            this.Relatorios.Add(new RelatorioBase("Lista de Veículos, Máquinas e Imobilizado", "Lista os veículos, máquinas e imobilizado, por ordem alfabética.", new VeiculosMaquinasImoveisSintetico(), false));
            this.selecaoRelatorioListBox.ItemsSource = this.Relatorios;
            this.selecaoRelatorioListBox.SelectedIndex = 0;

            // Only categories referenced by at least one geral_veiculo_maquina record are offered,
            // because the loop walks the distinct category codes of those records rather than the
            // category table itself.
            List<ItemCaixaCombinacao> itensCaixaCombinacaoCategoria = new List<ItemCaixaCombinacao>();
            using (TitaniumEntidades motorEntidades = new TitaniumEntidades(Login.ConexaoStringTitanium))
                foreach (short? itemCategoria in motorEntidades.geral_veiculo_maquina.Select(p => p.codi_categoria_imobilizado).Distinct().ToList())
                {
                    geral_categoria_imobilizado registroEncontrado = motorEntidades.geral_categoria_imobilizado.FirstOrDefault(p => p.codi_categoria_imobilizado == itemCategoria);
                    // A code with no matching category row is left out of the combo box instead of
                    // being shown without a name.
                    if (registroEncontrado == null) continue;
                    string descricaoCategoria = registroEncontrado.nome_categoria_imobilizado;
                    itensCaixaCombinacaoCategoria.Add(new ItemCaixaCombinacao() { chaveNumerica = itemCategoria.GetValueOrDefault(), texto = descricaoCategoria});
                } // Fim do foreach.

            // Sorted by description before the "TODAS" entry is inserted, so that entry stays
            // first whatever its text would sort as.
            itensCaixaCombinacaoCategoria = new List<ItemCaixaCombinacao>(itensCaixaCombinacaoCategoria.OrderBy(p => p.texto));
            itensCaixaCombinacaoCategoria.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));

            this.categoriaImobilizadoComboBox.ItemsSource = itensCaixaCombinacaoCategoria;
            this.categoriaImobilizadoComboBox.SelectedIndex = 0;
            
            // Sends a Tab key press so focus moves on from the first focusable control when the
            // window opens.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        } // Fim do construtor.

        private void selecaoRelatorioListBox_SelectionChanged(object sender,
               System.Windows.Controls.SelectionChangedEventArgs e)
        {
        } // Fim do método selecaoRelatorioListBox_SelectionChanged.

        public void relatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            // If the selected item is not a RelatorioBase, the as-cast and the ?. both yield null,
            // and the alert below is shown.
            RelatorioBase relatorio = this.selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRel = relatorio?.ClasseRelatorio;
            if (classeRel == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.CINZA, 0);
                return;
            } // Fim do if.
            if(this.categoriaImobilizadoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Categoria do Imobilizado corretamente.", CorFundo.CINZA, 0);
                this.categoriaImobilizadoComboBox.Focus();
                return;
            } // Fim do if.
            // A code of 0 turns off the category condition in the query below, which matches every
            // record.
            int codigoCategoriaSelecionada = int.Parse(this.categoriaImobilizadoComboBox.SelectedValue.ToString());
            List<VeiculoMaquinaImobilizadoItem> listaRegistros = new List<VeiculoMaquinaImobilizadoItem>();
            using (TitaniumEntidades motorEntidades = new TitaniumEntidades(Login.ConexaoStringTitanium))
                foreach (geral_veiculo_maquina itemVeiculoMaquinaImobilizado in motorEntidades.geral_veiculo_maquina.Where(p => codigoCategoriaSelecionada == 0 || p.codi_categoria_imobilizado == codigoCategoriaSelecionada).ToList())
                {
                    // When all four status boxes are checked, this drops records whose status is
                    // none of D, O, M or B. In every other case such records pass these checks and
                    // reach the report with an empty status text.
                    if(TrataBooleano.EhVerdadeiro(statusDisponivelCheckBox.IsChecked) && itemVeiculoMaquinaImobilizado.stat_veiculo_maquina != "D" && TrataBooleano.EhVerdadeiro(statusOcupadoCheckBox.IsChecked) && itemVeiculoMaquinaImobilizado.stat_veiculo_maquina != "O" && TrataBooleano.EhVerdadeiro(statusManutencaoCheckBox.IsChecked) && itemVeiculoMaquinaImobilizado.stat_veiculo_maquina != "M" && TrataBooleano.EhVerdadeiro(statusBaixadoCheckBox.IsChecked) && itemVeiculoMaquinaImobilizado.stat_veiculo_maquina != "B")
                        continue;
                    // Each of these four checks drops records whose status letter belongs to an
                    // unchecked box. With only "Disponível" checked, a record with status "O" is
                    // skipped here.
                    if (!TrataBooleano.EhVerdadeiro(statusDisponivelCheckBox.IsChecked) && itemVeiculoMaquinaImobilizado.stat_veiculo_maquina == "D")
                        continue;
                    if (!TrataBooleano.EhVerdadeiro(statusOcupadoCheckBox.IsChecked) && itemVeiculoMaquinaImobilizado.stat_veiculo_maquina == "O")
                        continue;
                    if (!TrataBooleano.EhVerdadeiro(statusManutencaoCheckBox.IsChecked) && itemVeiculoMaquinaImobilizado.stat_veiculo_maquina == "M")
                        continue;
                    if (!TrataBooleano.EhVerdadeiro(statusBaixadoCheckBox.IsChecked) && itemVeiculoMaquinaImobilizado.stat_veiculo_maquina == "B")
                        continue;
                    // Works as an exclusive filter: with the box checked only harvesters remain,
                    // and with it unchecked harvesters are removed.
                    if ((!TrataBooleano.EhVerdadeiro(somenteColheitadeiraCheckBox.IsChecked) && TrataBooleano.EhVerdadeiro(itemVeiculoMaquinaImobilizado.stat_maquina_colheitadeira)) || (TrataBooleano.EhVerdadeiro(somenteColheitadeiraCheckBox.IsChecked) && !TrataBooleano.EhVerdadeiro(itemVeiculoMaquinaImobilizado.stat_maquina_colheitadeira)))
                        continue;

                    VeiculoMaquinaImobilizadoItem novoRegistro = new VeiculoMaquinaImobilizadoItem();                    
                    novoRegistro.nomeVeiculoMaquinaImobilizado = itemVeiculoMaquinaImobilizado.desc_veiculo_maquina;
                    novoRegistro.placaVeiculoMaquinaImobilizado = itemVeiculoMaquinaImobilizado.plac_veiculo;
                    novoRegistro.modeloVeiculoMaquinaImobilizado = itemVeiculoMaquinaImobilizado.mode_veiculo_maquina;
                    novoRegistro.anoVeiculoMaquinaImobilizado = itemVeiculoMaquinaImobilizado.afab_veiculo_maquina;
                    novoRegistro.codigoPatrimonio = itemVeiculoMaquinaImobilizado.codi_patrimonio;
                    // A missing acquisition value becomes 0 in the report row.
                    novoRegistro.valorVeiculoMaquinaImobilizado = itemVeiculoMaquinaImobilizado.valo_aquisicao.GetValueOrDefault();

                    if (itemVeiculoMaquinaImobilizado.stat_veiculo_maquina == "D")
                        novoRegistro.statusVeiculoMaquinaImobilizado = "DISPONIVEL";
                    else if (itemVeiculoMaquinaImobilizado.stat_veiculo_maquina == "O")
                        novoRegistro.statusVeiculoMaquinaImobilizado = "OCUPADO";
                    else if (itemVeiculoMaquinaImobilizado.stat_veiculo_maquina == "M")
                        novoRegistro.statusVeiculoMaquinaImobilizado = "MANUTENÇÃO";
                    else if (itemVeiculoMaquinaImobilizado.stat_veiculo_maquina == "B")
                        novoRegistro.statusVeiculoMaquinaImobilizado = "BAIXADO";

                    // Runs one lookup per record inside the open context. An unknown category is
                    // printed as "????".
                    var itemCategoriaLocalizado = motorEntidades.geral_categoria_imobilizado.FirstOrDefault(p => p.codi_categoria_imobilizado == itemVeiculoMaquinaImobilizado.codi_categoria_imobilizado);
                    novoRegistro.categoriaImobilizado = itemCategoriaLocalizado == null ? "????" : itemCategoriaLocalizado.nome_categoria_imobilizado;
                    
                    listaRegistros.Add(novoRegistro);
                } // Fim do foreach.
            // Stops before touching the report when the filters leave nothing, so the data source
            // and parameters from a previous run stay as they were.
            if (!listaRegistros.Any())
            {
                MensagemAlerta.Exibe("Sem lançamentos para imprimir !", CorFundo.CINZA, 0);
                return;
            } // Fim do if.
            relatorio.ClasseRelatorio.SetDataSource(listaRegistros);
            relatorio.FonteDeDadosLocal = true;
            // Cleared first because the RelatorioBase instance is reused, so parameters from an
            // earlier run do not carry over.
            relatorio.Parametros.Clear();

            // With "TODAS" selected and the harvester box checked this yields "Categoria do
            // Imobilizado:TODAS - Somente Colheitadeiras - ".
            string descCategoria = "Categoria do Imobilizado:" + categoriaImobilizadoComboBox.Text + " - " + (TrataBooleano.EhVerdadeiro(somenteColheitadeiraCheckBox.IsChecked) ? "Somente Colheitadeiras - " : "");

            // A comma is added only once something follows the "Status :" prefix. With Disponível
            // and Baixado checked the text becomes "Status :DISPONÍVEL , BAIXADO".
            string descStatusV = "Status :" + (TrataBooleano.EhVerdadeiro(statusDisponivelCheckBox.IsChecked) ? "DISPONÍVEL " : "");
            if (TrataBooleano.EhVerdadeiro(statusOcupadoCheckBox.IsChecked) == true)
            {
                if (descStatusV != "Status :") descStatusV += ", ";
                descStatusV += "OCUPADO";
            } // Fim do if.
            if (TrataBooleano.EhVerdadeiro(statusManutencaoCheckBox.IsChecked) == true)
            {
                if (descStatusV != "Status :") descStatusV += ", ";
                descStatusV += "MANUTENÇÃO";
            } // Fim do if.
            if (TrataBooleano.EhVerdadeiro(statusBaixadoCheckBox.IsChecked) == true)
            {
                if (descStatusV != "Status :") descStatusV += ", ";
                descStatusV += "BAIXADO";
            } // Fim do if.

            relatorio.DefineParametro("tituloFiltroRelatorio", descCategoria + " " + descStatusV);

            relatorio.DefineParametro("mostrarValorAquisicao", TrataBooleano.EhVerdadeiro(mostrarValorAquisicaoCheckBox.IsChecked));

            // The status flags are passed as parameters separately from the row filtering above,
            // and they mirror the same check boxes.
            relatorio.DefineParametro("statusDisponivel", TrataBooleano.EhVerdadeiro(statusDisponivelCheckBox.IsChecked));
            relatorio.DefineParametro("statusOcupado", TrataBooleano.EhVerdadeiro(statusOcupadoCheckBox.IsChecked));
            relatorio.DefineParametro("statusManutencao", TrataBooleano.EhVerdadeiro(statusManutencaoCheckBox.IsChecked));
            relatorio.DefineParametro("statusBaixado", TrataBooleano.EhVerdadeiro(statusBaixadoCheckBox.IsChecked));

            relatorio.DefineParametro("somenteColheitadeira", TrataBooleano.EhVerdadeiro(somenteColheitadeiraCheckBox.IsChecked));

            // Creating the Report with the prepared descriptor is the final step. The instance is
            // not kept here.
            new Report(relatorio, true, false, "", false, "", 1);
        } // Fim do método relatorioButton_onCLick.

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides the window instead of closing it, so the window object and its loaded
            // combo box are kept.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                this.Hide();
            }
            else if(e.Key == Key.F9)
            {
                e.Handled = true;
                // The report handler does not use sender or e, so calling it with nulls behaves
                // like a button click.
                this.relatorioButton_OnClick(null,null);
            } // Fim do if else.
        } // Fim do método window_PreviewKeyDown.

        private void sairButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Hide rather than Close, matching the Escape key handling.
            this.Hide();
        } // Fim do método sairButton_onCLick.

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Repeats the simulated Tab once the window has loaded, so focus leaves the first
            // control.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        } // Fim do método RelatorioWindow_OnLoaded.

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Enter)
            {
                e.Handled = true;
                // Turns Enter on the report list into a Tab, moving focus to the next field
                // instead of letting the list box handle the key.
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            } // Fim do if.
        } // Fim do método SelecaoRelatorioListBox_OnPreviewKeyDown.
    } // Fim da classe RelatorioWindow.
} // Fim do namespace Titanium.Cadastro.VeiculosMaquinasImobilizado.Relatorios.
