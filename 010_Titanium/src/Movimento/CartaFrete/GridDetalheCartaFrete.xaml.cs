/*
 * Holds the fields of one carta frete inside DetalheBase, which drives it through the IDetalheGrid
 * hooks. InicializaNovo adds a new row to the shared view, AntesDeGravar checks the date, and the
 * other hooks enable the print button only when no edit is under way. Field handlers keep the
 * trailer plates and the net value in step with the current item, and popups let the user pick a
 * carrier or a client. The view comes from DetalheCartaFrete, so that constructor must run first;
 * Contexto is static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium.Cadastro.Transportadores;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Movimento.CartaFrete.Relatorios;
using Titanium.Utilitarios;

namespace Titanium.Movimento.CartaFrete
{
    public partial class GridDetalheCartaFrete : UserControl, IDetalheGrid
    {
        public static int OrdemCor;
        private System.Windows.Data.BindingListCollectionView View;
        public static TitaniumEntidades Contexto;
        public Enum PermissaoTela => Permissoes.Titanium_Movimento_CartaFreteTL;
        public List<string> ErrosValidacao { get ; set; }

        public System.Windows.Data.BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public GridDetalheCartaFrete(TitaniumEntidades contexto)
        {
            Contexto = contexto;
            DataContext = Contexto.geral_carta_frete;
            // Next's upper bound is exclusive, so OrdemCor is 0, 1 or 2.
            OrdemCor = new Random().Next(0, 3);
            ErrosValidacao = new List<string>();
            InitializeComponent();
            // Reads the static view that DetalheCartaFrete sets before it creates this grid.
            View = DetalheCartaFrete.View;
        }

        private void GridDetalhe_OnLoaded(object sender, RoutedEventArgs e)
        {
            // SE NÃO FOR INICIALIZAR A COMBO COM O CÓDIGO ABAIXO, VAI TER 2 COMBOS COM AS MESMAS OPÇÕES DE RETORNO
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens;
            // Both handlers are called with null arguments to fill the trailer plate text and the
            // net value for the item shown on load, since their events have not fired yet.
            transportadorComboBox_SourceUpdated(null, null);
            atualizaValorLiquido_TextChanged(null, null);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew puts the new row into the view as its current item, and the date and company
            // then default to today and to the logged-in company.
            var item = (geral_carta_frete)View.AddNew();
            item.data_carta_frete = DateTime.Today;
            item.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            item.data_carta_frete = DateTime.Today;

            //foca no primeiro campo cada vez que clica no botao novo
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public System.Windows.UIElement PrimeiroCampo {get { return dataCartaFreteTextBox; }}

        public bool AntesDeGravar()
        {
            //VALIDANDO DATA DA PRODUÇÃO
            if (Convert.ToDateTime(dataCartaFreteTextBox.Text) > DateTime.Today || Convert.ToDateTime(dataCartaFreteTextBox.Text).Year < 2014)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data da Produção RECUSADA !", CorFundo.VERMELHO);
                dataCartaFreteTextBox.Focus();
                return false;
            }
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // Printing is off while a record is being changed or added, and it comes back after a
            // save or a cancel.
            impressaoButton.IsEnabled = true;
            return true;
        }
        
        public bool AoCancelar()
        {
            impressaoButton.IsEnabled = true;
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            impressaoButton.IsEnabled = false;
            return true;
        }

        public void AlteracaoEncerrada() { }

        private void transportadorPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaTransportadores(null) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = transportadorComboBox, TipoComboBoxItem = typeof(TransportadoresItem) } };
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
            // Reloads the carriers from the database with store values winning, so that a carrier
            // added or changed in the popup can be found by transportadorComboBox_SourceUpdated.
            Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.geral_transportador);
        }

        private void imprimirCartaFreteButton_Click(object sender, RoutedEventArgs e)
        {
            //PEGA O CÓDIGO DA CARTA FRETE ATUAL
            short codigoCartaFreteAtual = (View.CurrentItem as geral_carta_frete).codi_carta_frete;
            // The letter is fetched again from the context by the code of the view's current item,
            // and it becomes the only row of the report's local data source.
            geral_carta_frete cartaFrete = Contexto.geral_carta_frete.First(p => p.codi_carta_frete == codigoCartaFreteAtual);

            //RELATÓRIO INFORMADO DA CARTA FRETE
            var espelhoCartaFrete = new RelatorioBase("Carta Frete", "", new EspelhoCartaFrete(), false)
                                            {FonteDeDadosLocal = true };

            //FONTE DE DADOS DO RELATÓRIO
            var listaFonte = new List<CartaFreteItem> { new CartaFreteItem(cartaFrete) };

            //PASSA OS PARÂMETROS
            espelhoCartaFrete.Parametros.Clear();

            //CARREGANDO A FONTE DE DADOS
            espelhoCartaFrete.ClasseRelatorio.SetDataSource(listaFonte);
            new Report(espelhoCartaFrete, true);
        }

        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaRelacionamentos('C') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = clienteComboBox, TipoComboBoxItem = typeof(RelacionamentosItem)} };
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        private void atualizaValorLiquido_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (totalFreteTextBox == null || adtoFreteTextBox == null || valoLiqudoTextBox == null) return;
            // TryParse leaves zero when a box is empty or does not hold a number, so such a box
            // counts as zero.
            var total = new decimal();
            Decimal.TryParse(totalFreteTextBox.Text, out total);
            var adto = new decimal();
            Decimal.TryParse(adtoFreteTextBox.Text, out adto);
            var impostosOutros = new decimal();
            Decimal.TryParse(impostosOutrosTextBox.Text, out impostosOutros);
            // Net value is total plus taxes and others minus the advance, shown as currency with
            // two decimals. For example, total 1000, taxes 50 and advance 300 give 750.
            valoLiqudoTextBox.Text = (total + impostosOutros - adto).ToString("c2");
        }

        private void transportadorComboBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            //PEGA O CÓDIGO DA CARTA FRETE ATUAL

            geral_carta_frete itemAtual = View.CurrentItem as geral_carta_frete;

            if (itemAtual != null)
            {
                //PEGA INFORMAÇÃO DO TRANSPORTADOR =====> CÓDIGO DA CARTA FRETE E TRANSPORTADOR COMBO
                if (!itemAtual.codi_transportador.EstaNuloOuZero())
                {
                    // FirstOrDefault gives null when no carrier has this code, and the plates are
                    // then left as they are.
                    geral_transportador transportador = Contexto.geral_transportador.FirstOrDefault(p => p.codi_transportador == itemAtual.codi_transportador);
                    if (transportador != null)
                    {
                        // The four plates of the matched carrier overwrite those of the carta
                        // frete, so choosing a carrier replaces any plates typed before.
                        itemAtual.plac_veiculo = transportador.plac_veiculo;
                        itemAtual.plac_carreta1 = transportador.plac_carreta1;
                        itemAtual.plac_carreta2 = transportador.plac_carreta2;
                        itemAtual.plac_carreta3 = transportador.plac_carreta3;
                    }
                }

                // The trailer plates are joined with no separator and null ones are skipped, so
                // "AAA1111", null and "BBB2222" give "AAA1111BBB2222".
                string placasCarretas = "";
                placasCarretas = itemAtual.plac_carreta1;
                placasCarretas += itemAtual.plac_carreta2 ?? "";
                placasCarretas += itemAtual.plac_carreta3 ?? "";
                placaCarretaTextBox.Text = placasCarretas;
            }
        }
    }
}
