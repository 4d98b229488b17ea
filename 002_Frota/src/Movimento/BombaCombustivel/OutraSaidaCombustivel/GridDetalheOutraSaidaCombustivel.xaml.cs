/*
 * Provides the field grid and the IDetalheGrid hooks for the outflow record. AoAlterarOuIncluir
 * copies the stored litres, date and pump into the static ItemAlterado, and AntesDeGravar needs
 * that copy when an existing item is saved. AntesDeGravar validates the current item, checks the
 * pump's stock and books the change through GerenciadorEstoqueCombustivel. The pump and
 * destination lists are limited to entries active on the record's date, both in the combo boxes
 * and in the search popups.
 */
#pragma warning disable 1591

namespace Frota.Movimento.BombaCombustivel.OutraSaidaCombustivel
{
    using Cadastro.DestinacaoOutrasSaidas;
    using Frota.Cadastro.BombasCombustivel;
    using Frota.Utilitarios;
    using System;
    using System.Collections.Generic;
    using System.Data.Objects;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Titanium;
    using Titanium.Controles;
    using static Titanium.Login;
    using Titanium.Utilitarios;

    public partial class GridDetalheOutraSaidaCombustivel : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Copied from DetalheOutraSaidaCombustivel.View; per instance, so each grid keeps the view
        /// set by its own constructor.
        /// </summary>
        BindingListCollectionView View;
        FrotaEntidades Contexto;
        /// <summary>
        /// This is static, so every grid instance shares one snapshot. Only litres, date and pump
        /// are filled, and AntesDeGravar reads it only for items that are not new.
        /// </summary>
        public static frota_outra_saida_combustivel ItemAlterado;

        public Enum PermissaoTela => Frota.Permissoes.Frota_Movimento_Outra_Saida_CombustivelTL;

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public UIElement PrimeiroCampo => dataOutraSaidaCombustivelTextBox;

        public GridDetalheOutraSaidaCombustivel(FrotaEntidades contexto)
        {
            Contexto = contexto;
            DataContext = Contexto.frota_outra_saida_combustivel;
            ErrosValidacao = new List<string>();

            InitializeComponent();

            View = DetalheOutraSaidaCombustivel.View;
        }

        public void InicializaNovo(object itemPrevio)
        {
            frota_outra_saida_combustivel novoItem;

            // AddNew creates the row and makes it the view's current item, which later handlers
            // read through View.CurrentItem.
            novoItem = View.AddNew() as frota_outra_saida_combustivel;
            // The date is today for a fresh insert, or the previous item's date when inserting in
            // sequence.
            novoItem.data_outra_saida_combustivel = itemPrevio == null ? DateTime.Today : (itemPrevio as frota_outra_saida_combustivel).data_outra_saida_combustivel;

            // Shows the next code as the largest existing code plus one; an empty table gives no
            // maximum, so the first code is 1.
            codigoOutraSaidaCombustivelLabel.Content = 
                (Contexto.frota_outra_saida_combustivel
                    .Select(p => (int?)p.codi_outra_saida_combustivel)
                    .Max() ?? 0) + 1;

            // The unit cost is carried over from the previous item. Otherwise it comes from the
            // last fuel entry with a positive price in the materialized list.
            if (itemPrevio != null)
                novoItem.cust_unitario = (itemPrevio as frota_outra_saida_combustivel).cust_unitario;
            else
            {
                // Checking Any first keeps Last from throwing on an empty list. With no priced
                // entry, cust_unitario is left unset.
                if (Contexto.frota_entrada_combustivel.Any(p => p.prec_unitario != null && p.prec_unitario > 0))
                    novoItem.cust_unitario =
                       Contexto.frota_entrada_combustivel
                       .Where(p => p.prec_unitario != null && p.prec_unitario > 0).ToList()
                       .Last().prec_unitario;
            }

            // Refills the pump and destination combos for the date just assigned.
            dataSaidaCombustivel_SourceUpdate(null, null);
        }

        /// <summary>
        /// Each failed check shows a message, focuses the offending field and returns false. Stock
        /// is booked only when every check passes.
        /// </summary>
        public bool AntesDeGravar()
        {
            frota_outra_saida_combustivel item = View.CurrentItem as frota_outra_saida_combustivel;
            decimal estoqueAtual;
            bool verificaEstoque;

            // The accepted dates run from the start of 2014 through today.
            if (item.data_outra_saida_combustivel > DateTime.Today || Convert.ToDateTime(item.data_outra_saida_combustivel).Year < 2014)
            {
                Titanium.Controles.MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data da Saída de Combustível RECUSADA !");
                dataOutraSaidaCombustivelTextBox.Focus();
                return false;
            }

            if (item.cust_unitario > 999 && item.cust_unitario != null)
            {
                Titanium.Controles.MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Custo MÁXIMO permitido por Litro é de R$ 999,00 !");
                precoUnitarioTextBox.Focus();
                return false;
            }

            // This limit is checked before the confirmation below, so only quantities above 1000
            // and up to 99999 litres reach the prompt.
            if (item.qtde_litros > 99999 && item.qtde_litros != null)
            {
                Titanium.Controles.MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade máximo permitida por Lançamento é de 99.999 Litros !");
                qtdeLitrosTextBox.Focus();
                return false;
            }

            // For example, 1500 litres asks the user to confirm, and any answer other than Yes
            // aborts the save.
            if (item.qtde_litros > 1000 && item.qtde_litros != null)
                if (MessageBox.Show("Opa! Confirma a SAÍDA de " + String.Format("{0:n3}", item.qtde_litros) + " LITROS ?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    qtdeLitrosTextBox.Focus();
                    return false;
                }

            // Gets the stock of the chosen pump on the outflow date.
            estoqueAtual =
                GerenciadorEstoqueCombustivel.ObterEstoque(Contexto, (short)item.codi_bomba_combustivel, item.data_outra_saida_combustivel.Value);
            // New items always get the stock movement. Edits get it only when date, litres or pump
            // changed.
            verificaEstoque = View.IsAddingNew;

            if (!View.IsAddingNew)
            {
                // When the pump is unchanged and the new date is on or after the old one, the
                // stored outflow is still inside that stock, so it is added back. For example,
                // stock 200 plus an old 50 litres lets an edit to 240 litres pass.
                if (item.codi_bomba_combustivel == ItemAlterado.codi_bomba_combustivel & item.data_outra_saida_combustivel >= ItemAlterado.data_outra_saida_combustivel)
                    estoqueAtual += (decimal)ItemAlterado.qtde_litros;

                if (item.qtde_litros > estoqueAtual)
                {
                    Titanium.Controles.MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade de ESTOQUE registrada em " + item.data_outra_saida_combustivel.Value.ToShortDateString() + "  é de " + String.Format("{0:n3}", estoqueAtual) + "Litros.");
                    qtdeLitrosTextBox.Focus();
                    return false;
                }

                if (item.data_outra_saida_combustivel != ItemAlterado.data_outra_saida_combustivel || item.qtde_litros != ItemAlterado.qtde_litros || item.codi_bomba_combustivel != ItemAlterado.codi_bomba_combustivel)
                {
                    // Books the old litres at the old pump and date, with the opposite sign to the
                    // movement booked below, so the old outflow is undone before the new one is
                    // applied.
                    GerenciadorEstoqueCombustivel.AtualizaEstoque(Contexto, (short)ItemAlterado.codi_bomba_combustivel, (DateTime)ItemAlterado.data_outra_saida_combustivel, (decimal)ItemAlterado.qtde_litros, 0, "SAIDA");
                    verificaEstoque = true;
                }
            }
            else
            {
                if (item.qtde_litros > estoqueAtual)
                {
                    Titanium.Controles.MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade de ESTOQUE registrada em " + item.data_outra_saida_combustivel + "  é de " + String.Format("{0:n3}", estoqueAtual) + "Litros.");
                    qtdeLitrosTextBox.Focus();
                    return false;
                }
            }

            // The outflow is booked as a negative quantity at the item's pump and date.
            if (verificaEstoque)
                GerenciadorEstoqueCombustivel.AtualizaEstoque
                (Contexto, (short)item.codi_bomba_combustivel, (DateTime)item.data_outra_saida_combustivel, -(decimal)item.qtde_litros, 0, "SAIDA");

            return true;
        }

        /// <summary>
        /// Returns true with no further work.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        /// <summary>
        /// Returns true with no further work.
        /// </summary>
        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// The snapshot is read from the context by the current item's code. First throws if no
        /// stored row has that code.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            if (View.CurrentItem != null)
            {
                int codigoItemAtual = (View.CurrentItem as frota_outra_saida_combustivel).codi_outra_saida_combustivel;
                frota_outra_saida_combustivel itemAlterado;

                ItemAlterado = new frota_outra_saida_combustivel();

                itemAlterado = Contexto.frota_outra_saida_combustivel.First(p => p.codi_outra_saida_combustivel == codigoItemAtual);

                ItemAlterado.qtde_litros = itemAlterado.qtde_litros;
                ItemAlterado.data_outra_saida_combustivel = itemAlterado.data_outra_saida_combustivel;
                ItemAlterado.codi_bomba_combustivel = itemAlterado.codi_bomba_combustivel;
            }

            return true;
        }

        /// <summary>
        /// Left empty; there is nothing to do when an edit ends.
        /// </summary>
        public void AlteracaoEncerrada()
        {

        }

        private void BombaCombustivelPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime? dataLancamento = (View.CurrentItem as frota_outra_saida_combustivel).data_outra_saida_combustivel;

            // Opens the pump list as a popup that returns its choice into the pump combo. Only
            // pumps whose activity started by the record's date are offered, and whose end date is
            // empty, minimum, or not before that date.
            ListaBombaCombustivel listaBombaCombustivel = new ListaBombaCombustivel
            {
                ListaBaseTela =
                {
                    AbertaComoPopup         = true,
                    ComboBoxRetornoPesquisa = this.bombaCombustivelComboBox,
                    TipoComboBoxItem        = typeof(BombaCombustivelItem),
                    FiltroComboBoxItem      = (p) => ((p as frota_bomba_combustivel).data_inicio_atividade <= dataLancamento && ((p as frota_bomba_combustivel).data_final_atividade.EstaNullOuMinValue() || (p as frota_bomba_combustivel).data_final_atividade >= dataLancamento)),
                }
            };

            new Popup(listaBombaCombustivel, Window.GetWindow(this)).ShowDialog();
        }

        private void destinacaoCombustivelPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime? dataLancamento = (View.CurrentItem as frota_outra_saida_combustivel).data_outra_saida_combustivel;

            // Works like the pump search, but for destinations, returning into the destination
            // combo with the same date filter.
            ListaDestinacaoOutrasSaidas listaDestinacaoOutrasSaidas = new ListaDestinacaoOutrasSaidas
            {
                ListaBaseTela =
                {
                    AbertaComoPopup         = true,
                    ComboBoxRetornoPesquisa = this.destinacaoCombustivelComboBox,
                    TipoComboBoxItem        = typeof(DestinacaoOutrasSaidasItem),
                    FiltroComboBoxItem      = (p) => ((p as frota_destinacao_outra_saida).data_inicio_atividade <= dataLancamento && ((p as frota_destinacao_outra_saida).data_final_atividade.EstaNullOuMinValue() || (p as frota_destinacao_outra_saida).data_final_atividade >= dataLancamento)),
                }
            };

            new Popup(listaDestinacaoOutrasSaidas, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Recomputes cost from the pump's average cost on the record's date. The total rounds the
        /// unit cost to 3 decimals and the product to 2; for example, 10.5 litres at 5.12345 gives
        /// 5.123, then 53.7915, then 53.79.
        /// </summary>
        private void calcularTotal_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal quantidade;
            decimal preco;

            if (View.CurrentItem as frota_outra_saida_combustivel != null)
            {
                // The litres keep their sign, as in the stored litres, so negative litres give a
                // negative total; the price loses its minus sign, and text that cannot be parsed
                // leaves 0.
                decimal.TryParse(qtdeLitrosTextBox.Text, out quantidade);
                decimal.TryParse(precoUnitarioTextBox.Text.Replace("-", "").Replace("R$", ""), out preco);

                frota_outra_saida_combustivel entrada = View.CurrentItem as frota_outra_saida_combustivel;

                // Without a pump there is no average cost to read, so cost and total are left
                // unchanged.
                if (!entrada.codi_bomba_combustivel.EstaNuloOuZero())
                {
                    entrada.cust_unitario = GerenciadorEstoqueCombustivel.ObterCustoMedio(Contexto, (short)entrada.codi_bomba_combustivel, (DateTime)entrada.data_outra_saida_combustivel);
                    entrada.cust_total = System.Math.Round(quantidade * Math.Round((decimal)entrada.cust_unitario, 3), 2);
                }
            }
        }

        /// <summary>
        /// Called whenever the date changes, and once from InicializaNovo, so the combos only list
        /// entries active on the current date.
        /// </summary>
        private void dataSaidaCombustivel_SourceUpdate(object sender, DataTransferEventArgs e)
        {
            DateTime? dataLancamento = (View.CurrentItem as frota_outra_saida_combustivel).data_outra_saida_combustivel;

            // An entry is active when its start is on or before the date and its end is empty,
            // minimum, or on or after it.
            bombaCombustivelComboBox.ItemsSource = new BombaCombustivelItem(p => (p.data_inicio_atividade <= dataLancamento && (p.data_final_atividade.EstaNullOuMinValue() || p.data_final_atividade >= dataLancamento)), "").ListaItens;
            destinacaoCombustivelComboBox.ItemsSource = new DestinacaoOutrasSaidasItem(p => (p.data_inicio_atividade <= dataLancamento && (p.data_final_atividade.EstaNullOuMinValue() || p.data_final_atividade >= dataLancamento))).ListaItens;
        }
    }
}

#pragma warning restore 1591
