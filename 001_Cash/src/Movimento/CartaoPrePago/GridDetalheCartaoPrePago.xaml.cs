/*
 * Provides the editable fields and the save hooks for one prepaid-card entry, working inside the
 * DetalheBase host. All edits go through the BindingListCollectionView given to the constructor.
 * InicializaNovo adds and fills in defaults for a new entry. AntesDeGravar checks the current item
 * before a save, and DepoisDeGravar reprocesses the client limit afterwards. The reversal handler
 * writes an opposite entry, links both records to each other and refreshes the list in the owner
 * window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Cash.Movimento.Reprocessamento;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Cash.Movimento.CartaoPrePago
{
    /// <summary>
    /// Lógica interna para CartaoPrePago.xaml
    /// </summary>
    public partial class GridDetalheCartaoPrePago : UserControl, IDetalheGrid
    {
        #region Propriedades

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_CartaoPrePagoTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public UIElement PrimeiroCampo
        {
            get { return data_emissaoTextBox; }
        }

        /// <summary>
        /// Per instance, so each grid keeps the view passed to its own constructor.
        /// </summary>
        private BindingListCollectionView View;

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        #endregion

        private CashEntidades Contexto;

        public GridDetalheCartaoPrePago(CashEntidades contexto, BindingListCollectionView view)
        {
            Contexto = contexto;
            this.ErrosValidacao = new List<String>();

            InitializeComponent();
            View = view;

            // Bindings resolve against the whole entity set, while the current record comes from
            // View, which the host positioned.
            DataContext = Contexto.cash_cartao_prepago;

        }

        #region TitaniumControl base

        #region Controle da Grid

        private void GridDetalheCartaoPrePago_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Runs on every load, so both buttons start out hidden each time the grid is shown.
            estornoLancamentoButton.Visibility = Visibility.Hidden;
            recibosButton.Visibility = Visibility.Hidden;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew also makes the new entry current, so AntesDeGravar later validates this same
            // object. The defaults are today's date, a credit ("C") and the relationship currently
            // selected in the filter.
            cash_cartao_prepago parcelaGerada = (cash_cartao_prepago) View.AddNew();
            parcelaGerada.data_movimento = DateTime.Today;
            parcelaGerada.tipo_movimento = "C";
            parcelaGerada.codi_relacionamento = SelecaoFiltroCartaoPrePago.CodigoRelacionamentoAtual;
            // Focus moves to the date field when it becomes visible, because it may still be
            // hidden at this point.
            this.PrimeiroCampo.IsVisibleChanged += (sender, args) => this.PrimeiroCampo.Focus();
        }


        public bool AntesDeGravar()
        {
            cash_cartao_prepago item = View.CurrentItem as cash_cartao_prepago;

            // A value of 0.00 or -5 is rejected. A null value does not fail this test and is not
            // blocked here.
            if(item.valo_movimento <= 0 && item.valo_movimento != null )
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O valor do lançamento deve ser MAIOR que 0,00. Por favor, corrija." , CorFundo.Laranja);
                valorMovimentoTextBox.Focus();
                return false;
            }

            // A null data_movimento is rejected before Value is read.
            if(item.data_movimento == null)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, informe a data do movimento.", CorFundo.Laranja);
                data_emissaoTextBox.Focus();
                return false;
            }

            // Only the date parts are compared. A movement dated yesterday needs confirmation, and
            // answering No cancels the save and returns focus to the date.
            if(item.data_movimento.Value.Date != DateTime.Today)
            {
                if (MensagemAlerta.Pergunta("ATENÇÃO: A data do movimento é diferente da data atual. Confirma esse lançamento?", CorFundo.Amarelo, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                {
                    data_emissaoTextBox.Focus();
                    return false;
                }
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {

            // Reads the relationship from View.CurrentItem, not from the item parameter. Nothing
            // is reprocessed when it is null or zero.
            var item_limite = (View.CurrentItem as cash_cartao_prepago).codi_relacionamento;
            if(!GerenciadorObjetos.EstaNuloOuZero(item_limite))  new GerenciadorLimiteClientes().ReprocessaLimiteClientes(item_limite.Value, false);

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

        #endregion
        #endregion

        #region Eventos dos botões

        #region Eventos dos botões
        private void estornoLancamentoButtonOnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_cartao_prepago;

            if (itemAtual == null)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, selecione o lançamento que deseja estornar.", CorFundo.Laranja);
                return;
            }

            if (MensagemAlerta.Pergunta("Confirma o estorno do lançamento Selecionado ?", CorFundo.Amarelo, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                return;


            // Fetches the entry again through the context by its key. First throws if no row
            // matches.
            var itemParaEstorno = Contexto.cash_cartao_prepago.Where(p => p.codi_cartao_prepago == itemAtual.codi_cartao_prepago).First();

            cash_cartao_prepago lancamentoEstorno = new cash_cartao_prepago();

            lancamentoEstorno.codi_relacionamento = itemParaEstorno.codi_relacionamento;
            lancamentoEstorno.codi_cartao_prepago_estornado = itemParaEstorno.codi_cartao_prepago;
            lancamentoEstorno.valo_movimento = itemParaEstorno.valo_movimento;
            lancamentoEstorno.data_movimento = DateTime.Now;
            // Any type other than "C" becomes "C", so only a credit turns into a debit. The copy
            // is stamped with DateTime.Now, including the time.
            lancamentoEstorno.tipo_movimento = itemParaEstorno.tipo_movimento == "C" ? "D" : "C";
            lancamentoEstorno.hist_movimento = itemParaEstorno.hist_movimento;
            lancamentoEstorno.nume_documento = itemParaEstorno.nume_documento;

            Contexto.cash_cartao_prepago.AddObject(lancamentoEstorno);
            // This save must come first so that the new entry's codi_cartao_prepago is available
            // for the back-link on the next line.
            Contexto.SaveChanges();

            // With links in both directions, DetalheCartaoPrePago hides the alterar button for
            // both the original and the reversal.
            itemParaEstorno.codi_cartao_prepago_estorno = lancamentoEstorno.codi_cartao_prepago;
            Contexto.SaveChanges();

            // Refreshes the first ListaCartaoPrePago found under the owner window. First throws if
            // there is none.
            TreeHelper.FindChildren<ListaCartaoPrePago>(Window.GetWindow(this).Owner).First().ListaBaseTela.AtualizaLista(false);

            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Lançamento estornado com sucesso.", CorFundo.Verde);

        }

        private void RecibosButtonOnClick(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #endregion
    }
}
