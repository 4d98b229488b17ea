/*
 * Edit form for one fuel entry, implementing IDetalheGrid for the DetalheBase that hosts it.
 * Handlers fired by binding updates keep quantity, unit price and total consistent, and the pump
 * list follows the entry date. Stock follows each saved entry: AoAlterarOuIncluir copies the
 * stored values into ItemAlterado, and AntesDeGravar validates, undoes the old movement and posts
 * the new one through GerenciadorEstoqueCombustivel. For an existing entry AntesDeGravar reads
 * ItemAlterado, so AoAlterarOuIncluir must have run first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Linq;
using System.Windows.Controls;
using Frota.Cadastro.BombasCombustivel;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.BombaCombustivel.EntradaCombustivel
{
    public partial class GridDetalheEntradaCombustivel : UserControl, IDetalheGrid
    {
        /// <summary>
        /// View is per instance, so each control keeps the view set by its own constructor;
        /// Contexto and ItemAlterado are static, so every open instance shares them and the last
        /// one constructed wins.
        /// </summary>
        private BindingListCollectionView View;
        public static FrotaEntidades Contexto;
        /// <summary>
        /// Filled by AoAlterarOuIncluir with the entry's values as found in the context, and
        /// compared in AntesDeGravar to decide whether the stock movement must be redone.
        /// </summary>
        public static frota_entrada_combustivel ItemAlterado;
        public GridDetalheEntradaCombustivel(FrotaEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.frota_entrada_combustivel;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(DataContext);
            // Only active relationships whose type contains "F" are offered as suppliers;
            // fornecedorButton_Click opens its popup list with the same 'F'.
            fornecedorComboBox.ItemsSource =
            (new RelacionamentosItem(p=>p.tipo_relacionamento.Contains("F") && p.stat_ativo)).ListaItens;
        }

        public Enum PermissaoTela => Permissoes.Frota_Movimento_Entrada_CombustivelTL; 

        #region IDetalheGrid Members

        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;
        public UIElement PrimeiroCampo => dataEntradaTextBox;

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew makes the new entry the view's current item, which every handler below reads
            // through View.CurrentItem.
            var item = (frota_entrada_combustivel)View.AddNew();
            item.data_entrada_combustivel = DateTime.Today;
            // Setting the date in code does not raise the binding's SourceUpdated event, so the
            // pump list is refreshed here for today's date.
            dataEntrada_SourceUpdate(null, null);
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as frota_entrada_combustivel;

            // Dates after today or before 2014 are refused; a null date converts to
            // DateTime.MinValue, year 1, so it is refused as well.
            if (itemAtual.data_entrada_combustivel > DateTime.Today ||
                Convert.ToDateTime(itemAtual.data_entrada_combustivel).Year < 2014)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data da Entrada RECUSADA !");
                dataEntradaTextBox.Focus();
                return false;
            }
            if (itemAtual.prec_unitario > 999M)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Preço MÁXIMO permitido por Litro é de R$ 999,00 !");
                precoUnitarioTextBox.Focus();
                return false;
            }
            if (itemAtual.qtde_entrada_combustivel > 99999M)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade máximo permitida por Lançamento é de 99.999 Litros !");
                qtdeCombustivelTextBox.Focus();
                return false;
            }
            // Quantities above 15,000, up to the 99,999 limit, pass only after the user confirms;
            // answering No returns false with focus on the quantity.
            if (itemAtual.qtde_entrada_combustivel > 15000M)
            {
                if (
                    MessageBox.Show(
                        "Opa! Confirma a ENTRADA de " + String.Format("{0:n0}", itemAtual.qtde_entrada_combustivel) +
                        " LITROS ?",
                        "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    qtdeCombustivelTextBox.Focus();
                    return false;
                }
            }
            // A new entry starts with isAlteracao true and only the new movement is posted. An
            // existing one posts nothing unless date, quantity, pump or unit price differ from
            // ItemAlterado; then the old movement is undone with negated quantity and total, and
            // the new one is posted. Example: 1,000 litres edited to 1,200 on one pump posts
            // -1,000, then +1,200.
            var isAlteracao = View.IsAddingNew;
            if (!View.IsAddingNew && !(ItemAlterado.data_entrada_combustivel == itemAtual.data_entrada_combustivel &&
                ItemAlterado.qtde_entrada_combustivel == itemAtual.qtde_entrada_combustivel &&
                ItemAlterado.codi_bomba_combustivel == itemAtual.codi_bomba_combustivel &&
                ItemAlterado.prec_unitario == itemAtual.prec_unitario))
            {
                GerenciadorEstoqueCombustivel.AtualizaEstoque(Contexto,
                ItemAlterado.codi_bomba_combustivel.Value,
                ItemAlterado.data_entrada_combustivel.Value,
                -ItemAlterado.qtde_entrada_combustivel.Value,
                -ItemAlterado.valo_total_entrada.Value,
                "ENTRADA");
                // The reversal is committed by this SaveChanges before the new movement is posted.
                Contexto.SaveChanges();
                isAlteracao = true;
            }
            if (isAlteracao)
                GerenciadorEstoqueCombustivel.AtualizaEstoque(Contexto,
                    itemAtual.codi_bomba_combustivel.Value,
                    itemAtual.data_entrada_combustivel.Value,
                    itemAtual.qtde_entrada_combustivel.Value,
                    itemAtual.valo_total_entrada.Value,
                    "ENTRADA");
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
            if (View.CurrentItem != null)
            {
                // The entry is looked up by code, and its values are copied into a separate object
                // so later edits on the form do not reach the copy.
                var codigoItemAtual = (short)(View.CurrentItem as frota_entrada_combustivel).codi_entrada_combustivel;
                ItemAlterado = new frota_entrada_combustivel();
                var entrada = Contexto.frota_entrada_combustivel.First(p => p.codi_entrada_combustivel == codigoItemAtual);
                ItemAlterado.qtde_entrada_combustivel = entrada.qtde_entrada_combustivel;
                ItemAlterado.data_entrada_combustivel = entrada.data_entrada_combustivel;
                ItemAlterado.codi_bomba_combustivel = entrada.codi_bomba_combustivel;
                ItemAlterado.valo_total_entrada = entrada.valo_total_entrada;
                ItemAlterado.prec_unitario = entrada.prec_unitario;
            }
            
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        #endregion

        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaRelacionamentos('F');
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = fornecedorComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);
            var popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void bombaCombustivelButton_Click(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_entrada_combustivel;
            var dataLancamento = itemAtual.data_entrada_combustivel;
            var lista = new ListaBombaCombustivel();
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = bombaCombustivelComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(BombaCombustivelItem);
            // Same rule as dataEntrada_SourceUpdate: a pump qualifies when it started on or before
            // the entry date and its end date is null, minimum or not earlier than that date.
            lista.ListaBaseTela.FiltroComboBoxItem = p => (p as frota_bomba_combustivel).data_inicio_atividade <= dataLancamento && (GerenciadorObjetos.EstaNullOuMinValue((p as frota_bomba_combustivel).data_final_atividade) || (p as frota_bomba_combustivel).data_final_atividade >= dataLancamento);
            var popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void calculaPrecoTotal_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            decimal qtde;
            // Both values are parsed from the text boxes, the price without its "R$" prefix; text
            // that fails to parse counts as 0. Example: 1000.5 litres at 5.4321 give 5434.81605,
            // stored as 5434.82.
            decimal.TryParse(qtdeCombustivelTextBox.Text, out qtde);
            decimal precounitario;
            decimal.TryParse(precoUnitarioTextBox.Text.Replace("R$", ""), out precounitario);
            (View.CurrentItem as frota_entrada_combustivel).valo_total_entrada = Math.Round(qtde * precounitario, 2);
        }

        private void dataEntrada_SourceUpdate(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_entrada_combustivel;
            var dataLancamento = itemAtual.data_entrada_combustivel;
            // With a null entry date the lifted comparison is false for every pump, so the list
            // comes out empty.
            bombaCombustivelComboBox.ItemsSource =
                (new BombaCombustivelItem(p => p.data_inicio_atividade <= dataLancamento && (GerenciadorObjetos.EstaNullOuMinValue(p.data_final_atividade) || p.data_final_atividade >= dataLancamento))).ListaItens;
        }

        private void calculaPrecoUnitario_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            decimal qtde;
            decimal.TryParse(qtdeCombustivelTextBox.Text, out qtde);
            decimal precototal;
            decimal.TryParse(valorTotalTextBox.Text.Replace("R$", ""), out precototal);
            // A zero or unparsable quantity leaves the unit price as it was instead of dividing by
            // zero. Example: a total of 5000.00 over 1200 litres gives 4.1667 after rounding to
            // four places.
            if (qtde == 0) return;
            (View.CurrentItem as frota_entrada_combustivel).prec_unitario = Math.Round(precototal/qtde, 4);
        }
    }
}
