/*
 * Edits one fuel-movement book entry (fiscal_lmc) for one product and day. The entry holds tank
 * opening and closing stock, tank entries, and nozzle meter readings, and the panel works out sold
 * quantity and loss or surplus from them. The host drives the panel through IDetalheGrid:
 * InicializaNovo creates the entry, and AntesDeGravar checks it and carries its closing figures
 * forward into later entries of the same product. Grid edit events call AtualizaTotaisLmc, which
 * refreshes the footer labels and writes the totals back onto the current entry. When focus leaves
 * the value field for a grid cell, the previous entry's closing readings are copied in as
 * openings.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Label = System.Windows.Controls.Label;

namespace Ralritor.Movimento.SpedFiscal.Lmc
{
    /// <summary>
    /// Interaction logic for lmc.xaml
    /// </summary>
    public partial class GridDetalheLmc : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each control keeps the view set by its own constructor.
        /// </summary>
        BindingListCollectionView View;
        /// <summary>
        /// Entity context shared with the host; every query, new detail row and cascaded update in
        /// this panel goes through it.
        /// </summary>
        RalritorEntidades Contexto;

        public GridDetalheLmc(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // Must run before the View assignment, because the DetalheLmc element only exists once
            // the XAML has been loaded.
            InitializeComponent();
            ErrosValidacao = new List<string>();

            View = DetalheLmc.View;
            // Bindings resolve against the context's fiscal_lmc set, while current-item handling
            // in code goes through View.
            DataContext = Contexto.fiscal_lmc;
        }
        /// <summary>
        /// Permission the host checks before showing this panel.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_SpedFiscal_LivroDeMovimentacaoDeCombustivel_LMCTL; }
        }

        public List<string> ErrosValidacao { get; set; }


        /// <summary>
        /// Field the host focuses first; InicializaNovo also focuses it once it becomes visible.
        /// </summary>
        public UIElement PrimeiroCampo
        {
            get { return produtoTextBox; }
        }

        /// <summary>
        /// The host reads the current entry and adds or cancels through this view.
        /// </summary>
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }
        /// <summary>
        /// Panel that holds the editing fields, handed to the host.
        /// </summary>
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        /// <summary>
        /// The selection is saved and set back so that replacing ItemsSource does not lose the
        /// chosen product; totals are then recalculated for the entry on show.
        /// </summary>
        private void GridDetalheLmc_OnLoaded(object sender, RoutedEventArgs e)
        {
            var item = produtoComboBox.SelectedValue;
            // Keeps products whose tipo_produto is contained in "P" and whose department name
            // contains "COMBUS".
            produtoComboBox.ItemsSource = new ProdutoItem(p => "P".Contains(p.tipo_produto) && p.ralritor_departamento_produto.nome_departamento_produto.Contains("COMBUS"), "").ListaItens;
            produtoComboBox.SelectedValue = item;
            AtualizaTotaisLmc();
        }

        /// <summary>
        /// AddNew creates the new fiscal_lmc and makes it View's current item, which every other
        /// method in this panel reads.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var item = (fiscal_lmc)View.AddNew();
            item.data_lmc = DateTime.Today;
            item.codi_empresa = EmpresaRegistrada.codi_empresa;
            // Focuses produtoTextBox whenever its visibility changes, so the product field takes
            // focus when the panel appears.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();

        }

        /// <summary>
        /// Returning false stops the save and leaves focus on the date field. The checks run in
        /// order: an entry for the same product and date already exists, the date is in the future,
        /// the date is more than 60 days ago, or every nozzle opening is zero and the user declines
        /// to go on. Only after all checks pass does the cascade into later entries run.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = (fiscal_lmc)View.CurrentItem;
            // The current entry is excluded by its own codi_lmc, so re-saving an existing entry
            // does not count as a duplicate.
            if (Contexto.fiscal_lmc.Any(p => p.data_lmc == itemAtual.data_lmc && p.codi_produto == itemAtual.codi_produto && p.codi_lmc != itemAtual.codi_lmc))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, já foi Lançado o LMC desse produto nessa Data.", CorFundo.Vermelho);
                dataLmcTextBox.Focus();
                return false;
            }
            if (itemAtual.data_lmc > DateTime.Today)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, não é permitido lançar DATA FUTURA.", CorFundo.Vermelho);
                dataLmcTextBox.Focus();
                return false;
            }
            // Example: on the 61st day back the date is below Today-60 and refused; exactly 60
            // days back still passes.
            if (itemAtual.data_lmc < DateTime.Today.AddDays(-60))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a Data já passou de 60 dias.", CorFundo.Vermelho);
                dataLmcTextBox.Focus();
                return false;
            }
            if (itemAtual.fiscal_lmc_movimento_bico.All(p => p.qtde_abertura == 0) && MensagemAlerta.Pergunta($"{UsuarioRegistrado.nome_usuario}, não há registros de Abertura dos Bicos. Posso gravar mesmo assim ?") == BotaoSelecao.Nao)
            {
                dataLmcTextBox.Focus();
                return false;
            }
            // Refreshes esto_final and the other totals of the current entry first, because the
            // first later entry takes its openings from it.
            AtualizaTotaisLmc();
            
            // Later entries of the same product and company, oldest first, so each one is rebuilt
            // from the entry just before it.
            var itensSeguintes = Contexto.fiscal_lmc.Where(p => p.data_lmc > itemAtual.data_lmc && p.codi_empresa == EmpresaRegistrada.codi_empresa && p.codi_produto == itemAtual.codi_produto).OrderBy(q=>q.data_lmc).ToList();
            var itemAnterior = itemAtual;
            foreach (var item in itensSeguintes)
            {
                item.esto_inicial = itemAnterior.esto_final;
                // Each tank's opening takes the previous entry's closing for the tank with the
                // same nume_tanque; tanks with no match keep their value.
                foreach (var estoqueTanque in item.fiscal_lmc_estoque_tanque.ToList())
                {
                    foreach (var estoqueTanqueOrigem in itemAnterior.fiscal_lmc_estoque_tanque.ToList())
                    {
                        if (estoqueTanqueOrigem.nume_tanque != estoqueTanque.nume_tanque) continue;
                        estoqueTanque.esto_abertura = estoqueTanqueOrigem.esto_fechamento;
                        break;
                    }
                }
                var estoqueInicial = item.fiscal_lmc_estoque_tanque.Sum(p => p.esto_abertura);
                var estoqueFinal = item.fiscal_lmc_estoque_tanque.Sum(p => p.esto_fechamento);
                var qtdeEntrada = item.fiscal_lmc_entrada_tanque.Sum(p => p.qtde_entrada);
                // Nozzles are matched by codi_bomba_combustivel and their sale is recomputed.
                // Example: previous closing 12500, own closing 13100 and gauging 20 give opening
                // 12500 and sale 580.
                foreach (var movimentoBico in item.fiscal_lmc_movimento_bico.ToList())
                {
                    foreach (var movimentoBicoOrigem in itemAnterior.fiscal_lmc_movimento_bico.ToList())
                    {
                        if (movimentoBicoOrigem.codi_bomba_combustivel != movimentoBico.codi_bomba_combustivel) continue;
                        movimentoBico.qtde_abertura = movimentoBicoOrigem.qtde_fechamento;
                        movimentoBico.qtde_venda = movimentoBico.qtde_fechamento - movimentoBico.qtde_abertura - movimentoBico.qtde_afericao;
                        break;
                    }
                }
                var qtdeVendida = item.fiscal_lmc_movimento_bico.Sum(p => p.qtde_venda);
                // Same balance as AtualizaTotaisLmc. A positive value is a loss and anything else
                // is stored as a surplus, so exactly one of qtde_perda and qtde_sobra is nonzero.
                var qtdePerdaOuSobra = estoqueInicial + qtdeEntrada - qtdeVendida - estoqueFinal;
                if (qtdePerdaOuSobra > 0)
                {
                    item.qtde_perda = qtdePerdaOuSobra;
                    item.qtde_sobra = 0;
                }
                else
                {
                    item.qtde_sobra = qtdePerdaOuSobra * (-1);
                    item.qtde_perda = 0;
                }
                item.esto_inicial = estoqueInicial;
                item.esto_final = estoqueFinal;
                item.qtde_entrada = qtdeEntrada;
                item.qtde_venda = qtdeVendida;
                // The rebuilt entry becomes the source for the next, so a change ripples through
                // the whole chain of later dates.
                itemAnterior = item;
            }

            return true;
        }
        /// <summary>
        /// The remaining IDetalheGrid hooks take no action and return true, so the host always goes
        /// ahead.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }
        public void AlteracaoEncerrada()
        {
        }

        public bool AoCancelar()
        {
            return true;
        }
        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        /// <summary>
        /// Checks one nozzle cell edit and applies it. The old readings are kept so that a
        /// cancelled edit can put all three back and recompute the sale from them.
        /// </summary>
        private void lmcBicosDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The row of the first selected cell; if it is not a nozzle movement, the edit is
            // cancelled.
            var itemAtual = lmcBicosDataGrid.SelectedCells.First().Item as fiscal_lmc_movimento_bico;
            if (itemAtual == null)
            {
                e.Cancel = true;
                return;
            }
            var qtdeAfericaoOld = itemAtual.qtde_afericao;
            var qtdeAberturaOld = itemAtual.qtde_abertura;
            var qtdeFechamentoOld = itemAtual.qtde_fechamento;
            decimal qtdeAutorizada = 0;
            decimal qtdeTotal = 0;
            // Text that does not parse as decimal cancels the edit without changing the item.
            if (!decimal.TryParse(((System.Windows.Controls.TextBox)e.EditingElement).Text, out qtdeTotal))
            {
                e.Cancel = true;
            }
            else
            {
                // The edited column is picked by header text, so renaming a header to drop
                // "Abertura", "Fechamento" or "Aferição" stops that column from updating.
                var cabecalho = e.Column.Header.ToString();
                if (cabecalho.Contains("Abertura"))
                    itemAtual.qtde_abertura = qtdeTotal;
                else if (cabecalho.Contains("Fechamento"))
                    itemAtual.qtde_fechamento = qtdeTotal;
                else if (cabecalho.Contains("Aferição"))
                    itemAtual.qtde_afericao = qtdeTotal;
                // Negative readings always cancel.
                if (qtdeTotal >= 0)
                {
                    // A closing below the opening is only accepted as a meter reset after two
                    // confirmations. On acceptance the history field records it and the opening
                    // becomes 0. Example: opening 99900 and closing 150 give a sale of 150 minus
                    // gauging.
                    if (itemAtual.qtde_fechamento < itemAtual.qtde_abertura)
                    {
                        if (MensagemAlerta.Pergunta($"{UsuarioRegistrado.nome_usuario}, atenção !!! A Leitura no FECHAMENTO está MENOR que Leitura na ABERTURA.\nHouve ZERAMENTO DE BICO ?", CorFundo.Azul) == BotaoSelecao.Nao ||
                            MensagemAlerta.Pergunta($"{UsuarioRegistrado.nome_usuario}, Tem certeza que houve ZERAMENTO DE BICO ?") == BotaoSelecao.Nao)
                            e.Cancel = true;
                        else
                        {
                            historicoTextBox.Text = $"ZERAMENTO DO BICO nº {itemAtual.codi_bomba_combustivel} REGISTRADO POR {UsuarioRegistrado.nome_usuario} {DateTime.Today}";
                            itemAtual.qtde_abertura = 0;
                        }
                    }
                    // Example: opening 1000, closing 1200 and gauging 20 give an authorized sale
                    // of 180; a negative result is refused.
                    qtdeAutorizada = itemAtual.qtde_fechamento - itemAtual.qtde_abertura - itemAtual.qtde_afericao;
                    if (qtdeAutorizada < 0)
                    {
                        MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a Quantidade Vendida não pode ser MENOR QUE ZERO", CorFundo.Vermelho);
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            // On cancel, the sale is rebuilt from the restored readings so it stays consistent
            // with them.
            if (e.Cancel)
            {
                itemAtual.qtde_afericao = qtdeAfericaoOld;
                itemAtual.qtde_abertura = qtdeAberturaOld;
                itemAtual.qtde_fechamento = qtdeFechamentoOld;
                itemAtual.qtde_venda = itemAtual.qtde_fechamento - itemAtual.qtde_abertura - itemAtual.qtde_afericao;
            }
            else
            {
                itemAtual.qtde_venda = qtdeAutorizada;
            }
            AtualizaTotaisLmc();
        }
        /// <summary>
        /// Opens the product list as a modal popup that writes the chosen product back into
        /// produtoComboBox. The view button is hidden when the user lacks list permission on
        /// products.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            var telaLista = new ListaProduto(Contexto, "")
                    {
                        ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, TipoComboBoxItem = typeof(ProdutoItem), OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_Produto_ProdutoTL, TipoPermissao.Listar) }
                    };
            // Static setting read by ListaProduto; it is set before the popup is shown.
            ListaProduto.TipoProdutoMercadoria = "P";
            var popup = new Popup(telaLista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Runs after the binding has pushed the product code into the current entry. The unit
        /// price is copied from prec_unitario1, and only new entries go on to the date logic.
        /// </summary>
        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual=(fiscal_lmc)View.CurrentItem;
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAtual.codi_produto);
            if (produto == null) return;
            itemAtual.prec_unitario = produto.prec_unitario1;
            
            if (!View.IsAddingNew) return;

            // A product's first entry gets an editable date. Otherwise the date is locked and set
            // to the day after the latest entry; for example, a latest date of the 10th gives the
            // 11th.
            if (!Contexto.fiscal_lmc.Any(p => p.codi_produto == produto.codi_produto)) 
                dataLmcTextBox.IsEnabled = true;
            else
            {
                dataLmcTextBox.IsEnabled = false;
                var maxData = Contexto.fiscal_lmc.Where(p => p.codi_produto == produto.codi_produto).Max(q => q.data_lmc);
                if (maxData != null) itemAtual.data_lmc = maxData.Value.AddDays(1);
            }
        }

        private void lmcEstoqueTanqueDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            AtualizaTotaisLmc();
        }

        /// <summary>
        /// Recomputes the balance from the child rows: opening + entries - sold - closing. Example:
        /// 1000 + 500 - 800 - 650 = 50 shows PERDA 50 in red, while a closing of 750 gives -50 and
        /// shows SOBRA 50 in green. A zero result falls in the SOBRA branch.
        /// </summary>
        private void AtualizaTotaisLmc()
        {
            var itemAtual = (fiscal_lmc)View.CurrentItem;
            var estoqueInicial = itemAtual.fiscal_lmc_estoque_tanque.Sum(p => p.esto_abertura);
            var estoqueFinal = itemAtual.fiscal_lmc_estoque_tanque.Sum(p => p.esto_fechamento);
            var entrada = itemAtual.fiscal_lmc_entrada_tanque.Sum(p => p.qtde_entrada);
            var qtdeAfericao = itemAtual.fiscal_lmc_movimento_bico.Sum(p => p.qtde_afericao);
            // Sold is worked out from summed readings (closing - opening - gauging), not from each
            // row's stored qtde_venda.
            var qtdeVenda = itemAtual.fiscal_lmc_movimento_bico.Sum(p => p.qtde_fechamento) - itemAtual.fiscal_lmc_movimento_bico.Sum(p => p.qtde_abertura) - qtdeAfericao;
            var resultado = estoqueInicial + entrada - qtdeVenda - estoqueFinal;
            estoqueAberturaTanqueLabel.Content = $"{estoqueInicial:n1}";
            estoqueFechamentoTanqueLabel.Content = $"{estoqueFinal:n1}";
            totalEntradaTanqueLabel.Content = $"{entrada:n1}";
            totalAfericaoBicoLabel.Content = $"{qtdeAfericao:n1}";
            totalVendaBicoLabel.Content = $"{qtdeVenda:n1}";
            Brush saldoFooterForeground;
            if (resultado > 0)
            {
                perdaSobraLabel.Content = "PERDA";
                qtdePerdaSobraLabel.Foreground = perdaSobraLabel.Foreground = saldoFooterForeground = Brushes.Red;
                itemAtual.qtde_perda = resultado;
                itemAtual.qtde_sobra = 0;
            }
            else
            {
                perdaSobraLabel.Content = "SOBRA";
                qtdePerdaSobraLabel.Foreground = perdaSobraLabel.Foreground = saldoFooterForeground = Brushes.ForestGreen;
                itemAtual.qtde_sobra = resultado * (-1);
                itemAtual.qtde_perda = 0;
            }
            // The label shows the magnitude only; the PERDA/SOBRA caption carries the sign.
            qtdePerdaSobraLabel.Content = $"{Math.Abs(resultado):n1}";
            itemAtual.esto_inicial = estoqueInicial;
            itemAtual.esto_final = estoqueFinal;
            itemAtual.qtde_entrada = entrada;
            itemAtual.qtde_venda = qtdeVenda;
            
        }

        /// <summary>
        /// Fills the current entry's tank and nozzle rows with opening values. Future dates and
        /// entries flagged as manual adjustments are refused with a message.
        /// </summary>
        private void TransportaSaldosDiaAnterior()
        {
            var itemAtual = (fiscal_lmc)View.CurrentItem;
            if (itemAtual.data_lmc > DateTime.Today)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, data Futura Recusada.", CorFundo.Vermelho);
                return;
            }
            if (itemAtual.stat_inclusao_manual.EhVerdadeiro())
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, este lançamento é de Ajuste e, não busca informações de Lançamentos anteriores.  .", CorFundo.Vermelho);
                return;
            }
            // Most recent earlier entry of the same product; it is used only if its nozzle
            // closings add up to something other than zero.
            var itemAnterior = Contexto.fiscal_lmc.Where(p => p.codi_produto == itemAtual.codi_produto && p.data_lmc < itemAtual.data_lmc).OrderByDescending(p=>p.data_lmc).FirstOrDefault();
            if (itemAnterior != null && itemAnterior.fiscal_lmc_movimento_bico.Sum(p => p.qtde_fechamento) != 0)
            {
                // Each previous tank closing becomes the opening of the tank with the same number;
                // missing tanks are added.
                foreach (var itemEstoqueTanque in itemAnterior.fiscal_lmc_estoque_tanque)
                {
                    var detTanque = itemAtual.fiscal_lmc_estoque_tanque.FirstOrDefault(p => p.nume_tanque == itemEstoqueTanque.nume_tanque);
                    if (detTanque == null)
                    {
                        var detTan=new fiscal_lmc_estoque_tanque
                        {
                            nume_tanque = itemEstoqueTanque.nume_tanque,
                            esto_abertura = itemEstoqueTanque.esto_fechamento

                        };
                        itemAtual.fiscal_lmc_estoque_tanque.Add(detTan);
                    }
                    else
                    {
                        detTanque.esto_abertura = itemEstoqueTanque.esto_fechamento;
                    }
                }
                // Each previous nozzle closing becomes its opening, and missing nozzles are added
                // with the previous tank used.
                foreach (var itemLeituraBico in itemAnterior.fiscal_lmc_movimento_bico)
                {
                    var detTanque = itemAtual.fiscal_lmc_movimento_bico.FirstOrDefault(p => p.codi_bomba_combustivel == itemLeituraBico.codi_bomba_combustivel);
                    if (detTanque == null)
                    {
                        var detBomba=new fiscal_lmc_movimento_bico
                        {
                            codi_bomba_combustivel = itemLeituraBico.codi_bomba_combustivel,
                            qtde_abertura = itemLeituraBico.qtde_fechamento,
                            tanq_usado = itemLeituraBico.tanq_usado

                        };
                        itemAtual.fiscal_lmc_movimento_bico.Add(detBomba);
                    }
                    else
                    {
                        detTanque.qtde_abertura = itemLeituraBico.qtde_fechamento;

                    }
                }


            }
            else
            {
                // With no usable earlier entry, zero rows are created from the product's pumps.
                // Several pumps can share a tank, so a tank row is only added when that tank
                // number is not there yet.
                foreach (var itemBombaCombustivel in Contexto.ralritor_bomba_combustivel.Where(p => p.codi_produto == itemAtual.codi_produto).OrderBy(p => p.nume_tanque_combustivel).ToList())
                {
                    if (itemAtual.fiscal_lmc_estoque_tanque.All(p => p.nume_tanque != itemBombaCombustivel.nume_tanque_combustivel))
                    {
                        var detTanque = new fiscal_lmc_estoque_tanque {nume_tanque = itemBombaCombustivel.nume_tanque_combustivel, esto_abertura = 0, esto_fechamento = 0};
                        itemAtual.fiscal_lmc_estoque_tanque.Add(detTanque);
                    }
                }
                foreach (var itemBombaCombustivel in Contexto.ralritor_bomba_combustivel.Where(p => p.codi_produto == itemAtual.codi_produto).OrderBy(p => p.nume_bico).ToList())
                {
                    if (itemAtual.fiscal_lmc_movimento_bico.All(p => p.codi_bomba_combustivel != itemBombaCombustivel.codi_bomba_combustivel))
                    {
                        var detBomba = new fiscal_lmc_movimento_bico
                        {
                            codi_bomba_combustivel = itemBombaCombustivel.codi_bomba_combustivel,
                            qtde_abertura = 0,
                            qtde_afericao = 0,
                            qtde_fechamento = 0,
                            qtde_venda = 0,
                            tanq_usado = $"{itemBombaCombustivel.nume_tanque_combustivel}"
                        };
                        itemAtual.fiscal_lmc_movimento_bico.Add(detBomba);
                    }
                }
                // Column 1 of both grids is made editable so the first opening values can be typed
                // by hand.
                lmcEstoqueTanqueDataGrid.Columns[1].IsReadOnly = lmcBicosDataGrid.Columns[1].IsReadOnly = false;
            }
            itemAtual.qtde_venda = itemAtual.fiscal_lmc_movimento_bico.Sum(p => p.qtde_venda);

        }



        /// <summary>
        /// Only when focus moves into a grid cell: openings are loaded, then focus goes to the tank
        /// grid and three simulated Tab presses move it forward.
        /// </summary>
        private void valorProdutoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is DataGridCell)
            {
                TransportaSaldosDiaAnterior();
                lmcEstoqueTanqueDataGrid.Focus();
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }

        private void lmcEntradaTanqueDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            AtualizaTotaisLmc();
        }
        /// <summary>
        /// A simulated Right arrow moves focus past the opening cell to the next one.
        /// </summary>
        private void ItensDataGridCellQuantidadeAbertura_GotFocus(object sender, RoutedEventArgs e)
        {
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Right);
        }

        /// <summary>
        /// Highlights the focused cell. A white cell turns black with yellow text; any other cell
        /// turns light blue. LostFocus uses the black background to tell which colors to put back.
        /// </summary>
        private void ItensDataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = Brushes.Red;

            if ((sender as DataGridCell).Background == Brushes.White)
            {
                (sender as DataGridCell).BorderBrush = Brushes.GreenYellow;
                (sender as DataGridCell).Background = Brushes.Black;
                (sender as DataGridCell).Foreground = Brushes.Yellow;
            }
            else
            {
                (sender as DataGridCell).Foreground = Brushes.Black;
                (sender as DataGridCell).Background = Brushes.LightBlue;
            }
        }

        /// <summary>
        /// A cell that was black goes back to white with blue text; any other cell becomes
        /// BurlyWood with black text.
        /// </summary>
        private void ItensDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = Brushes.White;
            (sender as DataGridCell).Foreground = Brushes.Blue;

            if ((sender as DataGridCell).Background == Brushes.Black)
            {
                (sender as DataGridCell).Background = Brushes.White;
                (sender as DataGridCell).Foreground = Brushes.Blue;
            }
            else
            {
                (sender as DataGridCell).Background = Brushes.BurlyWood;
                (sender as DataGridCell).Foreground = Brushes.Black;
            }
        }

        /// <summary>
        /// Delete is always marked handled, so the grid's own row deletion never runs.
        /// </summary>
        private void lmcEntradaTanqueDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                // While produtoComboBox is read-only, nothing is removed.
                if (produtoComboBox.IsReadOnly) return;
                if (!lmcEntradaTanqueDataGrid.SelectedCells.Any()) return;
                var item = lmcEntradaTanqueDataGrid.SelectedCells.First().Item as fiscal_lmc_entrada_tanque;
                if (item != null)
                {
                    var itemAtual = (fiscal_lmc)View.CurrentItem;
                    // The entry is removed from the current entry's collection and the totals are
                    // recalculated at once.
                    itemAtual.fiscal_lmc_entrada_tanque.Remove(item);
                    AtualizaTotaisLmc();
                }
            }
            else if (e.Key == Key.Return)
            {
                // Return is turned into a Tab so Enter moves to the next cell.
                e.Handled = true;
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
