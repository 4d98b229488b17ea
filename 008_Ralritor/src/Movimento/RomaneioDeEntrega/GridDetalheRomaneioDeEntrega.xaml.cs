/*
 * Supplies the editable body of the delivery manifest screen, working on the record that is
 * current in the view copied from DetalheRomaneioDeEntrega.View. Through the IDetalheGrid hooks it
 * fills defaults for a new record, and before saving it checks the date and sets the status. Items
 * come from a selection dialog that saves the context at once. They are removed with a button or
 * the Delete key, and that path saves through the parent DetalheBase. After loading, after each
 * addition and after each removal, the item count and value totals are recomputed from each item's
 * linked pre-sale and sale. Two buttons print a report of the manifest and its items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Xml.Schema;
using MouseKeyboardLibrary;
using Ralritor.Movimento.RomaneioDeEntrega.Relatorios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.RomaneioDeEntrega
{
    /// <summary>
    /// Interaction logic for RomaneioDeEntrega.xaml
    /// </summary>
    public partial class GridDetalheRomaneioDeEntrega : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Per instance: it is copied from DetalheRomaneioDeEntrega.View when this control is
        /// built, so each control keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        public RalritorEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_RomaneioDeEntregaTL;

        private List<string> _erros;

        public List<string> ErrosValidacao
        {
            get => _erros;
            set => _erros = value;
        }

        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;
        public UIElement PrimeiroCampo => identificacaoTextBox;

        public GridDetalheRomaneioDeEntrega(RalritorEntidades contexto)
        {
            Contexto = contexto;

            // DataContext is set before InitializeComponent, so the XAML bindings resolve against
            // the manifest collection from the start.
            DataContext = contexto.ralritor_romaneio_entrega;

            InitializeComponent();

            ErrosValidacao = new List<string>();

            View = DetalheRomaneioDeEntrega.View;
        }

        private void GridDetalheRomaneioDeEntrega_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Totals are only shown for an existing record; a pending new record or an empty view
            // leaves the labels as they are.
            var item = View.CurrentItem as ralritor_romaneio_entrega;

            if (View.IsAddingNew || item == null) return;

            AtualizaTotais();
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates the record and makes it the view's current item, so the other methods
            // here see it through View.CurrentItem.
            ralritor_romaneio_entrega novoItem = (ralritor_romaneio_entrega)View.AddNew();

            novoItem.codi_empresa = EmpresaRegistrada.codi_empresa;
            novoItem.data_romaneio = DateTime.Today;
            // The status starts as "?" and is replaced by "F" in AntesDeGravar when the record is
            // saved.
            novoItem.situ_romaneio = "?";

            novoItem.codi_usuario = UsuarioRegistrado.codi_usuario;
            // The log text is the short date, then " Inclusão - ", then the user name, for example
            // "<date> Inclusão - <user>".
            novoItem.regi_log = DateTime.Now.ToShortDateString() + " Inclusão - " + UsuarioRegistrado.nome_usuario;

            // Focus is given in the visibility handler, so the identification box receives it once
            // it is actually shown.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => { PrimeiroCampo.Focus(); };
        }

        public bool AntesDeGravar()
        {
            ralritor_romaneio_entrega romaneioEntrega = View.CurrentItem as ralritor_romaneio_entrega;

            // Rejects a date later than today or a year before 2014. For example, a date in 2013
            // fails, and so does tomorrow's date. A date from 2014 up to today passes.
            if (romaneioEntrega.data_romaneio > DateTime.Today | Convert.ToDateTime(romaneioEntrega.data_romaneio).Year <
                2014)
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", Data do Orçamento RECUSADA !",
                    CorFundo.Vermelha);

                dataRomaneioDeEntregaTextBox.Focus();

                return false;
            }

            // The status is set only after the date passes, so a rejected save leaves it
            // unchanged.
            romaneioEntrega.situ_romaneio = "F";

            return true;
        }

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

        /// <summary>
        /// Sums over every item of the current manifest. A pre-sale adds the sum of its item
        /// quantities (null counts as 0) and its net value. A sale adds its unit count and its net
        /// value. An item with both codes set adds both, and a code with no matching record adds
        /// nothing. Example: a pre-sale with quantities 2 and 3 and net value 50, plus a sale of 4
        /// units worth 30, gives 9 items and 80 in value.
        /// </summary>
        public void AtualizaTotais()
        {
            var romaneioEntrega = View.CurrentItem as ralritor_romaneio_entrega;

            if (romaneioEntrega == null) return;

            var itensRomaneioEntrega = romaneioEntrega.ralritor_romaneio_entrega_item.ToList();

            decimal qtdeTotal = 0, valorTotal = 0;

            foreach (var itemRomaneio in itensRomaneioEntrega)
            {
                if (itemRomaneio.codi_prevenda > 0)
                {
                    ralritor_prevenda prevenda = Contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == itemRomaneio.codi_prevenda);

                    if (prevenda != null)
                    {
                        qtdeTotal += prevenda.ralritor_prevenda_item.Sum(q => q.qtde_produto ?? 0);
                        valorTotal += prevenda.valo_liquido ?? 0;
                    }
                }

                if (itemRomaneio.codi_venda > 0)
                {
                    ralritor_venda venda = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemRomaneio.codi_venda);

                    if (venda != null)
                    {
                        qtdeTotal += venda.qtde_unidades_vendidas;
                        valorTotal += venda.valo_liquido ?? 0;
                    }
                }
            }

            // The count is shown with no decimals and the value with two, using the current
            // culture's separators.
            totalItensLabel.Content = qtdeTotal.ToString("n0");
            valorTotalLabel.Content = valorTotal.ToString("n2");
        }

        private void GridDetalheRomaneioDeEntrega_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert anywhere in this control opens the item selection, the same as the include
            // button.
            if (e.Key == Key.Insert)
            {
                e.Handled = true;

                incluirItemButton_OnClick(null, null);
            }
        }

        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var romaneioEntrega = View.CurrentItem as ralritor_romaneio_entrega;

            // The item comes from the first selected cell of the grid, so only one item is removed
            // per call.
            var itemRomaneioEntrega = itensRomaneioDeEntregaDataGrid.SelectedCells.FirstOrDefault().Item as ralritor_romaneio_entrega_item;

            if (itemRomaneioEntrega == null) return;

            try
            {
                // The item is removed from the in-memory collection first. The totals then reflect
                // the removal, and GravaRegistro persists it.
                romaneioEntrega.ralritor_romaneio_entrega_item.Remove(itemRomaneioEntrega);

                AtualizaTotais();

                // The success message appears only when the parent's save reports true; any
                // exception is shown in a message box instead.
                if (this.TryFindParent<DetalheBase>().GravaRegistro(true))
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
            }
            catch (Exception erro)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + erro.Message);
            }

            // Focus returns to the date box and a simulated Tab moves it on to the next control.
            dataRomaneioDeEntregaTextBox.Focus();
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void ItensRomaneioDeEntregaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // The Delete key is marked handled even while a cell is being edited, so the grid
                // never receives it. Removal only runs when the selected cell is not in edit mode.
                e.Handled = true;

                if (!itensRomaneioDeEntregaDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }

            if (e.Key == Key.F8)
            {
                e.Handled = true;
                // F8 is routed to VisualizarButton_Click.
                VisualizarButton_Click(null, null);
            }
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The parent DetalheBase validates the record first; an invalid record sends focus
            // back to the date box and no dialog opens.
            if (!this.TryFindParent<DetalheBase>().VerificaValidade())
            {
                dataRomaneioDeEntregaTextBox.Focus();
                return;
            }

            ralritor_romaneio_entrega itemAtual = View.CurrentItem as ralritor_romaneio_entrega;

            var selecao = new SelecaoItemRomaneioEntrega(itemAtual);

            // The handler is attached before ShowDialog, which blocks until the dialog closes. It
            // rejects a pre-sale or sale already on this manifest with an orange alert. Otherwise
            // it adds the item, saves the whole context at once and refreshes the totals.
            selecao.SelecaoSucesso += (s, ex) =>
            {
                if (selecao.ItemAtual.codi_prevenda > 0 && itemAtual.ralritor_romaneio_entrega_item.Any(p => p.codi_prevenda == selecao.ItemAtual.codi_prevenda))
                {
                    MensagemAlerta.Exibe($"A Pré-venda  {selecao.ItemAtual.codi_prevenda} já está lançada no Romaneio.", CorFundo.Laranja);
                    return;
                }

                if (selecao.ItemAtual.codi_venda > 0 && itemAtual.ralritor_romaneio_entrega_item.Any(p => p.codi_venda == selecao.ItemAtual.codi_venda))
                {
                    MensagemAlerta.Exibe($"A Venda {selecao.ItemAtual.codi_venda} já está lançada no Romaneio.", CorFundo.Laranja);
                    return;
                }

                itemAtual.ralritor_romaneio_entrega_item.Add(selecao.ItemAtual);

                Contexto.SaveChanges();

                AtualizaTotais();
            };

            selecao.ShowDialog();
        }

        private void dataRomaneioDeEntregaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Acts only when focus leaves the date box for a TitaniumButton. With no items it
            // opens the item selection; otherwise a simulated Tab moves focus on.
            if (e.NewFocus is TitaniumButton)
                if (itensRomaneioDeEntregaDataGrid.Items.Count == 0) incluirItemButton_OnClick(null, null);
                else KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        private void EspelhoRomaneioEntregaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The answer becomes the report parameter imprimirItens, which decides whether each
            // sale's items are shown.
            bool imprimirItens = MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", deseja visualizar os Itens de cada Venda ? ", CorFundo.Amarela, BotoesVisiveis.SimNao) == BotaoSelecao.Sim;
            ralritor_romaneio_entrega romaneioEntrega = View.CurrentItem as ralritor_romaneio_entrega;

            RelatorioBase relatorioBase = new RelatorioBase("Romaneio de Entrega", "",
                new Relatorios.EspelhoDeRomaneioDeEntrega(), false) { FonteDeDadosLocal = true };

            // The report gets a one-row list built from the current manifest for table 0. That
            // row's item list becomes the data for table 1.
            List<Relatorios.EspelhoRomaneioDeEntrega> dados =
                new List<Relatorios.EspelhoRomaneioDeEntrega>() { new EspelhoRomaneioDeEntrega(romaneioEntrega) };

            relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(dados);
            relatorioBase.ClasseRelatorio.Database.Tables[1]
                .SetDataSource(dados[0].EspelhoRomaneioDeEntregaItemLista);

            relatorioBase.DefineParametro("imprimirItens", imprimirItens);

            new Report(relatorioBase, true, false, "", false, "", 1);
        }

        private void EspelhoRomaneioProducaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            ralritor_romaneio_entrega romaneioEntrega = View.CurrentItem as ralritor_romaneio_entrega;

            // This report uses the same data as the delivery report, with a different report
            // layout and without the imprimirItens question.
            RelatorioBase relatorioBase = new RelatorioBase("Romaneio de Produção", "",
                new Relatorios.EspelhoDeRomaneioDeProducao(), false) { FonteDeDadosLocal = true };

            List<Relatorios.EspelhoRomaneioDeEntrega> dados =
                new List<Relatorios.EspelhoRomaneioDeEntrega>() { new EspelhoRomaneioDeEntrega(romaneioEntrega) };

            relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(dados);
            relatorioBase.ClasseRelatorio.Database.Tables[1]
                .SetDataSource(dados[0].EspelhoRomaneioDeEntregaItemLista);

            new Report(relatorioBase, true, false, "", false, "", 1);
        }
        private void VisualizarButton_Click(object sender, RoutedEventArgs e)
        {
            MensagemAlerta.Exibe("Rotina em desenvolvimento.", CorFundo.Amarela);
        }
    }
}
