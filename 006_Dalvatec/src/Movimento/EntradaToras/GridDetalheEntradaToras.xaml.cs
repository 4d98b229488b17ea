/*
 * Implements the WPF detail panel for a log-entry record (dalvatec_entrada_tora), which a parent
 * DetalheBase drives through the IDetalheGrid members while the panel shares the entity context
 * and the collection view of DetalheEntradaToras through static fields. The constructor loads
 * combo box lists and company parameters. InicializaNovo adds a new entry to the view, and
 * AntesDeGravar validates it and pushes header data onto every log before the parent saves. Logs
 * are added either all at once from a transport load still at status "N", or one at a time through
 * the SelecaoToraEntrada dialog; additions and removals save through the parent's GravaRegistro,
 * and atualizaTotaisEntrada rewrites the entry's count and volume totals from its items. The
 * origin and load combo boxes decide which header fields can be edited, and a chosen load fills in
 * the mato, vehicles and driver.
 */
namespace Dalvatec.Movimento.EntradaToras
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using Dalvatec.Cadastro.MatosExtracao;
    using Dalvatec.Cadastro.PatiosEstoques;
    using Dalvatec.Utilitarios;

    using Titanium;
    using Titanium.Cadastro.Relacionamentos;
    using Titanium.Cadastro.VeiculosMaquinasImobilizado;
    using Titanium.Controles;
    using Titanium.Utilitarios;

    #endregion
    /// <summary>
    /// Interaction logic for GridDetalheEntradaToras.xaml
    /// </summary>
    public partial class GridDetalheEntradaToras : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Set to a random value from 0 to 2 each time the control is built, because Random.Next
        /// excludes its upper bound. The field is static, so the last construction sets it for
        /// every instance.
        /// </summary>
        public static int OrdemCor;

        /// <summary>
        /// Collection view of entries, taken from DetalheEntradaToras.View. Every handler reads the
        /// entry being edited from its CurrentItem, and the handlers that can fire early check it
        /// for null first.
        /// </summary>
        private System.Windows.Data.BindingListCollectionView View;
        /// <summary>
        /// Entity context held in a static field, so each new instance overwrites it. Every query,
        /// DeleteObject call and SaveChanges in this class goes through it.
        /// </summary>
        public static DalvatecEntidades Contexto;
        /// <summary>
        /// True when the company parameter for log tag numbering equals "S". When false, the
        /// constructor hides the numbering columns and the load panel, and origin "E" no longer
        /// locks the header fields.
        /// </summary>
        public static bool UtilizaNumeracaoDeToras;
        /// <summary>
        /// Read from a company parameter in the constructor; it stays at zero when the parameter
        /// text does not parse.
        /// </summary>
        public static decimal ConstanteParaCubicagemGeometrica;
        public static bool UtilizaControleAmbiental;

        #region IDetalheGrid Members

        public Enum PermissaoTela
        {
            get
            {
                return Dalvatec.Permissoes.Dalvatec_Movimento_Entradas_Toras_PatioTL;

            }
        }

        public List<string> ErrosValidacao { get; set; }

        public System.Windows.Data.BindingListCollectionView ViewAtual
        {
            get
            {
                return View;
            }
        }

        public Panel ContainerCampos
        {
            get
            {
                return this.camposGrid;
            }
        }

        public UIElement PrimeiroCampo
        {
            get
            {
                return this.dataEntradaToraTextBox;
            }
        }

        #endregion

        /// <summary>
        /// Order matters here. View and Contexto are set before InitializeComponent. The parameters
        /// are read after it, because they remove grid columns and collapse panels that exist only
        /// once the XAML is loaded.
        /// </summary>
        public GridDetalheEntradaToras(DalvatecEntidades contexto)
        {
            View = DetalheEntradaToras.View;
            GridDetalheEntradaToras.Contexto = contexto;

            this.DataContext = GridDetalheEntradaToras.Contexto.dalvatec_entrada_tora;
            OrdemCor = new Random().Next(0, 3);

            this.ErrosValidacao = new List<string>();
            this.InitializeComponent();


            // For an existing entry, the vehicle lists accept any vehicle code above zero.
            // InicializaNovo replaces them with a narrower list: only type "V" vehicles whose
            // status isn't "B".
            if (DetalheEntradaToras.View.CurrentItem != null)
            {
                this.caminhaoComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0, "").ListaItens;
                this.carretaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0, "Não informada---").ListaItens;
            }

            // Suppliers are relationships whose type text contains "F".
            this.fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "").ListaItens;

            // Stays disabled until origemCarga_SelectionChanged sets it to match the load combo
            // box.
            this.confirmaCargaButton.IsEnabled = false;

            // Shows totals for whichever entry is already current in the view; the method returns
            // at once when there is none.
            this.atualizaTotaisEntrada();

            UtilizaNumeracaoDeToras = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Dalvatec.Parametros.E_UTILIZA_PLAQUETA_NUMERACAO_DE_TORAS_SN) == "S";
            UtilizaControleAmbiental = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Dalvatec.Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN) != "S";

            // Column 0 is removed first, so the following RemoveAt(6) drops what was originally
            // column 7. For example, columns A..H lose A and H.
            if (!UtilizaNumeracaoDeToras)
            {
                this.gridListaItensEntradaTora.Columns.RemoveAt(0);
                this.gridListaItensEntradaTora.Columns.RemoveAt(6);
                this.cargaToraStackPanel.Visibility = Visibility.Collapsed;
                this.especieColumn.Width = 380;                
            }

            ConstanteParaCubicagemGeometrica = default(decimal);
            // Dots are turned into commas before parsing with the current culture, so "0.5" is
            // parsed as "0,5". When the text does not parse, TryParse leaves the constant at zero.
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Dalvatec.Parametros.E_CONSTANTE_PARA_CUBICAGEM_GEOMETRICA_SEM_USAR_O_PI).Replace(".",","), out ConstanteParaCubicagemGeometrica);

            // Load and origin stay locked for an existing entry. They are unlocked by
            // InicializaNovo, and the load combo is also unlocked by origemCarga_SelectionChanged
            // while a new entry is being added.
            this.cargaToraComboBox.IsEnabled = this.origemToraComboBox.IsEnabled = false;
        }

        #region IDetalheGrid Members


        /// <summary>
        /// Prepares the panel and adds a new entry to the view. When itemPrevio is given, it is
        /// taken as an entry whose mato and supplier become the defaults.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            this.cargaToraComboBox.IsEnabled = this.origemToraComboBox.IsEnabled = true;

            this.caminhaoComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B" && p.tipo_veiculo_maquina == "V"
                , "").ListaItens;

            this.carretaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B" && p.tipo_veiculo_maquina == "V", "Não informado---").ListaItens;

            // The load list gets a "Não informada---" placeholder with value 0 at index 0,
            // selected by default. Confirming without picking a load therefore stores code 0.
            var itemTemporario = new CargaToraItem(0, "N").ListaItens;
            itemTemporario.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informada---"));

            this.cargaToraComboBox.ItemsSource = itemTemporario;
            this.cargaToraComboBox.SelectedIndex = 0;

            var novo = (dalvatec_entrada_tora)View.AddNew();
            novo.data_entrada_tora = DateTime.Today;
            novo.qtde_tora_carga = 0;
            novo.metr_cubico_aritmetico_carga = 0;
            novo.metr_cubico_geometrico_carga = 0;
            novo.metr_cubico_geometrico_amb = 0;
            // A count of 1 means the list holds only the placeholder: no load is offered, so
            // origin is "C". Any real load makes the default "E"; for example, the placeholder
            // plus two loads gives Count 3 and "E".
            novo.tipo_origem_tora = itemTemporario.Count == 1 ? "C" : "E";

            if (itemPrevio != null)
            {
                var Previo = itemPrevio as dalvatec_entrada_tora;
                // Only the mato and the supplier carry over from itemPrevio, and they are set
                // through the combo boxes rather than on the new entity.
                this.matoExtracaoComboBox.SelectedValue = Previo.codi_mato_extracao;
                this.fornecedorComboBox.SelectedValue = Previo.codi_relacionamento;                
            }


            // Focus moves to the date field whenever its visibility changes, which puts the cursor
            // there once the panel is shown.
            this.PrimeiroCampo.IsVisibleChanged += (sender, args) => this.PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Runs before the host saves and returns false, after showing why, to stop the save. On
        /// success, the entry's patio and code are written to every log, and its environmental
        /// geometric volume is rebuilt from them.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as dalvatec_entrada_tora;

            // Text that is not a date, dates after today or before 2014 are rejected.
            DateTime dataEntrada;
            if (!DateTime.TryParse(this.dataEntradaToraTextBox.Text, out dataEntrada) || dataEntrada > DateTime.Today || dataEntrada.Year < 2014)
            {
                MensagemAlerta.Exibe("Data do Entrada RECUSADA !", CorFundo.Vermelha);
                this.dataEntradaToraTextBox.Focus();
                return false;
            }

            // A linked transport load overrides the header: its mato, vehicles and driver are
            // copied onto the entry, and the load takes the entry's patio. A missing load code
            // counts as 0, which skips this step.
            var codigoCargaToraAtual = itemAtual.codi_transporte_tora ?? 0;

            if (codigoCargaToraAtual > 0)
            {
                var carga = Contexto.dalvatec_transporte_tora.FirstOrDefault(p => p.codi_transporte_tora == codigoCargaToraAtual);

                if (carga != null)
                {
                    carga.codi_patio_estoque_tora = itemAtual.codi_patio_estoque_tora;
                    itemAtual.codi_mato_extracao = carga.codi_mato_extracao;
                    itemAtual.codi_veiculo_maquina = carga.codi_veiculo_maquina;
                    itemAtual.codi_veiculo_maquina_carreta = carga.codi_veiculo_maquina_carreta;
                    itemAtual.nome_motorista = carga.nome_motorista;
                }
            }

            // The zero-log check applies only to new entries. Instead of saving, it opens the item
            // inclusion flow so the user can add logs.
            if (View.IsAddingNew && itemAtual.qtde_tora_carga == 0)
            {
                MensagemAlerta.Exibe("Opa! Não é permitido gravar Entrada SEM TORAS !", CorFundo.Vermelha);
                this.incluirItemButton_OnClick(null, null);
                return false;
            }

            // Origin "E" clears the supplier; any other origin takes the supplier combo's value,
            // which must be a boxed short or null for the cast. The origin combo must have a value
            // because ToString is called on it.
            itemAtual.codi_relacionamento = (short?)(this.origemToraComboBox.SelectedValue.ToString() == "E" ? null : this.fornecedorComboBox.SelectedValue);
            // Reset here so the loop below can rebuild it as a sum; for example, logs of 0.4 and
            // 0.35 give 0.75.
            itemAtual.metr_cubico_geometrico_amb = 0.000000m;
                       
            // Iterates a copy of the items. Every log moves to the entry's patio and takes the
            // entry's code. A log still at status "N" becomes "P"; any other status is kept.
            itemAtual.dalvatec_entrada_tora_item.ToList().ForEach(itemToraEntrada =>
                                                                   {
                                                                       itemToraEntrada.dalvatec_cadastro_tora.codi_patio_estoque_tora = itemAtual.codi_patio_estoque_tora;
                                                                       itemToraEntrada.dalvatec_cadastro_tora.codi_entrada_tora = itemAtual.codi_entrada_tora;
                                                                       itemAtual.metr_cubico_geometrico_amb += itemToraEntrada.dalvatec_cadastro_tora.metr_cubico_geometrico_amb;
                                                                       if (itemToraEntrada.dalvatec_cadastro_tora.stat_tora == "N") itemToraEntrada.dalvatec_cadastro_tora.stat_tora = "P";
                                                                   });
            return true;
        }

        /// <summary>
        /// This hook and the ones below hold no logic and always return true, so the host goes
        /// ahead.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        #endregion        

        /// <summary>
        /// Opens the mato list as a modal popup over this window, with the mato combo box and
        /// MatoExtracaoItem given as its return settings.
        /// </summary>
        private void matoExtracaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaMatosExtracao
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = this.matoExtracaoComboBox,
                    TipoComboBoxItem = typeof(MatoExtracaoItem)
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Preview runs before the DataGrid handles the key. Where Handled is set below, the grid's
        /// own handling of that key does not run.
        /// </summary>
        private void gridListaItensEntradaTora_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert and Delete act only while the items button is visible; they map to adding and
            // removing a log.
            if (e.Key == Key.Insert && this.itensCargaButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                this.incluirItemButton_OnClick(sender, null);
            }
            else if (e.Key == Key.Delete && this.itensCargaButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                this.excluirItemButton_Click(null, null);
            }

            // This check is separate from the Insert/Delete chain. Escape cancels an edit in
            // progress, or otherwise leaves the grid for the date field, and clears the selection
            // in both cases.
            if (e.Key == Key.Escape)           
            {
                e.Handled = true;
                var celulaAtual = ListaEditavel.CelulaSelecionada(this.gridListaItensEntradaTora);
                if (celulaAtual != null && celulaAtual.IsEditing) this.gridListaItensEntradaTora.CancelEdit();
                else this.dataEntradaToraTextBox.Focus();
                this.gridListaItensEntradaTora.SelectedCells.Clear();
            }
            else if (e.Key == Key.Prior)
            {
                // PageUp on the first row (index 0) moves focus to the previous control instead of
                // paging; on other rows the grid handles it.
                if (ListaEditavel.LinhaSelecionada(gridListaItensEntradaTora) == 0)
                {
                    e.Handled = true;
                    this.gridListaItensEntradaTora.Focus();
                    this.gridListaItensEntradaTora.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    this.gridListaItensEntradaTora.SelectedCells.Clear();
                }
            }
            else if (e.Key == Key.Return)
            {
                // Enter on the last row leaves the grid by simulating End and Tab keystrokes
                // instead of moving down a row.
                if (ListaEditavel.LinhaSelecionada(gridListaItensEntradaTora) ==  ListaEditavel.UltimaLinha(gridListaItensEntradaTora))
                {
                    e.Handled = true;
                    this.gridListaItensEntradaTora.SelectedCells.Clear();                    
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.End);
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);

                }
            }
        }

        /// <summary>
        /// Adds logs to the current entry, but only when the parent's validation passes. Both paths
        /// save through the parent after each log is added.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!this.TryFindParent<DetalheBase>().VerificaValidade()) return;

            var itemAtual = View.CurrentItem as dalvatec_entrada_tora;
            var itensExistentes = itemAtual.dalvatec_entrada_tora_item.ToList();

            // SelectedValue is a boxed int. No selection counts as 0, the same as the placeholder.
            var codigoCargaToraAtual = this.cargaToraComboBox.SelectedValue == null ? 0 : (int)this.cargaToraComboBox.SelectedValue;

            // vindo do transito, inclui todos os itens da carga
            if (codigoCargaToraAtual > 0 && itensExistentes.Count() == 0)
            {
                // Only a load still at status "N" is accepted. For example, load 15 already at "P"
                // shows the alert and adds nothing.
                var carga = Contexto.dalvatec_transporte_tora.FirstOrDefault(p => p.codi_transporte_tora == codigoCargaToraAtual && p.stat_transporte_tora == "N");

                if (carga == null)
                {
                    MensagemAlerta.Exibe("Opa! A Carga de Tora Nº " + codigoCargaToraAtual + " NÃO ESTÁ em 'Trânsito'", CorFundo.Azul);
                    return;
                }

                // Shows a wait cursor while the loop saves once per log; the cursor is reset after
                // the loop.
                Mouse.OverrideCursor = App.AraraCursor;
                var itensCarga = carga.dalvatec_transporte_tora_item.ToList();

                foreach (var itemCarga in itensCarga)
                {
                    // The new entry item reuses the load item's log entity, so the log is linked
                    // to both the load and the entry rather than copied.
                    var itemEntrada = new dalvatec_entrada_tora_item
                    {
                        dalvatec_cadastro_tora = itemCarga.dalvatec_cadastro_tora,
                    };

                    // This copies the entry's code as it is before the save below; for the first
                    // item the code is copied again after that save.
                    itemEntrada.dalvatec_cadastro_tora.codi_entrada_tora = itemAtual.codi_entrada_tora;
                    itemEntrada.dalvatec_cadastro_tora.codi_patio_estoque_tora = itemAtual.codi_patio_estoque_tora;
                    itemEntrada.dalvatec_cadastro_tora.tipo_origem_tora = this.origemToraComboBox.SelectedValue.ToString();

                    // Only logs at "N" move to "P"; logs with any other status keep it.
                    if (itemCarga.dalvatec_cadastro_tora.stat_tora == "N") itemCarga.dalvatec_cadastro_tora.stat_tora = "P";
                    

                    itemAtual.dalvatec_entrada_tora_item.Add(itemEntrada);
                    
                    // The record is saved through the parent after every log, not once at the end.
                    this.TryFindParent<DetalheBase>().GravaRegistro(true);

                    // Only when the entry holds exactly one item, the first log takes the entry's
                    // code as it stands after the save, and the context is saved again.
                    if (itemAtual.dalvatec_entrada_tora_item.Count() == 1)
                    {
                            itemAtual.dalvatec_entrada_tora_item.First().dalvatec_cadastro_tora.codi_entrada_tora = itemAtual.codi_entrada_tora;
                            Contexto.SaveChanges();
                    }
                }

                // Once all logs are in, the load is closed as "P" and placed in the selected
                // patio. The cast needs a patio to be selected.
                carga.stat_transporte_tora = "P";
                carga.codi_patio_estoque_tora = (short)this.patioEstoqueComboBox.SelectedValue;

                Mouse.OverrideCursor = null;
                this.TryFindParent<DetalheBase>().GravaRegistro(true);
                // Totals are rebuilt from the items here, because the loop does not update them.
                this.atualizaTotaisEntrada();
            }
            else
            {
                // Manual path: the dialog receives the existing items, the entry and the context.
                var selecaoTora = new SelecaoToraEntrada(Window.GetWindow(this), itensExistentes, itemAtual, Contexto);

                // Every validation request from the dialog is accepted.
                selecaoTora.SolicitaValidacao += (p, o) => { selecaoTora.ItemValido = true; };
                selecaoTora.SelecaoSucesso += (o, args) =>
                    {
                        // A success event with no log entity skips the add, but the dialog still
                        // closes and reopens.
                        if (selecaoTora.ItemEntradaTora.dalvatec_cadastro_tora != null)
                        {
                            // The patio and mato values are unboxed to short, so both combo boxes
                            // need a selection before a log is confirmed.
                            selecaoTora.ItemEntradaTora.dalvatec_cadastro_tora.codi_patio_estoque_tora = (short)this.patioEstoqueComboBox.SelectedValue;
                            selecaoTora.ItemEntradaTora.dalvatec_cadastro_tora.codi_mato_extracao = (short)this.matoExtracaoComboBox.SelectedValue;
                            selecaoTora.ItemEntradaTora.dalvatec_cadastro_tora.tipo_origem_tora = this.origemToraComboBox.SelectedValue.ToString();
                            itemAtual.dalvatec_entrada_tora_item.Add(selecaoTora.ItemEntradaTora);
                            // Count, arithmetic and geometric volume are added to; atualizaTotaisEntrada
                            // recomputes all three from the items.
                            itemAtual.qtde_tora_carga = itemAtual.qtde_tora_carga + 1;
                            itemAtual.metr_cubico_aritmetico_carga = itemAtual.metr_cubico_aritmetico_carga + selecaoTora.ItemEntradaTora.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                            itemAtual.metr_cubico_geometrico_carga = itemAtual.metr_cubico_geometrico_carga + selecaoTora.ItemEntradaTora.dalvatec_cadastro_tora.metr_cubico_geometrico;                            
                            // Running totals, for example: 2 logs totalling 1.2 m³ arithmetic plus
                            // a log of 0.8 give 3 logs and 2.0 m³.
                            this.TryFindParent<DetalheBase>().GravaRegistro(true);
                        
                            if (itemAtual.dalvatec_entrada_tora_item.Count() == 1)
                            {
                                itemAtual.dalvatec_entrada_tora_item.First().dalvatec_cadastro_tora.codi_entrada_tora = itemAtual.codi_entrada_tora;
                                Contexto.SaveChanges();
                            }
                        }

                        selecaoTora.Close();
                        // Calling this method again opens a new dialog for the next log. Inclusion
                        // therefore repeats until a dialog closes without raising SelecaoSucesso.
                        this.incluirItemButton_OnClick(null, null);
                    };
                selecaoTora.ShowDialog();
            }

            // Reached after either path, but not after the early returns for failed validation or
            // a load that isn't in transit.
            this.TryFindParent<DetalheBase>().gravarButton.Focus();
        }

        private void gridListaItensEntradaTora_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based: the row at index 0 shows "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        private void itensCargaButton_Click(object sender, RoutedEventArgs e)
        {
            // With no rows and the parent's save button visible, this starts log inclusion. With
            // rows, it tabs forward and focuses the grid. With no rows and the save button hidden,
            // it does nothing.
            if (this.gridListaItensEntradaTora.Items.Count < 1 && this.TryFindParent<DetalheBase>().gravarButton.Visibility == Visibility.Visible)
                this.incluirItemButton_OnClick(null, null);
            else if (this.gridListaItensEntradaTora.Items.Count > 0)
            {
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                this.gridListaItensEntradaTora.Focus();
            }
        }

        /// <summary>
        /// Reselects the current cell and copies the row's cutter, lot and tree number into the
        /// side fields. The tooltips match PreviewKeyDown: PageUp on the first row, Enter on the
        /// last. With a single row both apply, and the Enter hint is set last.
        /// </summary>
        private void gridListaItensEntradaTora_GotFocus(object sender, RoutedEventArgs e)
        {
            if (ListaEditavel.CelulaSelecionada(gridListaItensEntradaTora) != null) ListaEditavel.CelulaSelecionada(gridListaItensEntradaTora).IsSelected = true;

            if (this.gridListaItensEntradaTora.SelectedCells.Any() && this.gridListaItensEntradaTora.CurrentCell.Item is dalvatec_entrada_tora_item)
            {
                var item = (this.gridListaItensEntradaTora.CurrentCell.Item as dalvatec_entrada_tora_item).dalvatec_cadastro_tora;

                this.codigoCortadorTextBox.Text = item.codi_cortador_tora.ToString();
                this.cortadorExtracaoComboBox.SelectedValue = item.codi_cortador_tora;

                this.codigoLoteTextBox.Text = item.codi_lote_extracao.ToString();
                this.loteExtracaoComboBox.SelectedValue = item.codi_lote_extracao;

                this.numeroArvoreTextBox.Text = item.nume_arvore;

                if (ListaEditavel.LinhaSelecionada(gridListaItensEntradaTora) == 0)
                    ListaEditavel.CelulaSelecionada(gridListaItensEntradaTora).ToolTip = "Pressione PgUp se quiser sair da Lista de Toras...";

                if (ListaEditavel.LinhaSelecionada(gridListaItensEntradaTora) == ListaEditavel.UltimaLinha(gridListaItensEntradaTora))
                    ListaEditavel.CelulaSelecionada(gridListaItensEntradaTora).ToolTip = "Pressione ENTER se quiser sair da Lista de Toras...";

            }
        }

        /// <summary>
        /// Removes the selected log from the entry after confirmation, unless the log's status is
        /// "B".
        /// </summary>
        private void excluirItemButton_Click(object sender, RoutedEventArgs e)
        {
            int codigoTora;

            if (!this.gridListaItensEntradaTora.SelectedCells.Any())
            {                
                MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Tora.", CorFundo.Azul);
                return;                
            }

            if (this.gridListaItensEntradaTora.CurrentCell.Item as dalvatec_entrada_tora_item == null) return;

            codigoTora = 0;
            // Blank log used when the row has no log or its code isn't in the context; its empty
            // status does not match "B".
            var toraAtual = new dalvatec_cadastro_tora();

            if ((this.gridListaItensEntradaTora.CurrentCell.Item as dalvatec_entrada_tora_item).dalvatec_cadastro_tora != null)
            {
                codigoTora = (this.gridListaItensEntradaTora.CurrentCell.Item as dalvatec_entrada_tora_item).dalvatec_cadastro_tora.codi_tora;
            }

            // The log is looked up in the context by its code rather than taken from the row.
            if (Contexto.dalvatec_cadastro_tora.Any(p => p.codi_tora == codigoTora)) toraAtual = Contexto.dalvatec_cadastro_tora.First(p => p.codi_tora == codigoTora);

            if (toraAtual != null && toraAtual.stat_tora == "B")
            {
                MensagemAlerta.Exibe("A tora NÃO pode ser excluída porque já foi 'Baixada'", CorFundo.Azul);
                return;
            }

            if (MessageBoxResult.Yes == MessageBox.Show("Confirma a exclusão da Tora Nº " + toraAtual.nume_tora + " ?", "Confirmação", MessageBoxButton.YesNo))
            {
                var itemExcluido = this.gridListaItensEntradaTora.CurrentCell.Item as dalvatec_entrada_tora_item;
                (View.CurrentItem as dalvatec_entrada_tora).dalvatec_entrada_tora_item.Remove(itemExcluido);
                // The item is taken from CurrentCell before it is removed from the collection.
                int codigoEntradaItem = itemExcluido.codi_entrada_tora_item;
                // The item is removed from the entry's collection, then looked up again by its
                // code and deleted from the context.
                Contexto.dalvatec_entrada_tora_item.DeleteObject(Contexto.dalvatec_entrada_tora_item.First(p => p.codi_entrada_tora_item == codigoEntradaItem));

                // A log at "P" with no extraction code is deleted. One with an extraction code
                // returns to "M" when it has no transport, or to "N" when it has one, and loses
                // its entry and patio.
                if (toraAtual.stat_tora == "P" && toraAtual.codi_extracao_tora == null) Contexto.dalvatec_cadastro_tora.DeleteObject(toraAtual);
            
                if (toraAtual.stat_tora == "P" && toraAtual.codi_extracao_tora != null)
                {
                    toraAtual.stat_tora = toraAtual.codi_transporte_tora == null ? "M" : "N";
                    toraAtual.codi_entrada_tora = null;
                    toraAtual.codi_patio_estoque_tora = null;
                }

                // Totals are rewritten, and saved if they changed, before the parent save.
                this.atualizaTotaisEntrada();

                // Errors from the parent save are shown in a message box instead of being raised.
                try
                {
                    this.TryFindParent<DetalheBase>().GravaRegistro(true);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
                }
            }

            this.gridListaItensEntradaTora.Focus();

        }

        /// <summary>
        /// Same popup pattern as the mato search, targeting the patio combo box with
        /// PatioEstoqueToraItem.
        /// </summary>
        private void patioEstoquePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var janelaPatioEstoque = new ListaPatioEstoqueTora
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = this.patioEstoqueComboBox,
                    TipoComboBoxItem = typeof(PatioEstoqueToraItem)
                }
            };

            new Popup(janelaPatioEstoque, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Recomputes the entry's log count and its arithmetic and geometric volumes from its
        /// items. It writes them to the entity and calls SaveChanges only when any value differs,
        /// then shows them. For example, items of 1.23456 and 0.5 give 2 logs and 1.73456,
        /// displayed with four decimals as 1.7346 in the current culture's format.
        /// </summary>
        private void atualizaTotaisEntrada()
        {
            // Returns with nothing shown when the view has no current entry.
            if (View.CurrentItem as dalvatec_entrada_tora == null) return;

            var itemAtual = View.CurrentItem as dalvatec_entrada_tora;

            int totalToras = itemAtual.dalvatec_entrada_tora_item.Count();
            decimal totalMetrosCubicos = itemAtual.dalvatec_entrada_tora_item.Sum(p => p.dalvatec_cadastro_tora.metr_cubico_aritmetico);
            decimal totalMetrosCubicoCubicos = itemAtual.dalvatec_entrada_tora_item.Sum(p => p.dalvatec_cadastro_tora.metr_cubico_geometrico);

            if ((itemAtual.qtde_tora_carga != totalToras) || (itemAtual.metr_cubico_aritmetico_carga != totalMetrosCubicos) || (itemAtual.metr_cubico_geometrico_carga != totalMetrosCubicoCubicos))
            {
                itemAtual.qtde_tora_carga = totalToras;
                itemAtual.metr_cubico_aritmetico_carga = totalMetrosCubicos;
                itemAtual.metr_cubico_geometrico_carga = totalMetrosCubicoCubicos;
                Contexto.SaveChanges();
            }

            this.totalToraTextBox.Text = string.Format("{0:n0}", totalToras);
            this.totalMCubAritTextBox.Text = string.Format("{0:n4}", totalMetrosCubicos);
            this.totalMCubGeomTextBox.Text = string.Format("{0:n4}", totalMetrosCubicoCubicos);
        }

        /// <summary>
        /// Same popup pattern, listing vehicles and machines for the truck combo box.
        /// </summary>
        private void caminhaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaVeiculosMaquinasImobilizado()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = this.caminhaoComboBox,
                    TipoComboBoxItem = typeof(VeiculoMaquinaItem)
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Same vehicle list popup, this time targeting the trailer combo box.
        /// </summary>
        private void carretaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaVeiculosMaquinasImobilizado()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = this.carretaComboBox,
                    TipoComboBoxItem = typeof(VeiculoMaquinaItem)
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Same popup pattern with the relationships list built with 'F', targeting the supplier
        /// combo box.
        /// </summary>
        private void fornecedorPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaRelacionamentos('F')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = this.fornecedorComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Sets which header fields can be edited, based on the origin. Origin "E" with numbering
        /// locks the supplier, mato, vehicles and driver, which cargaToraComboBox_SelectionChanged
        /// fills from the load. Any other origin unlocks them all and resets the load selection.
        /// </summary>
        private void origemCarga_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns early while the view, the current entry, the origin value or the supplier
            // combo box is not available.
            if (View == null) return;
            if (View.CurrentItem == null) return;
            if (this.origemToraComboBox.SelectedValue == null) return;
            if (this.fornecedorComboBox == null) return;

            if (this.origemToraComboBox.SelectedValue.ToString() == "E" && UtilizaNumeracaoDeToras)
            {
                this.cargaToraComboBox.IsEnabled = View.IsAddingNew;

                this.fornecedorComboBox.SelectedValue = null;
                this.fornecedorPesquisaButton.IsEnabled = false;
                this.fornecedorComboBox.IsEnabled = false;

                this.matoExtracaoComboBox.IsEnabled = false;
                this.matoExtracaoPesquisaButton.IsEnabled = false;

                this.caminhaoComboBox.IsEnabled = false;
                this.caminhaoPesquisaButton.IsEnabled = false;

                this.carretaComboBox.IsEnabled = false;
                this.carretaPesquisaButton.IsEnabled = false;

                this.nomeMotoristaTextBox.IsEnabled = false;

                // When editing an existing entry, each field unlocks only while it is still empty,
                // so a missing value can still be filled in.
                if (!View.IsAddingNew)
                {
                    this.matoExtracaoComboBox.IsEnabled = this.matoExtracaoComboBox.SelectedValue == null;
                    this.caminhaoComboBox.IsEnabled = this.caminhaoComboBox.SelectedValue == null;
                    this.carretaComboBox.IsEnabled = this.carretaComboBox.SelectedValue == null;
                    this.nomeMotoristaTextBox.IsEnabled = this.nomeMotoristaTextBox.Text == null;
                }
            }
            else
            {
                // Restores the supplier from the entity, undoing the null set in the "E" branch.
                this.fornecedorComboBox.SelectedValue = (View.CurrentItem as dalvatec_entrada_tora).codi_relacionamento;
                this.fornecedorPesquisaButton.IsEnabled = true;
                this.fornecedorComboBox.IsEnabled = true;

                this.cargaToraComboBox.IsEnabled = false;
                // Value 0 is the placeholder load.
                this.cargaToraComboBox.SelectedValue = 0;


                this.matoExtracaoComboBox.IsEnabled = true;
                this.matoExtracaoPesquisaButton.IsEnabled = true;

                this.caminhaoComboBox.IsEnabled = true;
                this.caminhaoPesquisaButton.IsEnabled = true;

                this.carretaComboBox.IsEnabled = true;
                this.carretaPesquisaButton.IsEnabled = true;

                this.nomeMotoristaTextBox.IsEnabled = true;
            }
            // The confirm button follows the load combo's enabled state.
            this.confirmaCargaButton.IsEnabled = this.cargaToraComboBox.IsEnabled;
        }

        private void origemCarga_LostFocus(object sender, RoutedEventArgs e)
        {
            // Re-applies the origin rules when focus leaves; dataEntradaToraTextBox_GotFocus does
            // the same.
            this.origemCarga_SelectionChanged(null, null);
        }

        private void nomeMotorista_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // When focus moves from the driver field onto a TitaniumButton, the items flow starts.
            if (e.NewFocus is TitaniumButton)
            {
                this.itensCargaButton_Click(null, null);
            }
        }

        /// <summary>
        /// Copies the mato, vehicles and driver from the selected load into the entry. For example,
        /// an entry dated the 10th with a load transported on the 12th shows the alert and focuses
        /// the date, but keeps the copied values.
        /// </summary>
        private void cargaToraComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View == null) return;
            if (View.CurrentItem == null) return;
            if (this.cargaToraComboBox.SelectedValue == null) return;

            int codigocargaToraAtual = (int)this.cargaToraComboBox.SelectedValue;

            var itemAtual = View.CurrentItem as dalvatec_entrada_tora;

            if (codigocargaToraAtual > 0)
            {
                if (Contexto.dalvatec_transporte_tora.Any(p => p.codi_transporte_tora == codigocargaToraAtual))
                {
                    var carga = Contexto.dalvatec_transporte_tora.First(p => p.codi_transporte_tora == codigocargaToraAtual);
                    itemAtual.codi_mato_extracao = carga.codi_mato_extracao;
                    itemAtual.codi_veiculo_maquina = carga.codi_veiculo_maquina;
                    itemAtual.codi_veiculo_maquina_carreta = carga.codi_veiculo_maquina_carreta;
                    itemAtual.nome_motorista = carga.nome_motorista;

                    if (itemAtual.data_entrada_tora < carga.data_transporte_tora)
                    {
                        MensagemAlerta.Exibe("Opa ! A data de Entrada NÃO PODE SER ANTES do TRANSPORTE.", CorFundo.Vermelha); 
                        this.dataEntradaToraTextBox.Focus();
                        return;
                    }
                }
                else
                {
                    // A load code not found in the context is treated as no load.
                    codigocargaToraAtual = 0;
                }
            }

            // With no load on a new entry, the copied fields are reset to 0 or empty and unlocked
            // for manual input.
            if (codigocargaToraAtual == 0 && View.IsAddingNew)
            {
                itemAtual.codi_mato_extracao = 0;
                itemAtual.codi_veiculo_maquina = 0;
                itemAtual.codi_veiculo_maquina_carreta = 0;
                itemAtual.nome_motorista = "";
                this.matoExtracaoComboBox.IsEnabled = true;
                this.matoExtracaoPesquisaButton.IsEnabled = true;

                this.caminhaoComboBox.IsEnabled = true;
                this.caminhaoPesquisaButton.IsEnabled = true;

                this.carretaComboBox.IsEnabled = true;
                this.carretaPesquisaButton.IsEnabled = true;

                this.nomeMotoristaTextBox.IsEnabled = true;
            }
        }
        
        private void cargaToraComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Rebuilds the load list every time the combo gets focus, passing the current code to
            // CargaToraItem, re-adds the placeholder and keeps the selection. A new entry is
            // always reset to the placeholder.
            var selecionadotemp = (int)(this.cargaToraComboBox.SelectedValue ?? 0);
            var itemTemporario = new CargaToraItem(selecionadotemp, "N").ListaItens;
            itemTemporario.Insert(0, new ItemCaixaCombinacao(null, 0, "Não informada---"));

            this.cargaToraComboBox.ItemsSource = itemTemporario;
            this.cargaToraComboBox.SelectedValue = selecionadotemp;
            if (View.IsAddingNew) this.cargaToraComboBox.SelectedIndex = 0;
        }

        private void dataEntradaToraTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            this.origemCarga_SelectionChanged(null, null);
        }

        /// <summary>
        /// Fills the driver field with the selected vehicle's driver when it has one. Lookup errors
        /// are ignored and leave the field unchanged.
        /// </summary>
        private void caminhaoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View == null) return;
            if (View.CurrentItem == null) return;
            if (this.caminhaoComboBox.SelectedValue == null) return;

            var codigoCaminhao = (short)this.caminhaoComboBox.SelectedValue;
            try
            {
                var caminhao = Contexto.geral_veiculo_maquina.FirstOrDefault(p => p.codi_veiculo_maquina == codigoCaminhao);
                if (caminhao != null && this.nomeMotoristaTextBox != null && caminhao.geral_motorista_operador != null)
                    this.nomeMotoristaTextBox.Text = caminhao.geral_motorista_operador.nome_motorista_operador;
            }
            catch
            {
            }
        }

        private void confirmaCargaButton_Click(object sender, RoutedEventArgs e)
        {
            // Applies only to new entries. It stores the load code on the entry, which is 0 for
            // the placeholder. A real load (index above 0) goes straight to the items flow;
            // otherwise focus moves to the mato field.
            if (View.IsAddingNew)
            {
                (View.CurrentItem as dalvatec_entrada_tora).codi_transporte_tora = (int)this.cargaToraComboBox.SelectedValue;
                
                if (this.cargaToraComboBox.SelectedIndex > 0) this.itensCargaButton_Click(null, null);
                else this.matoExtracaoComboBox.Focus();
            }
        }

        /// <summary>
        /// Edits the selected log through SelecaoToraEntrada, passing the row's item as the log to
        /// change. As with removal, logs at "B" are refused.
        /// </summary>
        private void alterarItemButton_Click(object sender, RoutedEventArgs e)
        {
            if (!this.gridListaItensEntradaTora.SelectedCells.Any() || this.gridListaItensEntradaTora.CurrentCell.Item as dalvatec_entrada_tora_item == null)
            {                
                MensagemAlerta.Exibe("Para ALTERAR é necessário SELECIONAR uma Tora.", CorFundo.Azul);
                return;
            }

            int codigoTora = 0;
            var cadastroTora = new dalvatec_cadastro_tora();

            if ((this.gridListaItensEntradaTora.CurrentCell.Item as dalvatec_entrada_tora_item).dalvatec_cadastro_tora != null)
            {
                codigoTora = (this.gridListaItensEntradaTora.CurrentCell.Item as dalvatec_entrada_tora_item).dalvatec_cadastro_tora.codi_tora;
            }

            if (Contexto.dalvatec_cadastro_tora.Any(p => p.codi_tora == codigoTora)) cadastroTora = Contexto.dalvatec_cadastro_tora.First(p => p.codi_tora == codigoTora);

            if (cadastroTora != null && cadastroTora.stat_tora == "B")
            {
                MensagemAlerta.Exibe("A tora NÃO pode ser alterada porque já foi 'Baixada'", CorFundo.Azul);
                return;
            }

            var itemAtual = View.CurrentItem as dalvatec_entrada_tora;
            var itemAlter = itemAtual.dalvatec_entrada_tora_item.ToList();
            var toraAtual = (this.gridListaItensEntradaTora.CurrentCell.Item as dalvatec_entrada_tora_item);

            var selecaoTora = new SelecaoToraEntrada(Window.GetWindow(this), itemAlter, itemAtual, Contexto, toraAtual);

            selecaoTora.SolicitaValidacao += (o, args) => { selecaoTora.ItemValido = true; };
            selecaoTora.SelecaoSucesso += (o, args) =>
                {
                    if (selecaoTora.ItemEntradaTora.dalvatec_cadastro_tora != null)
                    {
                        // The patio and mato values are unboxed to short, so both combo boxes need
                        // a selection.
                        selecaoTora.ItemEntradaTora.dalvatec_cadastro_tora.codi_patio_estoque_tora = (short)this.patioEstoqueComboBox.SelectedValue;
                        selecaoTora.ItemEntradaTora.dalvatec_cadastro_tora.codi_mato_extracao = (short)this.matoExtracaoComboBox.SelectedValue;
                        selecaoTora.ItemEntradaTora.dalvatec_cadastro_tora.tipo_origem_tora = this.origemToraComboBox.SelectedValue.ToString();
                        toraAtual = selecaoTora.ItemEntradaTora;

                        // Save errors are shown in a message box instead of being raised.
                        try
                        {
                            this.TryFindParent<DetalheBase>().GravaRegistro(true);
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
                        }

                    }

                    selecaoTora.Close();
                };
            selecaoTora.ShowDialog();

            // Setting ItemsSource to null and back makes the grid rebuild its rows, so changes
            // made in the dialog appear.
            this.gridListaItensEntradaTora.ItemsSource = null;
            this.gridListaItensEntradaTora.ItemsSource = itemAtual.dalvatec_entrada_tora_item;

            // Totals are recomputed because the edit may have changed the log's volumes.
            this.atualizaTotaisEntrada();
            this.gridListaItensEntradaTora.Focus();
        }
    }
}
