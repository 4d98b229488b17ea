/*
 * Edits one stock-room parts entry and its item rows, keeping the entry totals in step and sending
 * every change in quantity or value to GerenciadorEstoqueAlmoxarifado.AtualizaEstoque as a signed
 * delta at the entry's stock-room and date. The hosting DetalheBase drives the record:
 * InicializaNovo or AoAlterarOuIncluir opens it, AntesDeGravar gates the save, and the item
 * handlers call GravaRegistro(true) after each change. The static ItemAlterado keeps the date and
 * stock-room as they stood when editing began. Item handlers compare the screen date with that
 * snapshot to refuse item changes while the date is being moved, and AntesDeGravar uses it to move
 * stock from the old date to the new one. Entries linked to an invoice (codi_nf_entrada > 0) are
 * mostly locked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.SymbolStore;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using Frota.Movimento.EntradasAlmoxarifado;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using TextBox = Titanium.Controles.TextBox;
using ComboBox = Titanium.Controles.ComboBox;
using CheckBox = Titanium.Controles.CheckBox;
using Keys = System.Windows.Forms.Keys;

namespace Frota.Movimento.Almoxarifado.EntradasAlmoxarifado {
    public partial class GridDetalheEntradaAlmoxarifado : UserControl, IDetalheGrid, INotifyPropertyChanged {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View = null;
        /// <summary>
        /// Object context passed in by the host; every query, stock update and SaveChanges in this
        /// class goes through it.
        /// </summary>
        public FrotaEntidades Contexto = null;
        /// <summary>
        /// Static, so one snapshot is shared by every instance of this grid. Only data_entrada and
        /// codi_almoxarifado are filled. AoAlterarOuIncluir sets it, and the include handler copies
        /// the screen date into it while a new entry is pending.
        /// </summary>
        public static frota_entrada_peca_reposicao ItemAlterado = null;

        /// <summary>
        /// Panel whose descendant inputs AoAlterarOuIncluir locks for invoice-generated entries.
        /// </summary>
        public Panel ContainerCampos {
            get { return camposGrid; }
        }

        /// <summary>
        /// Starts as an empty list in the constructor; nothing in this class adds to it.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Entry date box; the validation paths also send focus back here.
        /// </summary>
        public UIElement PrimeiroCampo {
            get { return dataEntradaTextBox; }
        }

        public BindingListCollectionView ViewAtual {
            get { return View; }
        }

        public Enum PermissaoTela {
            get { return Permissoes.Frota_Movimento_Entrada_Peca_ReposicaoTL; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The entity set becomes the DataContext before InitializeComponent, and View is then
        /// taken as its default collection view. The cast throws if that default view is not a
        /// BindingListCollectionView.
        /// </summary>
        public GridDetalheEntradaAlmoxarifado(FrotaEntidades contexto) {
            Contexto = contexto;
            DataContext = contexto.frota_entrada_peca_reposicao;

            InitializeComponent();

            ErrosValidacao = new List<string>();

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        /// <summary>
        /// Fills the supplier combo with active relationships whose type contains "F". Totals are
        /// recomputed only when a record is current, because AtualizaTotaisEntrada reads
        /// View.CurrentItem without a null check.
        /// </summary>
        private void GridDetalheEntradaAlmoxarifado_OnLoaded(object sender, RoutedEventArgs e) {
            // Popula o ComboBox Forncedores.
            RelacionamentosItem itensFornecedores = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo == true, "");

            fornecedorComboBox.ItemsSource = itensFornecedores.ListaItens;

            if (View.CurrentItem != null) {
                AtualizaTotaisEntrada();
            }
        }

        /// <summary>
        /// AddNew starts a pending item, and View.IsAddingNew reports it until the host commits or
        /// cancels. The stock-room comes from the filter screen's current selection, and the money
        /// totals start at zero.
        /// </summary>
        public void InicializaNovo(object itemPrevio) {
            frota_entrada_peca_reposicao nova = (frota_entrada_peca_reposicao)View.AddNew();

            nova.codi_almoxarifado = SelecaoFiltroEntradasAlmoxarifado.AlmoxarifadoAtual;
            nova.data_entrada = DateTime.Today;
            nova.valo_total_produto = nova.valo_total_frete = nova.valo_total_desconto = 0;

            // The stored key stays 0, while the label shows the next number. For example, with a
            // highest code of 57 the label shows 58. On an empty table the (int?) cast makes Max
            // return null, so the label shows 1.
            nova.codi_entrada_peca_reposicao = 0;
            codigoEntradaEstoquelLabel.Content = (Contexto.frota_entrada_peca_reposicao.Select(p => (int?)p.codi_entrada_peca_reposicao).Max() ?? 0) + 1;

            // History text records today's date, the current time and the logged user.
            nova.hist_lancamento = "Lançto MANUAL " + DateTime.Today.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + " por " + UsuarioRegistrado.nome_usuario;
        }

        /// <summary>
        /// Rejects a future date or a year before 2014. For a null date, Convert.ToDateTime returns
        /// DateTime.MinValue (year 1), so a null date is rejected too. On rejection it shows a red
        /// alert, focuses the date and returns false so the host does not save.
        /// </summary>
        public bool AntesDeGravar() {
            /* ***** VERIFICA SE A DATA DA ENTRADA É MAIOR QUE 01/01/2014, POIS DATAS ANTERIORES A ISSO NÃO SÃO ACEITAS!!! ***** */

            frota_entrada_peca_reposicao itemAtual = View.CurrentItem as frota_entrada_peca_reposicao;

            // ANTES DE GRAVAr o REGISTRO SALVA O ESTOQUE ATUAL ANTIGO E AGORA NOVO
            if (itemAtual.data_entrada > DateTime.Today || Convert.ToDateTime(itemAtual.data_entrada).Year < 2014) {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data da Entrada RECUSADA !", CorFundo.Vermelho);
                dataEntradaTextBox.Focus();

                return false;
            } else {
                // Runs only when editing an existing entry whose date differs from the snapshot.
                // The first loop posts negative quantity and value for each item at the snapshot's
                // stock-room and date, saving after each one. The second loop posts the same
                // amounts as positives at the current stock-room and date. For example, an item of
                // 10 units worth 250 moved from the 10th to the 5th gets -10/-250 on the 10th and
                // +10/+250 on the 5th. This method calls no SaveChanges after the second loop.
                if (!(View.IsAddingNew) && ItemAlterado.data_entrada != itemAtual.data_entrada) {
                    // Voltar o Estoque e Avgcusto ON TREE do ItemAlterado (estoque atual da tela)
                    foreach (frota_entrada_peca_reposicao_item itemNotaEntrada in itemAtual.frota_entrada_peca_reposicao_item.ToList()) {
                        // Passando todos as quant/valor negativos para ZERAR o estoque atual, comtemplando a nova data.
                        GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(
                            Contexto,
                            (short) ItemAlterado.codi_almoxarifado,
                            (short) itemNotaEntrada.codi_peca_reposicao,
                            (DateTime) ItemAlterado.data_entrada,
                            -(decimal) itemNotaEntrada.qtde_entrada,
                            -(decimal) itemNotaEntrada.valo_total,
                            "ENTRADA");

                        Contexto.SaveChanges();
                    }

                    // Lançar o Estoque e Avgcusto ON TREE após ALTERAÇÃO DA DATA
                    foreach (frota_entrada_peca_reposicao_item itemNotaEntrada in itemAtual.frota_entrada_peca_reposicao_item.ToList()) {
                        // Lançando as quant/valores positivos para o estoque novo, comtemplando a nova data.
                        GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(
                            Contexto,
                            (short) itemAtual.codi_almoxarifado,
                            (short) itemNotaEntrada.codi_peca_reposicao,
                            (DateTime) itemAtual.data_entrada,
                            (decimal) itemNotaEntrada.qtde_entrada,
                            (decimal) itemNotaEntrada.valo_total,
                            "ENTRADA");
                    }
                }

                // Every accepted save sets the status code to "O".
                itemAtual.situ_entrada_peca = "O";

                return true;
            }
        }

        /// <summary>
        /// No post-save work; returning true lets the host continue.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item) {
            return true;
        }

        /// <summary>
        /// Nothing to undo on cancel; returning true lets the cancel proceed.
        /// </summary>
        public bool AoCancelar() {
            return true;
        }

        /// <summary>
        /// A non-empty message from ReprocessamentoEstoqueAlmoxarifado refuses the edit. The
        /// message is shown, an Escape key press is simulated and false is returned. Otherwise a
        /// fresh snapshot replaces the shared ItemAlterado.
        /// </summary>
        public bool AoAlterarOuIncluir() {

            string VerificaReprocessamentoEstoque = GerenciadorTarefas.ReprocessamentoEstoqueAlmoxarifado();

            if (VerificaReprocessamentoEstoque != "") {
                MensagemAlerta.Exibe(VerificaReprocessamentoEstoque, CorFundo.Laranja);
                KeyboardSimulator.KeyPress(Keys.Escape);
                return false;
            }

            ItemAlterado = new frota_entrada_peca_reposicao();

            frota_entrada_peca_reposicao itemAtual = View.CurrentItem as frota_entrada_peca_reposicao;
            
            // With no current record, the snapshot is left with a null date and stock-room.
            if (itemAtual != null) {
                // The date and stock-room for the snapshot are taken from the row fetched through
                // the context by its code.
                frota_entrada_peca_reposicao entrada = Contexto.frota_entrada_peca_reposicao.First(p => p.codi_entrada_peca_reposicao == itemAtual.codi_entrada_peca_reposicao);

                ItemAlterado.data_entrada = entrada.data_entrada;
                ItemAlterado.codi_almoxarifado = entrada.codi_almoxarifado;

                // Invoice entries get every text box, combo, masked box, check box and button in
                // ContainerCampos made read-only.
                if (itemAtual.codi_nf_entrada > 0) {

                    // Coloca a tela no modo de navegação, só deixando alterar o ObservacaoEntressTextbox
                    foreach (TextBox txtBox in TreeHelper.FindChildren<TextBox>(ContainerCampos)) txtBox.defineEditavel(false);
                    foreach (ComboBox cbobox in TreeHelper.FindChildren<ComboBox>(ContainerCampos)) cbobox.defineEditavel(false);
                    foreach (TextBoxMascarada txtMask in TreeHelper.FindChildren<TextBoxMascarada>(ContainerCampos)) txtMask.defineEditavel(false);
                    foreach (CheckBox checkBox in TreeHelper.FindChildren<CheckBox>(ContainerCampos)) checkBox.defineEditavel(false);
                    foreach (TitaniumButton button in TreeHelper.FindChildren<TitaniumButton>(ContainerCampos)) button.defineEditavel(false);
                    foreach (PesquisaButton buttonPesquisa in TreeHelper.FindChildren<PesquisaButton>(ContainerCampos)) buttonPesquisa.defineEditavel(false);

                    // Columns 0 to 5 of the item grid become read-only. The grid must have at
                    // least six columns, or the indexer throws.
                    for (short coluna = 0; coluna <= 5; coluna++) itensEntradaDataGrid.Columns[coluna].IsReadOnly = true;

                    // These two run after the blanket lock, so observation and freight stay
                    // editable; reversing the order would lock them again.
                    observacaoEntradaTextBox.defineEditavel(true);
                    valorFreteTextBox.defineEditavel(true);
                }
            }

            return true;
        }

        /// <summary>
        /// Recomputes totals once the host ends an edit.
        /// </summary>
        public void AlteracaoEncerrada() {
            frota_entrada_peca_reposicao itemAtual = View.CurrentItem as frota_entrada_peca_reposicao;

            AtualizaTotaisEntrada();
        }

        /// <summary>
        /// Requires a current record. The product total is the sum of quantity times unit price
        /// over all items; for example, items 2×100 and 4×200 give 1000.
        /// </summary>
        public void AtualizaTotaisEntrada() {
            frota_entrada_peca_reposicao itemAtual = View.CurrentItem as frota_entrada_peca_reposicao;

            // Atualiza Valor Total Produto - Qtde x Valor Unitario de cada item da grid e soma os resultados
            itemAtual.valo_total_produto = itemAtual.frota_entrada_peca_reposicao_item.Sum(p => p.qtde_entrada * p.valo_unitario);

            // PARA CADA ITEM DA ENTRADA SÃO COMPUTADOS OS RESPECTIVOS VALORES DE ICMS, FRETE E DESCONTOS NOS VALORES TOTAIS DOS ITENS.
            // ISSO SE DEVE AO FATO DE QUE OS VALORES DE FRETE E DESCONTO INCIDEM SOBRE O PRODUTO, ARBITRARIAMENTE, ENQUANTO
            // O ICMS INCIDE SOMENTE SOBRE OS ITENS SELECIONAVEIS. REFLETINDO ASSIM NOS VALORES DE ENTRADA E ACERTO DO CUSTO DA PECA NO ALMOXARIFADO.

            if (!(GerenciadorObjetos.EstaNuloOuZero(itemAtual.valo_total_produto))) {
                // Skipped when the product total is null or zero, which avoids dividing by it.
                // Each item's share is its rounded gross divided by the product total. Freight,
                // ICMS and discount are spread by that share. For example, with a total of 1000,
                // an item of 200 has a share of 0.2. With freight 50, ICMS 30 and discount 20, the
                // item becomes 200 + 10 + 6 - 4 = 212.
                foreach (frota_entrada_peca_reposicao_item itemNotaEntrada in itemAtual.frota_entrada_peca_reposicao_item.ToList()) {
                    decimal valoTotalAtualizado = itemNotaEntrada.valo_total ?? 0, quantidade = itemNotaEntrada.valo_unitario ?? 0; 
                    var valorAtualizado =  Math.Round(itemNotaEntrada.qtde_entrada*itemNotaEntrada.valo_unitario ?? 0, 2) ;
                    decimal valorAtualizarTotal = valorAtualizado +
                        decimal.Divide(valorAtualizado, (decimal) itemAtual.valo_total_produto)*(itemAtual.valo_total_frete ??  0) +
                        decimal.Divide(valorAtualizado, (decimal) itemAtual.valo_total_produto)*itemAtual.valo_total_icms -
                        decimal.Divide(valorAtualizado, (decimal) itemAtual.valo_total_produto)*itemAtual.valo_total_desconto;

                    // Rounded to cents before being compared with the stored total.
                    valorAtualizarTotal = Math.Round(valorAtualizarTotal, 2);

                    // Only a changed total is written back. The difference is posted to stock as a
                    // value-only movement with quantity 0. For example, a stored 205 becoming 212
                    // posts +7.00.
                    if (valoTotalAtualizado != valorAtualizarTotal) {
                        itemNotaEntrada.valo_total = valorAtualizarTotal;
                        GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto, (short) itemAtual.codi_almoxarifado, (short) itemNotaEntrada.codi_peca_reposicao, (DateTime) itemAtual.data_entrada, 0m, valorAtualizarTotal - valoTotalAtualizado, "ENTRADA");
                    } 
                    

                }
            }

            // Atualizar Valor Liquido
            itemAtual.valo_liquido = itemAtual.valo_total_produto + itemAtual.valo_total_icms + itemAtual.valo_total_frete - itemAtual.valo_total_desconto;
        }

        /// <summary>
        /// Opens the supplier list ('F') as a modal popup that writes the chosen supplier back into
        /// fornecedorComboBox.
        /// </summary>
        private void fornecedorButton_Click(object sender, RoutedEventArgs e) {
            ListaRelacionamentos relacionamentosLista = new ListaRelacionamentos('F');

            relacionamentosLista.ListaBaseTela.AbertaComoPopup = true;
            relacionamentosLista.ListaBaseTela.ComboBoxRetornoPesquisa = fornecedorComboBox;
            relacionamentosLista.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);

            Popup popupPesquisa = new Popup(relacionamentosLista, Window.GetWindow(this));
            popupPesquisa.ShowDialog();
        }

        /// <summary>
        /// Does nothing while the host's alter button is visible, which is outside edit mode. It
        /// then refuses, in order: cancelled entries ("C"), invoice entries, no selected cell, and
        /// a date changed against the snapshot.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e) {
            DetalheBase detalheBase = TreeHelper.TryFindParent<DetalheBase>(this);
            if (detalheBase.alterarButton.Visibility == Visibility.Visible) return;

            frota_entrada_peca_reposicao itemAtual = View.CurrentItem as frota_entrada_peca_reposicao;

            if (itemAtual.situ_entrada_peca == "C") {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa Entrada já está CANCELADA.", CorFundo.Vermelho);
                return;
            }

            if (itemAtual.codi_nf_entrada > 0) {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa Entrada foi gerada AUTOMATICAMENTE por uma Nota Fiscal. Não é possível excluir itens.", CorFundo.Vermelho);
                return;
            }

            // The date is captured before any change, so the reversal lands on the date the item
            // was posted under.
            DateTime? data_entrada = itemAtual.data_entrada;

            // Valida se existem ITENS na lista
            if (!itensEntradaDataGrid.SelectedCells.Any()) {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é Necessario Selecionar um Item da Lista.", CorFundo.Laranja);
                return;
            }

            if (ItemAlterado != null && ItemAlterado.data_entrada != data_entrada) {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Entrada NÃO é permitido EXCLUIR ITENS.", CorFundo.Laranja);
                return;
            }

            // Only the row of the first selected cell is deleted.
            frota_entrada_peca_reposicao_item itemAExcluir = itensEntradaDataGrid.SelectedCells.First().Item as frota_entrada_peca_reposicao_item;

            // Pergunta ao usuario se realmente deseja excluir o item.
            if (!MensagemAlerta.ConfirmaExclusao("o Item " + itemAExcluir.frota_peca_reposicao.nome_peca_reposicao)) return;

            // The stock reversal comes first, using the item's negative quantity and total, and
            // then the row is deleted. Totals are recomputed so the remaining items' pro-rated
            // values and their stock deltas update, and the host saves. An exception shows its
            // message in a message box and skips the success alert. So does a failed save, which
            // returns early.
            try {
                // Atualizar Estoques Físico, Financeiro e Média de Custo.
                GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(
                    Contexto,
                    (short) itemAtual.codi_almoxarifado,
                    (short) itemAExcluir.codi_peca_reposicao,
                    (DateTime) data_entrada,
                    -(decimal) itemAExcluir.qtde_entrada,
                    -(decimal) itemAExcluir.valo_total,
                    "ENTRADA");

                // Efetuar exclusão do item na lista.
                Contexto.frota_entrada_peca_reposicao_item.DeleteObject(itemAExcluir);

                // Atualizar valores Totais na tela.
                AtualizaTotaisEntrada();

                // Grava alterações na Entrada no banco.
                if (!TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true)) return;
            } catch (Exception ex) {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
                return;
            }

            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
        }

        /// <summary>
        /// Delete is marked handled in every case, so it never reaches the grid or a cell editor.
        /// Deletion runs only when the current cell is not being edited.
        /// </summary>
        private void ItensEntradaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Delete) {
                e.Handled = true;

                if (!itensEntradaDataGrid.CelulaSelecionada.IsEditing) {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Uses the same edit-mode, cancelled and invoice guards as deletion. It then needs the
        /// host form to validate and the date not to be in the future.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e) {
            DetalheBase detalheBase = TreeHelper.TryFindParent<DetalheBase>(this);
            if (detalheBase.alterarButton.Visibility == Visibility.Visible) return;

            frota_entrada_peca_reposicao itemAtual = View.CurrentItem as frota_entrada_peca_reposicao;

            if (itemAtual.situ_entrada_peca == "C") {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa Entrada já está CANCELADA.", CorFundo.Vermelho);
                return;
            }

            if (itemAtual.codi_nf_entrada > 0) {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa Entrada foi gerada AUTOMATICAMENTE por uma Nota Fiscal. Não é possível incluir itens.", CorFundo.Vermelho);
                return;
            }
            
            bool formularioValido = detalheBase.VerificaValidade();
            if (!formularioValido) {
                dataEntradaTextBox.Focus();
                return;
            }

            // Validai a data da Entrada
            if ((View.CurrentItem as frota_entrada_peca_reposicao).data_entrada > DateTime.Today) {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data NÃO PODE ser FUTURA.", CorFundo.Laranja);
                dataEntradaTextBox.Focus();
                return;
            }
            
            // Copia o objeto para tratar o Alterar, para que não fique na memória, não posso deixar alterar a Data
            if (View.IsAddingNew) ItemAlterado.data_entrada = itemAtual.data_entrada;

            if (ItemAlterado != null && ItemAlterado.data_entrada != itemAtual.data_entrada) {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Entrada NÃO é permitido INCLUIR ITENS.", CorFundo.Laranja);
                return;
            }

            // The selection dialog receives the entry date. Its success handler runs while
            // ShowDialog is open.
            SelecaoItemEntradasAmoxarifado selecao = new SelecaoItemEntradasAmoxarifado(itemAtual.data_entrada.Value) {Owner = Window.GetWindow(this)};

            // A selected vehicle/machine code of 0 means an entry into stock. Any other code means
            // the part also leaves at once for internal maintenance of that vehicle.
            selecao.SelecaoSucesso += (o, args) => {
                short codigoVeiculoMaquinaSaidaPeca = selecao.CodigoVeiculoMaquinaSaidaPeca;

                // Tenta localizar Item na lista para adicionar a quantidade, não vai adicionar outro na lista.
                // só localiza se for entrada "PARA ESTOQUE" código 0
                frota_entrada_peca_reposicao_item itemLocalizado = itemAtual.frota_entrada_peca_reposicao_item.FirstOrDefault(
                    p => p.codi_peca_reposicao == selecao.ItemAtual.codi_peca_reposicao
                      && p.valo_unitario == selecao.ItemAtual.valo_unitario);

                // Validar Grid "se Já tem o item na grid e troca de estoque soma na lista e no estoque"
                if (!(codigoVeiculoMaquinaSaidaPeca == 0 && itemLocalizado != null)) {
                    itemAtual.frota_entrada_peca_reposicao_item.Add(selecao.ItemAtual);
                } else {
                    itemLocalizado.qtde_entrada = itemLocalizado.qtde_entrada + selecao.ItemAtual.qtde_entrada;
                    itemLocalizado.valo_total = itemLocalizado.valo_total + selecao.ItemAtual.valo_total;
                }

                // Movimetar estoque se é uma "ENTRADA" 
                if (codigoVeiculoMaquinaSaidaPeca == 0) 
                {
                    GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto, (short) itemAtual.codi_almoxarifado, (short) selecao.ItemAtual.codi_peca_reposicao, (DateTime) itemAtual.data_entrada, (decimal) selecao.ItemAtual.qtde_entrada, (decimal) selecao.ItemAtual.valo_total, "ENTRADA");
                }

                // Atualizar totais da Entrada
                AtualizaTotaisEntrada();

                // Grava alterações na Entrada
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);

                // Verificar Saída Almoxarifado para Manutenção Interna
                if (codigoVeiculoMaquinaSaidaPeca > 0) {
                    MensagemStatus.ExibeStatus("Gravando a Saída da Peça...", CorFundo.Laranja);

                    frota_manutencao registroManutencao = Contexto.frota_manutencao.FirstOrDefault(p => p.codi_veiculo_maquina == codigoVeiculoMaquinaSaidaPeca && p.nume_documento == itemAtual.nume_documento);
                    if (registroManutencao == null) {
                        registroManutencao = new frota_manutencao();
                        Contexto.frota_manutencao.AddObject(registroManutencao);
                    }

                    registroManutencao.codi_veiculo_maquina = codigoVeiculoMaquinaSaidaPeca;

                    registroManutencao.codi_motorista = selecao.CodigoMotoristaOperadorSaidaPeca;
                    registroManutencao.codi_usuario_responsavel_entrega = selecao.CodigoEntreguePorSaidaPeca;
                    registroManutencao.codi_usuario_responsavel_recebimento = selecao.CodigoRecebidoPorSaidaPeca;


                    registroManutencao.codi_fornecedor = itemAtual.codi_relacionamento;
                    registroManutencao.data_manutencao = itemAtual.data_entrada;
                    registroManutencao.nume_documento = itemAtual.nume_documento;

                    // Points at the item just selected, so the maintenance line copies the new
                    // selection rather than a merged row.
                    itemLocalizado = selecao.ItemAtual;

                    registroManutencao.tipo_interno_externo = "I";
                    registroManutencao.frota_manutencao_item.Add(new frota_manutencao_item {
                        codi_peca_reposicao = itemLocalizado.codi_peca_reposicao,
                        nome_peca_servico = itemLocalizado.frota_peca_reposicao.nome_peca_reposicao,
                        qtde_peca_servico = itemLocalizado.qtde_entrada,
                        valo_unitario = itemLocalizado.valo_unitario,
                        valo_total_manutencao_item = itemLocalizado.valo_total,
                        codi_entrada_peca_reposicao_item = itemLocalizado.codi_entrada_peca_reposicao_item
                    });

                    Contexto.SaveChanges();

                    MensagemStatus.LimpaMensagemStatus();
                }
            };
            
            // After the dialog closes, a Down key press is simulated.
            selecao.ShowDialog();
            KeyboardSimulator.KeyPress(Keys.Down);

        }

        /// <summary>
        /// Bound fields that raise SourceUpdated trigger a recomputation of totals.
        /// </summary>
        private void AtualizaTotal_OnSourceUpdated(object sender, DataTransferEventArgs e) {
            AtualizaTotaisEntrada();
        }

        /// <summary>
        /// Validates and applies one edited cell, then moves stock by the difference. Cancelling
        /// the event keeps the rejected value from being committed.
        /// </summary>
        private void ItensEntradaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e) {
            frota_entrada_peca_reposicao_item itemEntrada = itensEntradaDataGrid.SelectedCells.First().Item as frota_entrada_peca_reposicao_item;

            // Evita erro quando trata "Quantidade" num registro "INSERIDO" que não tem página criada
            if (itemEntrada == null) return; 
            
            int? codigoItemAlterado = itemEntrada.codi_peca_reposicao;

            frota_entrada_peca_reposicao itemAtual = View.CurrentItem as frota_entrada_peca_reposicao;
            DateTime? data_entrada = itemAtual.data_entrada;

            // Editing is refused while the date differs from the snapshot; the edit is cancelled
            // and an Escape key press is simulated.
            if (ItemAlterado.data_entrada != data_entrada) {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Entrada NÃO é permitido EDITAR ITENS.", CorFundo.Laranja);
                e.Cancel = true;
                KeyboardSimulator.KeyPress(Keys.Escape);
                return;
            }

            // Valida se apenas DECIMAIS INFORMADOS
            decimal result = new decimal();
            // The editor is read as a TextBox; text that does not parse as a decimal cancels the
            // edit.
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out result)) {
                e.Cancel = true;
                return;
            }

            // Valida se não foi informado 
            var columnHeader = e.Column.Header.ToString();
            // Negative values are always rejected. Zero is rejected in the Quantidade, Valor
            // Unitário and Valor Total columns, and other columns accept it.
            if (result < 0 || (columnHeader == "Quantidade" && result <= 0) || (columnHeader == "Valor Unitário" && result <= 0) || (columnHeader == "Valor Total" && result <= 0)) {
                e.Cancel = true;
                return;
            }

            // RECALCULA VALORES TOTAIS ZERADOS
            decimal ValorUnitarioDecimal = 0;
            // Old and new values start equal, so a column with no case in the switch leaves the
            // deltas at zero.
            decimal qtdeAntiga = (decimal) itemEntrada.qtde_entrada, valoTotalAntigo = (decimal) itemEntrada.valo_total;
            decimal qtdeNova = (decimal) itemEntrada.qtde_entrada, valoTotalNovo = (decimal) itemEntrada.valo_total;

            switch (columnHeader) {
                // The total follows the new quantity. For example, with a price of 2.50, quantity
                // 3→4 changes the total 7.50→10.00 and posts +1 unit and +2.50.
                case "Quantidade":
                    itemEntrada.qtde_entrada = result;
                    qtdeNova = (decimal) itemEntrada.qtde_entrada;
                    itemEntrada.valo_total = itemEntrada.valo_unitario * qtdeNova;
                    valoTotalNovo = (decimal) itemEntrada.valo_total;
                    break;
                case "Valor Unitário":
                    // Prices above 100000 are refused; otherwise the total becomes price times
                    // quantity.
                    if (result > 100000) {
                        e.Cancel = true;
                        return;
                    } else {
                        itemEntrada.valo_unitario = ValorUnitarioDecimal = result;
                        itemEntrada.valo_total = (decimal) itemEntrada.valo_unitario * (decimal) itemEntrada.qtde_entrada;
                        valoTotalNovo = (decimal) itemEntrada.valo_total;
                    }
                    break;
                case "Valor Total":
                    decimal valorTotal = result;
                    // The unit price is derived as total divided by quantity. The edit is refused
                    // when that price exceeds 100000. For example, a total of 30.00 over 4 units
                    // gives 7.50.
                    decimal? valorUnitario = itemEntrada.qtde_entrada==0
                                                 ? null
                                                 : valorTotal/((decimal) itemEntrada.qtde_entrada);
                    if (valorUnitario > 100000 && valorUnitario !=null) {
                        e.Cancel = true;
                        return;
                    }

                    itemEntrada.valo_total = result;
                    valoTotalNovo = result;

                    itemEntrada.valo_unitario = valorTotal / (decimal) itemEntrada.qtde_entrada;
                        
                    break;
            }

            // Only a real change posts stock, at the current stock-room and date.
            // AtualizaTotaisEntrada then replaces the raw total with the pro-rated one and posts
            // that remainder, so stock value ends at the pro-rated total.
            if (qtdeAntiga != qtdeNova || valoTotalAntigo != valoTotalNovo) {
                // Atualizar Estoques Físico, Financeiro e Média de Custo.
                GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto, (short) itemAtual.codi_almoxarifado, (short) codigoItemAlterado, (DateTime) data_entrada, qtdeNova - qtdeAntiga, valoTotalNovo - valoTotalAntigo, "ENTRADA");
            }

            // Atualizar totais da Entrada
            AtualizaTotaisEntrada();

            // Grava alterações na Entrada
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        /// <summary>
        /// Insert anywhere in the control is consumed and runs the include flow.
        /// </summary>
        private void GridDetalheEntrada_OnPreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Insert) {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Releasing Enter on the include button simulates Enter while a new entry is pending, and
        /// Tab otherwise.
        /// </summary>
        private void botaoIncluirItem_KeyUp(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return) {
                if (View.IsAddingNew)
                    KeyboardSimulator.KeyPress(Keys.Return);
                else
                    KeyboardSimulator.KeyPress(Keys.Tab);
            }
        }
    }
}
