using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Frota.Cadastro.PecaReposicao;
using Frota.Movimento.Almoxarifado;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.AjustesEstoqueAlmoxarifado
{
    /// <summary>
    /// Picks one part of a stock adjustment: the part, its quantity and cost. A withdrawal ("S")
    /// takes the warehouse's average cost and may not exceed the stock of the adjustment date; an
    /// entry takes the cost typed in. Each confirm raises SelecaoSucesso with ItemAtual and starts a
    /// new item.
    /// </summary>
    public partial class SelecaoAjustesEstoqueAlmoxarifadoItem : Window, INotifyPropertyChanged
    {
        public FrotaEntidades Contexto;
        public event EventHandler SelecaoSucesso;

        private frota_ajuste_estoque_peca AjusteAtual;

        public frota_ajuste_estoque_peca_item ItemAtual { get; set; }

        public SelecaoAjustesEstoqueAlmoxarifadoItem(frota_ajuste_estoque_peca ajusteAtual)
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            AjusteAtual = ajusteAtual;
            ItemAtual = new frota_ajuste_estoque_peca_item { qtde_peca = 1, cust_unitario = 0, cust_total = 0 };

            InitializeComponent();

            pecaReposicaoComboBox.ItemsSource = new PecaReposicaoItem(p => p.codi_peca_reposicao > 0, "").ListaItens;

            DataContext = ItemAtual;
            pecaReposicaoTextBox.Focus();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var peca = Contexto.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == ItemAtual.codi_peca_reposicao);
            if (peca == null)
            {
                pecaReposicaoTextBox.Focus();
                return;
            }

            if (peca.data_cadastro > AjusteAtual.data_ajuste)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta Peça foi Cadastrada em " +
                                     peca.data_cadastro.Value.ToShortDateString() +
                                     ". Portanto não pode ser movimentada em " + AjusteAtual.data_ajuste.Value.ToShortDateString(), CorFundo.Vermelho);
                pecaReposicaoTextBox.Focus();
                return;
            }

            if (AjusteAtual.tipo_ajuste == "S")
            {
                var estoqueAtual = GerenciadorEstoqueAlmoxarifado.ObterEstoque(Contexto, AjusteAtual.codi_almoxarifado ?? 0,
                    ItemAtual.codi_peca_reposicao ?? 0, AjusteAtual.data_ajuste ?? DateTime.MinValue);
                if (ItemAtual.qtde_peca > estoqueAtual)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a quantidade de ESTOQUE disponível em " +
                                         AjusteAtual.data_ajuste.Value.ToShortDateString() + " é de " + estoqueAtual.FormataDecimais(9) + " " +
                                         (peca.geral_unidade_medida == null ? "Unidades" : peca.geral_unidade_medida.unid_medida), CorFundo.Vermelho);
                    quantidadeTextBox.Focus();
                    return;
                }
            }

            if (ItemAtual.cust_total == null || ItemAtual.cust_total == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O item não pode ter valor total igual a zero.", CorFundo.Vermelho);
                valorUnitarioTextBox.Focus();
                return;
            }

            if (SelecaoSucesso != null) SelecaoSucesso(null, null);
            ItemAtual = new frota_ajuste_estoque_peca_item { qtde_peca = 1, cust_unitario = 0, cust_total = 0 };
            DataContext = ItemAtual;
            valorTotalLabel.Content = null;
            pecaReposicaoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoParcelas_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }
        }

        private void pecaReposicaoButton_Click(object sender, RoutedEventArgs e)
        {
            var listaPeca = new ListaPecaReposicao();
            listaPeca.ListaBaseTela.AbertaComoPopup = true;
            listaPeca.ListaBaseTela.ComboBoxRetornoPesquisa = pecaReposicaoComboBox;
            listaPeca.ListaBaseTela.TipoComboBoxItem = typeof(PecaReposicaoItem);

            new Popup(listaPeca, Window.GetWindow(this)).ShowDialog();
        }

        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (AjusteAtual.tipo_ajuste == "S" && !ItemAtual.codi_peca_reposicao.EstaNuloOuZero())
                ItemAtual.cust_unitario = GerenciadorEstoqueAlmoxarifado.ObterCustoMedio(Contexto, AjusteAtual.codi_almoxarifado ?? 0,
                    ItemAtual.codi_peca_reposicao ?? 0, AjusteAtual.data_ajuste ?? DateTime.MinValue);
            ValorUnitarioTextBox_OnSourceUpdated(sender, e);
        }

        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            ItemAtual.cust_total = Math.Round((ItemAtual.cust_unitario ?? 0) * (ItemAtual.qtde_peca ?? 0), 2);
            valorTotalLabel.Content = ItemAtual.cust_total;
        }
    }
}
