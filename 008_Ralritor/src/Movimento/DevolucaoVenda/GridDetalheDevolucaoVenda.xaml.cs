/*
 * Runs the detail screen for one sale return (devolução) with an optional exchange (troca). The
 * screen binds to the current ralritor_devolucao_venda of a shared collection view. The user can
 * link a finished sale, then add or remove returned and exchange items through modal dialogs. Each
 * item change calls GerenciadorEstoqueProdutos.AtualizaEstoque, with the quantity's sign reversed
 * between inclusion and removal, then asks the parent DetalheBase to save and recomputes totals.
 * Finalizing opens a refund or a receipt dialog depending on the sign of the balance and sets the
 * status letter. Company parameters are read in the constructor into static properties, so every
 * instance sees the values read by the most recent construction.
 */
using MouseKeyboardLibrary;
using Ralritor.Movimento.DevolucaoVenda.Relatorios;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.Venda;
using Ralritor.Movimento.VendaPdv;
using Ralritor.Utilitarios;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Ralritor.Cadastro.Produto;
using Ralritor.Cadastro.PromocaoProduto;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.DevolucaoVenda
{
    /// <summary>
    /// Interação lógica para DevolucaoVenda.xaml
    /// </summary>
    public partial class GridDetalheDevolucaoVenda : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Exposes the private View taken from DetalheDevolucaoVenda.View at construction. Every
        /// handler below reads the record it works on from View.CurrentItem, so moving the view's
        /// current item changes which return they act on.
        /// </summary>
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }
        
        /// <summary>
        /// Per instance, so each grid keeps the view that its own constructor took from
        /// DetalheDevolucaoVenda.
        /// </summary>
        private BindingListCollectionView View;

        
        /// <summary>
        /// Returns the same permission value whatever the state of the record.
        /// </summary>
        public Enum PermissaoTela
        {
             get
             {
                 return Permissoes.Ralritor_Movimento_DevolucaoVendaTL;
             }
        }

        /// <summary>
        /// The entity context passed to the constructor. Every query, delete and SaveChanges in
        /// this class goes through it. The same instance is handed to the sale list, the item
        /// selection windows and the payment and receipt windows opened below.
        /// </summary>
        public RalritorEntidades Contexto;

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        /// <summary>
        /// InicializaNovo hooks IsVisibleChanged on this box to focus it, so a new record starts at
        /// the sale number.
        /// </summary>
        public UIElement PrimeiroCampo
        {
            get { return numeroVendaTextBox; }
        }

        /// <summary>
        /// Set to the current return just before each GravaRegistro call in the item handlers, and
        /// to the saved object in DepoisDeGravar. The `as` cast there gives null when the saved
        /// object is not a ralritor_devolucao_venda.
        /// </summary>
        public ralritor_devolucao_venda ItemAlterado;
        /// <summary>
        /// The sale the return refers to. NumeroVendaTextBox_LostFocus sets it once a typed number
        /// passes validation. incluirItemDevolvidoButton_OnClick reloads it without tracking, or
        /// clears it when the number box is empty. DadosVenda copies fields from it, so it has to
        /// be set before DadosVenda runs.
        /// </summary>
        private ralritor_venda VendaDevolucao;

        /// <summary>
        /// Static, so all grids share it; DepoisDeGravar puts it back to 0 after each save.
        /// </summary>
        public static int CodigoCaixaDiarioControle = 0;
        /// <summary>
        /// True only when the company parameter is exactly "S" and the logged user holds the
        /// price-change permission; recomputed on each construction.
        /// </summary>
        public static bool PermiteAlterarPrecoUnitario { get; set; }
        //PARAMETRIZADOS
        public static bool UtilizaControleDeEstoque { get; set; }
        /// <summary>
        /// Like the flags around it, these are rewritten on every construction from company
        /// parameters. Any value other than exactly "S", including a missing one, yields false.
        /// </summary>
        public static bool UtilizaAvisoEstoqueNaoDisponivelNaVenda { get; set; }
        public static bool UtilizaVendaPorEmbalagem { get; set; }
        public static bool UtilizaBuscaPorReferencia { get; set; }
        public static bool UtilizaEtiquetaBalanca { get; set; }
        public static bool UtilizaGradeDeProdutos { get; set; }

        /// <summary>
        /// DetalheDevolucaoVenda.View must already be set and positioned on the record to show. The
        /// DataContext assignment reads View.CurrentItem before the later null check.
        /// </summary>
        public GridDetalheDevolucaoVenda(RalritorEntidades contexto)
        {
            InitializeComponent();

            ErrosValidacao = new List<string>();

            View = DetalheDevolucaoVenda.View;
            Contexto = contexto;
            // For a new record this is replaced in InicializaNovo, which binds the item returned
            // by AddNew instead.
            DataContext = View.CurrentItem as ralritor_devolucao_venda;
            // The && skips the permission lookup when the parameter is not "S".
            PermiteAlterarPrecoUnitario =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_ALTERAR_PRECO_NA_HORA_DA_TROCA_SN) == "S" &&
                GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_DevolucaoTroca_AlteraPrecoUnitarioSN, TipoPermissao.Permissao,
                null);
            UtilizaControleDeEstoque = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";
            UtilizaAvisoEstoqueNaoDisponivelNaVenda = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_AVISO_ESTOQUE_NAO_DISPONIVEL_NA_VENDA_SN) == "S";
            UtilizaVendaPorEmbalagem = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S";
            // The scale-label flag is on when either of the two scale parameters is "S".
            UtilizaEtiquetaBalanca = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_FILIZOLA_SN) == "S" ||
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_TOLEDO_SN) == "S";
            UtilizaGradeDeProdutos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S";
            UtilizaBuscaPorReferencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S";

            // The button caption follows the status letter. "F" offers to revert the finalization,
            // and every other letter offers to finalize. A "C" record also hides the button in
            // view mode.
            if (View != null && View.CurrentItem != null)
            {
                if ((View.CurrentItem as ralritor_devolucao_venda).situ_devolucao != "F")
                {
                    finalizarButton.Titulo = "Finalizar Devolução/Troca";
                }
                else
                {
                    finalizarButton.Titulo = "Reverter Finalização";
                }

                if ((View.CurrentItem as ralritor_devolucao_venda).situ_devolucao == "C")
                    finalizarButton.VisivelAoVisualizar = false;
                // The same helper call follows every item insert and removal below, so both grids
                // open in the state those handlers leave them in.
                ListaEditavel.BarraRolagemItemFinal(itensDevolucaoVendaDataGrid, 4);
                ListaEditavel.BarraRolagemItemFinal(itensDevolucaoTrocaDataGrid, 4);
            }
        }
        /// <summary>
        /// Runs on load and assumes View.CurrentItem holds a return, because its item collections
        /// are read without a null check. It first refreshes the totals and balance labels. It then
        /// repairs items whose product navigation is null by reactivating a matching
        /// inactive-product record and reloading the product by its code.
        /// </summary>
        private void GridDetalheDevolucaoVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            AtualizaTotais();

            //Reativar produtos inativos ou corrigir campo produto vazio.
            var devolucaoVenda = View.CurrentItem as ralritor_devolucao_venda;
            // ToList snapshots the items that have no product before the loop assigns
            // ralritor_produto, so the filter is not re-evaluated while the loop changes what it
            // tests.
            var itensVendaDevolvidos = devolucaoVenda.ralritor_devolucao_venda_item.Where(p => p.ralritor_produto == null).ToList();
            foreach(var itemAusente in itensVendaDevolvidos)    
            {               
                ralritor_produto_inativo produtoEmAusencia = Contexto.ralritor_produto_inativo.FirstOrDefault(q => q.codi_produto == itemAusente.codi_produto);
                if(produtoEmAusencia != null)
                {
                    // GerenciadorProdutoInativo.ReativarProduto receives the same Contexto, so the
                    // product lookup that follows runs against that context.
                    GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoEmAusencia);
                }
                // This lookup runs even when no inactive record was found. A code that is in
                // neither table leaves the item's product null, because FirstOrDefault returns
                // null.
                itemAusente.ralritor_produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAusente.codi_produto);
            }

            var itensTrocaDevolvidos = devolucaoVenda.ralritor_devolucao_troca_item.Where(p => p.ralritor_produto == null).ToList();
            foreach (var itemAusente in itensTrocaDevolvidos)
            {
                ralritor_produto_inativo produtoEmAusencia = Contexto.ralritor_produto_inativo.FirstOrDefault(q => q.codi_produto == itemAusente.codi_produto);
                if (produtoEmAusencia != null)
                {
                    GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoEmAusencia);
                    // Unlike the returned-item loop, the reload sits inside the if, so an exchange
                    // item with no inactive record keeps its null product.
                    itemAusente.ralritor_produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAusente.codi_produto);
                }
            }
        }

        /// <summary>
        /// AddNew creates the entity and adds it to the view. MoveCurrentTo then makes it the
        /// CurrentItem that every other method reads, so both steps must precede the field defaults
        /// set below.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var devolucaoVenda = (ralritor_devolucao_venda)View.AddNew();
            DataContext = devolucaoVenda;
            View.MoveCurrentTo(devolucaoVenda);

            devolucaoVenda.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            // Client and consumer names default to the nome_razao_social of the relationship whose
            // nume_codigo_reduzido is 1. Such a row has to exist, because the name is read
            // straight from the FirstOrDefault result.
            devolucaoVenda.nome_cliente
            = devolucaoVenda.nome_consumidor
            = Contexto.geral_relacionamento.FirstOrDefault(p => p.nume_codigo_reduzido == 1).nome_razao_social;
            // For the login "TPS" the responsible user stays unset; ticketButton_OnClick applies
            // the same rule to the printing user.
            if(Login.UsuarioRegistrado.logi_usuario!="TPS")
                devolucaoVenda.codi_usuario_responsavel = Login.UsuarioRegistrado.codi_usuario;
            // Converting to a short date string and back drops the time part, relying on the current
            // culture reading its own format back; the time below drops the seconds.
            devolucaoVenda.data_devolucao = DateTime.Parse(DateTime.Now.ToShortDateString());
            // TotalMinutes is floored to whole minutes. For example, 14:35:47.8 is 875.79 minutes,
            // which becomes 875, stored as 14:35:00.
            devolucaoVenda.hora_devolucao = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
            devolucaoVenda.valo_total_devolucao = 0;
            // "N" is the starting status. The caption logic and the include guards treat it like
            // any status other than F, C or L.
            devolucaoVenda.situ_devolucao = "N";

            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Returns false after showing a message in three cases: there is no current return, the
        /// consumer name box is blank or whitespace, or no returned item exists. In the blank-name
        /// case it also focuses that box. Exchange items alone do not satisfy the item check.
        /// </summary>
        public bool AntesDeGravar()
        {
            var devolucao = View.CurrentItem as ralritor_devolucao_venda;
            
            if(devolucao==null) return false;

            if(string.IsNullOrWhiteSpace(nomeConsumidorDevolucaoTextBox.Text))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", VOCÊ deve INFORMAR o NOME da pessoa que está REALIZANDO a DEVOLUÇÂO da VENDA/PRODUTO", CorFundo.Vermelho);
                nomeConsumidorDevolucaoTextBox.Focus();
                return false;
            }

            if(!devolucao.ralritor_devolucao_venda_item.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum ITEM foi INSERIDO para na DEVOLUÇÂO atual.",
                            CorFundo.Vermelho);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only clears the shared counter and records the saved item; it never refuses the save.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            ItemAlterado = item as ralritor_devolucao_venda;
            CodigoCaixaDiarioControle = 0;
            return true;
        }

        /// <summary>
        /// Hides the parent's alter button before anything else, even when the cancel is refused
        /// below. Extra work happens only in edit mode (save button visible) and for a record that
        /// already has a non-zero key.
        /// </summary>
        public bool AoCancelar()
        {
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Collapsed;
            if(TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility == Visibility.Visible)
            {
                var devolucao = View.CurrentItem as ralritor_devolucao_venda;
                if (devolucao != null && devolucao.codi_devolucao_venda != 0)
                {
                    // The nested ifs have no braces: the first else pairs with the question and
                    // the second with the item check. With no returned items, answering Sim
                    // deletes the whole return and saves, and any other answer refuses the cancel
                    // by returning false. With items, SaveChanges writes whatever the context
                    // already holds.
                    if(!devolucao.ralritor_devolucao_venda_item.Any())  
                        if (MensagemAlerta.Pergunta("Nenhum item foi SELECIONADO para DEVOLUÇÂO. \nDeseja CANCELAR esta DEVOLUÇÂO?",
                        CorFundo.Verde, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
                        {
                            Contexto.ralritor_devolucao_venda.DeleteObject(devolucao);
                            Contexto.SaveChanges();
                        }
                        else return false;
                    else
                    {
                        Contexto.SaveChanges();
                    }
                }
            }
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Insert opens the returned-item dialog. Handled stops the key from reaching other
        /// controls. Null sender and args are passed because the click handler reads neither.
        /// </summary>
        private void GridDetalheDevolucaoVenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemDevolvidoButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Recomputes both totals from the item collections and sets the balance to exchange minus
        /// returned. For example, returned 150.00 and exchange 100.00 give a balance of -50.00. The
        /// label then reads "DEVOLVER p/ Cliente" with 50.00, since Math.Abs drops the sign.
        /// </summary>
        private void AtualizaTotais()
        {
            var devolucaoVenda = View.CurrentItem as ralritor_devolucao_venda;

            if (devolucaoVenda != null)
            {
                devolucaoVenda.valo_total_devolucao = 0;
                foreach (var itemDevolvido in devolucaoVenda.ralritor_devolucao_venda_item)
                    devolucaoVenda.valo_total_devolucao += itemDevolvido.valo_total;

                devolucaoVenda.valo_total_troca = 0;
                foreach (var itemTroca in devolucaoVenda.ralritor_devolucao_troca_item)
                    devolucaoVenda.valo_total_troca += itemTroca.valo_total;

                devolucaoVenda.valo_saldo_devolucao_troca = devolucaoVenda.valo_total_troca - devolucaoVenda.valo_total_devolucao;
                // The format keeps at least one integer digit and two decimals and groups
                // thousands per the current culture. For example, 1234.5 shows as 1,234.50 under
                // comma grouping.
                totalDevolucaoLabel.Content = string.Format("{0:###,###,##0.00}", devolucaoVenda.valo_total_devolucao);
                totalTrocaLabel.Content = string.Format("{0:###,###,##0.00}", devolucaoVenda.valo_total_troca);
                saldoDevolucaoLabel.Content = string.Format("{0:###,###,##0.00}", Math.Abs((decimal)devolucaoVenda.valo_saldo_devolucao_troca));
                // Only a "C" status changes this label's colour in this method.
                if (devolucaoVenda.situ_devolucao=="C") situacaoDevolucaoLabel.Foreground = System.Windows.Media.Brushes.Crimson;

                // The sign of the balance picks both the caption and the colours: negative means
                // money goes back to the client, positive means the client pays, and zero shows a
                // neutral caption.
                if(devolucaoVenda.valo_saldo_devolucao_troca<0)
                {
                    tipoSaldoLabel.Content = "DEVOLVER p/ Cliente:";
                    saldoDevolucaoLabel.Foreground = System.Windows.Media.Brushes.Red;
                    saldoDevolucaoLabel.Background = System.Windows.Media.Brushes.GreenYellow;
                    unidMonetSaldo.Foreground = System.Windows.Media.Brushes.Red;
                    unidMonetSaldo.Background = System.Windows.Media.Brushes.GreenYellow;
                }
                else if (devolucaoVenda.valo_saldo_devolucao_troca > 0)
                {
                    tipoSaldoLabel.Content = "RECEBER  do Cliente:";
                    saldoDevolucaoLabel.Foreground = System.Windows.Media.Brushes.Green;
                    saldoDevolucaoLabel.Background = System.Windows.Media.Brushes.Yellow;
                    unidMonetSaldo.Foreground = System.Windows.Media.Brushes.Green;
                    unidMonetSaldo.Background = System.Windows.Media.Brushes.Yellow;
                }
                else
                {
                    tipoSaldoLabel.Content = "SALDO da Devol./Troca";
                    saldoDevolucaoLabel.Foreground = System.Windows.Media.Brushes.Blue;
                    saldoDevolucaoLabel.Background = System.Windows.Media.Brushes.Transparent;
                    unidMonetSaldo.Foreground = System.Windows.Media.Brushes.Blue;
                    unidMonetSaldo.Background = System.Windows.Media.Brushes.Transparent;
                }
            }
        }

        /// <summary>
        /// Opens the returned-item selection after a fixed chain of guards: a current record, a
        /// status other than F, C or L, edit mode, a consumer name, and valid dates. On success the
        /// new item is added, stock is moved, the status becomes "A" and the parent saves.
        /// </summary>
        private void incluirItemDevolvidoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_devolucao_venda;
            if (itemAtual == null) return;


            // An exact membership test over three letters. The other handlers use "FCL".Contains,
            // a substring test that also matches an empty status.
            if (new[] { "F", "C", "L" }.Contains(itemAtual.situ_devolucao))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", a DEVOLUÇÂO Já Foi FINALIZADA,LIQUIDADA ou CANCELADA, não será possível INCLUIR ITENS.",
                                     CorFundo.Azul);
                return;
            }

            // Edit mode is read from the parent DetalheBase: its save button is visible only while
            // editing.
            if (TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility != Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar no modo de Edição/Alteração para INCLUIR ITENS.",
                                     CorFundo.Azul);
                return;
            }

            if (string.IsNullOrWhiteSpace(nomeConsumidorDevolucaoTextBox.Text))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Você deve Informar o Nome da Pessoa que está realizando a Devolução de Venda.",
                    CorFundo.Vermelho);
                nomeConsumidorDevolucaoTextBox.Focus();
                return;
            }

            // The sale date is checked only when a sale is linked. The return date is always
            // checked, and VerificaData refuses it empty because its label starts with "D".
            if (itemAtual.ralritor_venda != null && !VerificaData(dataVendaTextBox, "Venda")) return;
            if (!VerificaData(dataDevolucaoTextBox, "Devolucao")) return;
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();

            if (!string.IsNullOrWhiteSpace(numeroVendaTextBox.Text))
            {
                // Looks up the sale by the record's codi_venda, not by the typed text, and only
                // among sales with status "F". AsNoTracking returns an entity that Contexto does
                // not track.
                VendaDevolucao = Contexto.ralritor_venda.AsNoTracking().FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda && p.situ_venda=="F");
                // A number typed without a matching finished sale stops the inclusion. An empty
                // box instead allows a return with no sale.
                if (VendaDevolucao == null) 
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Venda não LOCALIZADA no SISTEMA.Se DESEJA realizar a DEVOLUÇÂO sem INFORMAR a VENDA,Deixe vazio o campo Nº VENDA.", CorFundo.Azul);
                    numeroVendaTextBox.Focus(); 
                    return; 
                }
            }
            else VendaDevolucao = null;

            // The dialog receives the sale, or null when no number was typed, and its Owner keeps
            // it over this window.
            var selecao = new SelecaoItemDevolucaoVenda(Contexto, VendaDevolucao) { Owner = Window.GetWindow(this) };
            selecao.SelecaoSucesso += (sender2, args2) =>
                                           {
                                               // The selected item joins the return's collection
                                               // before the stock update, so the save and the
                                               // totals below both include it.
                                               itemAtual.ralritor_devolucao_venda_item.Add(selecao.ItemAtual);

                                               var codigoUnidadeMedida = selecao.ItemAtual.codi_unidade_medida;
                                               var produtoUtilizado = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == selecao.ItemAtual.codi_produto);

                                               decimal quantidadeDevolucaoTotal = selecao.ItemAtual.qtde_devolucao_produto;
                                               // When the item's unit is the product's packaging
                                               // unit, the quantity is converted to base units. For
                                               // example, 2 boxes with qtde_unidade_embalagem 12
                                               // give 24. Any other unit passes the quantity
                                               // unchanged.
                                               if (codigoUnidadeMedida == produtoUtilizado.codi_unidade_medida_embalagem)
                                                   quantidadeDevolucaoTotal = selecao.ItemAtual.qtde_devolucao_produto * produtoUtilizado.qtde_unidade_embalagem;

                                               //COnverte a quantidade e também insere o valor de custo utilizado...
                                               GerenciadorEstoqueProdutos.AtualizaEstoque(
                                                           produtoUtilizado, selecao.ItemAtual.codi_combinacao_grade.GetValueOrDefault(), DateTime.Now,
                                                           quantidadeDevolucaoTotal, selecao.ItemAtual.valo_total, "DEVOLUCAO",
                                                           (Login.SeparaEstoquePorEmpresa ?itemAtual.codi_empresa:0).Value);

                                               // Any inclusion puts the return in "A", including
                                               // one still at "N", which finalizarButton_OnClick
                                               // relies on for its zero-balance toggle.
                                               itemAtual.situ_devolucao = "A"; //Em Aberto

                                               ItemAlterado = View.CurrentItem as ralritor_devolucao_venda;
                                               TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                                               AtualizaTotais();

                                               ListaEditavel.BarraRolagemItemFinal(itensDevolucaoVendaDataGrid, 4); 
                                           };
            // Closed fires after success and after cancel alike. It disables the sale number and
            // its search button, so the linked sale cannot change once item selection has been
            // opened. This also stops NumeroVendaTextBox_TextChanged from clearing sale data.
            selecao.Closed += (sender3, args3) =>
                                         {
                                             numeroVendaTextBox.IsEnabled =
                                             VendaPesquisaButton.IsEnabled = false;
                                             TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();
                                         };
            // ShowDialog blocks until the window closes, so both handlers above have run by the
            // time it returns.
            selecao.ShowDialog();

        }

        /// <summary>
        /// Removes the selected returned item and takes back exactly the stock its inclusion added:
        /// the same base-unit conversion with the opposite sign.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
           var itemAtual = View.CurrentItem as ralritor_devolucao_venda;
           // Substring test against "FCL": any one of F, C or L matches, and so does an empty
           // status.
           if ("FCL".Contains(itemAtual.situ_devolucao))
           {
               MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", a DEVOLUÇÂO Já Foi FINALIZADA,LIQUIDADA ou CANCELADA, não será possível EXCLUIR ITENS.",
                                    CorFundo.Azul);
               return;
           }

            if (TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility != Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar no modo de Edição/Alteração para EXCLUIR ITENS.",
                                     CorFundo.Azul);
                return;
            }

            // With no selected cell, FirstOrDefault yields a default DataGridCellInfo whose Item
            // is null, so the cast gives null and the message path runs.
            var itemDevolucaoAtual = itensDevolucaoVendaDataGrid.SelectedCells.FirstOrDefault().Item as ralritor_devolucao_venda_item;
            if (itemDevolucaoAtual == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione um ITEM da lista para EXCLUIR",
                                     CorFundo.Azul);
                return;
            }
            // Only the Nao answer cancels; the prompt shows the product's barcode and name.
            if (MensagemAlerta.Pergunta("DESEJA EXCLUIR o PRODUTO " + itemDevolucaoAtual.ralritor_produto.codi_barras + "-" + itemDevolucaoAtual.ralritor_produto.nome_produto + " da Devolução ?",
                                        CorFundo.Verde, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                return;


            try
            {
                var codigoUnidadeMedida = itemDevolucaoAtual.codi_unidade_medida;
                decimal quantidadeDevolucaoTotal = itemDevolucaoAtual.qtde_devolucao_produto;
                // The packaging check is guarded against a missing product, so an item without one
                // keeps its raw quantity.
                if (itemDevolucaoAtual.ralritor_produto != null && (codigoUnidadeMedida == itemDevolucaoAtual.ralritor_produto.codi_unidade_medida_embalagem))
                    quantidadeDevolucaoTotal = itemDevolucaoAtual.qtde_devolucao_produto * itemDevolucaoAtual.ralritor_produto.qtde_unidade_embalagem;

                //Diminui do estok o produto que está sendo afetado...
                GerenciadorEstoqueProdutos.AtualizaEstoque(
                            itemDevolucaoAtual.ralritor_produto, itemDevolucaoAtual.codi_combinacao_grade.GetValueOrDefault(), itemDevolucaoAtual.ralritor_devolucao_venda.data_devolucao.Value,
                            -quantidadeDevolucaoTotal, itemDevolucaoAtual.valo_total, "DEVOLUCAO",
                            (Login.SeparaEstoquePorEmpresa ? itemDevolucaoAtual.ralritor_devolucao_venda.codi_empresa : 0).Value);

                // The item is marked for deletion before the totals are recomputed and the parent
                // saves with GravaRegistro.
                Contexto.ralritor_devolucao_venda_item.DeleteObject(itemDevolucaoAtual);
                AtualizaTotais();

                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                ListaEditavel.BarraRolagemItemFinal(itensDevolucaoVendaDataGrid, 4);

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", EXCLUSÂO efetuada com Sucesso.",
                                 CorFundo.Verde);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:"+ex.Message);
            }
            // The simulated Tab runs after both success and an error caught above, but not after
            // the early returns.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Lets the user pick a sale from ListaVendas shown as a popup. A throwaway combo box
        /// carries the choice back: its SelectedValue is the sale key read through chaveInteira.
        /// </summary>
        private void VendaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var cmbPesquisa = new Titanium.Controles.ComboBox { SelectedValuePath = "chaveInteira", DisplayMemberPath = "texto" };
            var listaVendas = new ListaVendas(Contexto) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = cmbPesquisa, TipoComboBoxItem = typeof(VendaItem) } };

            var popup = new Titanium.Controles.Popup(listaVendas, Window.GetWindow(this));
            popup.ShowDialog();
            // Closing the popup without a choice leaves the number box untouched.
            if (cmbPesquisa.SelectedItem == null) return;

            var codigoVenda = (int)cmbPesquisa.SelectedValue;
            var venda = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == codigoVenda);
            if (venda != null)
                numeroVendaTextBox.Text = venda.nume_venda_empresa.ToString();
            nomeConsumidorDevolucaoTextBox.Focus();
        }

        /// <summary>
        /// Handled is set before the check, so Delete is consumed even while a cell is being
        /// edited, and in that case nothing is deleted.
        /// </summary>
        private void ItensDevolucaoVendaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (itensDevolucaoVendaDataGrid.CelulaSelecionada != null && !itensDevolucaoVendaDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Validates a typed sale number and copies the sale's data into the return. A fresh lookup
        /// runs when there is no cached sale, when the number or company differs from the cached
        /// one, or when the client name is empty. Otherwise the cached sale is reused.
        /// </summary>
        private void NumeroVendaTextBox_LostFocus(object sender, RoutedEventArgs e) //Vai buscar o cliente da venda.
        {
            if (string.IsNullOrEmpty(numeroVendaTextBox.Text)) return;

            var itemAtivo = View.CurrentItem as ralritor_devolucao_venda;
            if (itemAtivo == null) return;

            int numeroVendaDigitado = 0;
            // Text that is not an integer leaves the number at 0, and a 0 skips every lookup
            // below.
            int.TryParse(numeroVendaTextBox.Text, out numeroVendaDigitado);

            if (VendaDevolucao == null || VendaDevolucao.nume_venda_empresa != numeroVendaDigitado || VendaDevolucao.codi_empresa != Login.EmpresaRegistrada.codi_empresa || string.IsNullOrEmpty(nomeClienteTextBox.Text))
            {
                if (numeroVendaDigitado != 0)
                {
                    // The search is scoped to the logged company, so the same number in another
                    // company is not found.
                    var venda = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.nume_venda_empresa == numeroVendaDigitado);
                    if (venda == null)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", VENDA NÂO LOCALIZADA no sistema.",
                                                       CorFundo.Azul);
                        numeroVendaTextBox.Text = "";
                        // Focus is queued through the Dispatcher because this code runs inside a
                        // LostFocus handler. The queued call runs after the focus change in
                        // progress has finished.
                        Dispatcher.BeginInvoke(new Action(() => numeroVendaTextBox.Focus()));
                    }
                    else if (venda.situ_venda == "C")
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a VENDA SELECIONADA já foi CANCELADA.",
                                           CorFundo.Azul);
                        numeroVendaTextBox.Text = "";
                        Dispatcher.BeginInvoke(new Action(() => numeroVendaTextBox.Focus()));
                    }
                    else if (venda.situ_venda != "F")
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", apenas VENDAS com status de FINALIZADA,podem ser DEVOLVIDAS.",
                                         CorFundo.Azul);
                        numeroVendaTextBox.Text = "";
                        Dispatcher.BeginInvoke(new Action(() => numeroVendaTextBox.Focus()));
                    }
                    else if (!venda.ralritor_venda_item.Any())
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a VENDA selecionada não POSSUI ITENS.",
                                         CorFundo.Azul);
                        numeroVendaTextBox.Text = "";
                        Dispatcher.BeginInvoke(new Action(() => numeroVendaTextBox.Focus()));
                    }                   
                    else //Efetua verificações para evitar que um produto possua desconto DEVOLVIDO colocando no negativo o total da venda.
                    {
                        bool produtoDefinitivo = false;

                        var listaItensVenda = venda.ralritor_venda_item.ToList();
                        // This selection object is never shown. It only supplies
                        // TotalDisponivelDevolver with the context and the sale.
                        var selecao = new SelecaoItemDevolucaoVenda { Contexto = this.Contexto, Venda = venda };
                        // A header discount with no per-item discounts is spread over the items in
                        // proportion to their totals. For example, bruto 100.00 and desconto 10.00
                        // with items of 60.00 and 40.00 give 6.00 and 4.00.
                        bool houveRateio = venda.valo_desconto != 0 && venda.ralritor_venda_item.Sum(p => p.valo_desconto) == 0;

                        decimal descontoApurado = 0;
                        int contador = 1;
                        foreach (var itemVendido in listaItensVenda)
                        {
                            decimal precoRateado = 0, proporcao = 0, descontoCalculado = 0, quantidadeCalculada = 0;
                            if (houveRateio)//Aqui calcula o desconto individualmente para todos os itens
                            {
                                proporcao = (decimal)(venda.valo_desconto / venda.valo_bruto); //regra de 3...
                                descontoCalculado = proporcao * (decimal)itemVendido.valo_total;
                                precoRateado = Math.Round(descontoCalculado, 2);
                                // The last item takes the remainder so the shares add up to the
                                // header discount exactly. For example, 10.00 over three items of
                                // 10.00 each gives 3.33, 3.33 and then 10.00 - 6.66 = 3.34.
                                if (contador == venda.ralritor_venda_item.Count && descontoApurado != (decimal)venda.valo_desconto)
                                    precoRateado = (decimal)venda.valo_desconto - descontoApurado;
                                descontoApurado += precoRateado;
                            }
                            ++contador;

                            //Efetua o calculo do preço líquido para cada item calculado anteriormente
                            decimal valorLiquido = (decimal)itemVendido.valo_total - precoRateado;
                            // A zero quantity is replaced by 1 on the sale item entity loaded
                            // through Contexto, which avoids dividing by zero below.
                            if (itemVendido.qtde_produto==0)
                                itemVendido.qtde_produto =1;
                            // The net value per unit is rounded to three decimals; for example,
                            // 54.00 over 4 units gives 13.500. It is passed as the third argument
                            // of TotalDisponivelDevolver.
                            quantidadeCalculada = Math.Round(valorLiquido / (decimal)itemVendido.qtde_produto, 3);

                            // The loop stops at the first item with a positive result, so later
                            // items are not checked once one qualifies.
                            if (selecao.TotalDisponivelDevolver(itemVendido.codi_produto, itemVendido.codi_combinacao_grade, quantidadeCalculada) > 0)
                            {
                                produtoDefinitivo = true;
                                break;
                            }
                        }

                        if (!produtoDefinitivo)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Todos os ITENS da VENDA informada já foram DEVOLVIDOS.",
                                             CorFundo.Vermelho);
                            numeroVendaTextBox.Text = "";
                            Dispatcher.BeginInvoke(new Action(() => numeroVendaTextBox.Focus()));
                        }
                        else
                        {
                            // On acceptance the sale is cached and the consumer fields are filled.
                            // Unlike the cached path below, ralritor_venda is not assigned here;
                            // DadosVenda sets codi_venda instead.
                            VendaDevolucao = venda;
                            nomeConsumidorDevolucaoTextBox.Text = VendaDevolucao.nome_consumidor;
                            cpfCnpjConsumidorDevolucaoTextBox.Text = VendaDevolucao.nume_cpf_cnpj;
                            DadosVenda();
                        }
                    }
                }
            }
            else
            {
                itemAtivo.ralritor_venda = VendaDevolucao;
                DadosVenda();
            }
        }

        /// <summary>
        /// Copies the linked sale's key, client, consumer, document and date into the current
        /// return and disables the four fields it filled. It reads VendaDevolucao and the current
        /// item without null checks.
        /// </summary>
        private void DadosVenda()
        {
            var itemAtual = View.CurrentItem as ralritor_devolucao_venda;
            nomeClienteTextBox.IsEnabled =
            dataVendaTextBox.IsEnabled = 
            nomeConsumidorTextBox.IsEnabled = 
            cpfCnpjConsumidorTextBox.IsEnabled =
            false;

            itemAtual.codi_venda = VendaDevolucao.codi_venda;
            // The null-conditional leaves the client name null when the sale has no relationship
            // loaded.
            itemAtual.nome_cliente = VendaDevolucao.geral_relacionamento?.nome_razao_social;
            itemAtual.nome_consumidor = VendaDevolucao.nome_consumidor;
            // The sale's own CPF/CNPJ wins. Otherwise, when codi_relacionamento_cliente is below
            // 4, the relationship's CNPJ is used, falling back to its CPF. In any other case the
            // field keeps its previous value.
            if (!string.IsNullOrEmpty(VendaDevolucao.nume_cpf_cnpj))
                itemAtual.nume_cpf_cnpj_consumidor = VendaDevolucao.nume_cpf_cnpj;
            else if (VendaDevolucao.codi_relacionamento_cliente < 4)
                itemAtual.nume_cpf_cnpj_consumidor = VendaDevolucao.geral_relacionamento.nume_cnpj ?? VendaDevolucao.geral_relacionamento.nume_cpf;
            itemAtual.data_venda = VendaDevolucao.data_venda;
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Clearing the sale number unlinks the sale and re-enables the fields DadosVenda disabled.
        /// This only happens while the search button is still enabled, which is before any item
        /// dialog has been opened.
        /// </summary>
        private void NumeroVendaTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The null check matters because TextChanged can fire while InitializeComponent is
            // still building the controls.
            if (VendaPesquisaButton != null && VendaPesquisaButton.IsEnabled)
                if (string.IsNullOrEmpty(numeroVendaTextBox.Text))
                {
                    var itemAtual = View.CurrentItem as ralritor_devolucao_venda;
                    if (itemAtual == null) return;

                    itemAtual.codi_venda = null;
                    itemAtual.nome_cliente = null;
                    itemAtual.data_venda = null;

                    itemAtual.nome_consumidor = null;
                    itemAtual.nume_cpf_cnpj_consumidor = null;

                    nomeClienteTextBox.IsEnabled =
                    dataVendaTextBox.IsEnabled =
                    nomeConsumidorTextBox.IsEnabled =
                    cpfCnpjConsumidorTextBox.IsEnabled =
                    true;
                }
        }

        /// <summary>
        /// Setting Handled cancels the focus move, so the CPF/CNPJ box cannot be entered while the
        /// consumer name is empty.
        /// </summary>
        private void CpfCnpjConsumidorDevolucaoTextBox_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            e.Handled =
            string.IsNullOrEmpty(nomeConsumidorDevolucaoTextBox.Text);
        }

        /// <summary>
        /// The sender must be a TextBoxMascarada, since it is cast and used directly. Returns false
        /// after a message when the date is empty but required, badly formatted, or later than
        /// today. The last two cases also clear the box.
        /// </summary>
        private bool VerificaData(object sender, string vendaDevolucao)
        // Verifica a data de qualquer venda, seja de um produto ou serviço
        {
            var textbox = sender as TextBoxMascarada;
            // Only the whole empty mask is removed, so an untouched box becomes "". A partly
            // filled box keeps its underscores and then fails the format check.
            var v_texto = textbox.Text.Replace("__/__/____", "");

            DateTime dataAtual = DateTime.Now.Date;
            // Only a label starting with "D" makes the date mandatory, so an empty sale date
            // passes.
            if (vendaDevolucao.StartsWith("D") && v_texto == "")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Você deve INSERIR a DATA de DEVOLUÇÂO.", CorFundo.Vermelho);
                textbox.Focus();
                return false;
            }
            else if (v_texto != "" && !GridDetalhePromocaoProduto.ValidaDataHora(v_texto, "dd/MM/yyyy"))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data " + vendaDevolucao +
                    " está INVÁLIDA: \nVocê deve INSERIR uma DATA no FORMATO CORRETO(Dia/Mes/Ano)",
                                     CorFundo.Azul);
                textbox.Clear();
                textbox.Focus();
                return false;
            }
            else if (v_texto != "" && DateTime.Parse(v_texto) > dataAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a DATA  " + vendaDevolucao + " deve ser MENOR ou IGUAL a DATA ATUAL",
                                        CorFundo.Azul);
                textbox.Clear();
                textbox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prints the return voucher. Liquidated ("L") and canceled ("C") returns are refused. The
        /// printing user is set before printing, and the record is saved through the parent
        /// afterwards.
        /// </summary>
        private void ticketButton_OnClick(object sender, RoutedEventArgs e)
        {
            var devolucaoVenda = View.CurrentItem as ralritor_devolucao_venda;
            if (devolucaoVenda == null) return;

            if (devolucaoVenda.situ_devolucao == "L")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não será possível GERAR o VALE-DEVOLUÇÂO, pois a mesma já foi LIQUIDADA.",
                            CorFundo.Azul);
                return;
            }
            if (devolucaoVenda.situ_devolucao == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não será possível GERAR o VALE-DEVOLUÇÂO, pois a mesma já foi CANCELADA.",
                            CorFundo.Azul);

                return;
            }

            // The loading image is hidden again after the try/catch, so it also clears after an
            // error. The early returns above never show it.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {
                //Atualiza a Devolução com o Usuário Responsável pela impressão
                short? ultimoUsuario = devolucaoVenda.codi_usuario_impressao;
                short? codigoUsuario = null;
                if (Login.UsuarioRegistrado.logi_usuario != "TPS")
                    codigoUsuario = Login.UsuarioRegistrado.codi_usuario;
                devolucaoVenda.codi_usuario_impressao = codigoUsuario;

                // A missing layout on the access point becomes 0, which selects the report path.
                // Any value other than 0 or 1 skips both branches but still saves with the new
                // printing user.
                short codigoLayoutTicket = Login.PontoDeAcesso.layo_ticket.GetValueOrDefault();

                if (codigoLayoutTicket == 0)
                {
                    var devolucaoVendaRelatorio = new RelatorioBase("Controle de Devolução", "", new EspelhoDevolucaoVenda())
                    {FonteDeDadosLocal = true};

                    List<DevolucaoVendaRelatorio> listaDevolucaoVendaRelatorio = new List<DevolucaoVendaRelatorio>();
                    var registroDevolucaoVendaRelatorio = new DevolucaoVendaRelatorio(devolucaoVenda);

                    listaDevolucaoVendaRelatorio.Add(registroDevolucaoVendaRelatorio);

                    // The report's first table gets a one-element list with the return header, and
                    // its second table gets that same header's items.
                    devolucaoVendaRelatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(listaDevolucaoVendaRelatorio);

                    devolucaoVendaRelatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(listaDevolucaoVendaRelatorio[0].DevolucaoVendaItems);

                    var relatorio = new Report(devolucaoVendaRelatorio, true);
                }
                if (codigoLayoutTicket == 1)
                {
                    // If the ticket printer does not complete, the earlier printing user is put
                    // back, so the save that follows leaves that column unchanged.
                    bool completouImpressao = new GeradorCupomDevolucao(devolucaoVenda).ImprimeTicket(1);
                    if (!completouImpressao)
                        devolucaoVenda.codi_usuario_impressao = ultimoUsuario;
                }

                //Grava o que foi emitido para atualizar a coluna de usuario_impressao.
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            }
            catch(Exception ex)
            {
                // Any exception in printing or saving is reduced to a fixed message; the exception
                // text is not shown.
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ocorreu um erro ao tentar emitir o COMPROVANTE de DEVOLUÇÂO.Acione o Suporte Técnico CaltaZo (00)0000-0000.", CorFundo.Azul);
            }

            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the last-printing-user panel once its bound label receives non-empty content.
        /// Nothing here collapses it again.
        /// </summary>
        private void FrameworkElement_OnTargetUpdated(object sender, DataTransferEventArgs e)
        {
            var label = sender as Label;
            if (label != null && label.Content != null && !string.IsNullOrEmpty(label.Content.ToString()))
                ultimoUsuarioImpressaoStackPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// As in the returned-item grid, Handled is set before the editing check, so Delete is
        /// swallowed inside an editing cell.
        /// </summary>
        private void itensDevolucaoTrocaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (itensDevolucaoTrocaDataGrid.CelulaSelecionada != null && !itensDevolucaoTrocaDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemTrocaButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Opens the exchange-item selection. It uses the same status and edit-mode guards as the
        /// returned-item inclusion, and also requires at least one returned item. Each exchange
        /// item leaves stock, and promotions are recomputed only when the dialog actually added
        /// something.
        /// </summary>
        private void incluirItemTrocaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_devolucao_venda;
            if (itemAtual == null) return;


            if ("FCL".Contains(itemAtual.situ_devolucao))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", a DEVOLUÇÂO Já Foi FINALIZADA,LIQUIDADA ou CANCELADA, não será possível INCLUIR ITENS.",
                                     CorFundo.Azul);
                return;
            }

            if (TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility != Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar no modo de Edição/Alteração para INCLUIR ITENS.",
                                     CorFundo.Azul);
                return;
            }

            //Verifica se há itens Devolvidos, pois somente sobre a Devolução é que se pode trocar...
            if (!itemAtual.ralritor_devolucao_venda_item.Any())
            {
                MensagemAlerta.Exibe("Opa! É necessário lançar ao menos 1 item DEVOLVIDO antes de lançar os itens levados em Troca.",
                                     CorFundo.Azul);
                return;
            }

            // The count taken before the dialog is compared after ShowDialog returns to tell
            // whether any item was added.
            var quantidadeTrocasPreAdicao = itemAtual.ralritor_devolucao_troca_item.Count;

            //focus no SAVE após incluir or cancelar o item...
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();            

            var selecao = new SelecaoDevolucaoTrocaItem(1, itemAtual, Contexto) { Owner = Window.GetWindow(this) };
            selecao.SelecaoSucesso += (sender2, args2) =>
                                          {
                                              itemAtual.ralritor_devolucao_troca_item.Add(selecao.ItemAtual);

                                              var codigoUnidadeMedida = selecao.ItemAtual.codi_unidade_medida;
                                              var produtoUtilizado = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == selecao.ItemAtual.codi_produto);

                                              decimal quantidadeTrocaTotal = selecao.ItemAtual.qtde_trocada_produto;
                                              // Same packaging conversion as for returned items.
                                              // For example, 3 packs of 6 give 18 base units.
                                              if (codigoUnidadeMedida == produtoUtilizado.codi_unidade_medida_embalagem)
                                                  quantidadeTrocaTotal = selecao.ItemAtual.qtde_trocada_produto * produtoUtilizado.qtde_unidade_embalagem;

                                              //COnverte a quantidade e também insere o valor de custo utilizado...
                                              GerenciadorEstoqueProdutos.AtualizaEstoque(
                                                          produtoUtilizado, selecao.ItemAtual.codi_combinacao_grade.GetValueOrDefault(),
                                                          (DateTime)itemAtual.data_devolucao,
                                                          -quantidadeTrocaTotal, selecao.ItemAtual.valo_total, "SAIDATROCA",
                                                          (Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value);

                                              ItemAlterado = View.CurrentItem as ralritor_devolucao_venda;
                                              TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                                              ListaEditavel.BarraRolagemItemFinal(itensDevolucaoTrocaDataGrid, 4);

                                              AtualizaTotais();

                                          };
            // Closed refreshes the totals again even when nothing was chosen, then locks the sale
            // number and search button just as the returned-item dialog does.
            selecao.Closed += (sender3, args3) =>
                                          {
                                              AtualizaTotais();

                                              numeroVendaTextBox.IsEnabled =
                                              VendaPesquisaButton.IsEnabled = false;
                                              TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus(); //Depois retorna para o save button Focusable
                                          };
            selecao.ShowDialog();

            if(quantidadeTrocasPreAdicao != itemAtual.ralritor_devolucao_troca_item.Count)
                CalculaPromocaoProduto();//Se teve inserção de item, calcula para produtos que tenham promoção por quantidade acima do inicial e dá um desconto...
        }

        /// <summary>
        /// Products are taken from the returned items grouped by product code. The lines repriced
        /// are the exchange items with the same code, so an exchange product that is not among the
        /// returned items is left untouched. Matching exchange lines are reset to regular price
        /// before any "A" promotion discount is applied, so running this again does not stack
        /// discounts.
        /// </summary>
        private void CalculaPromocaoProduto()
        {
            var itemAtivo = View.CurrentItem as ralritor_devolucao_venda;
            if (itemAtivo == null) return;

            var infoDataHoraAtual = DateTime.Now;
            var itensPromocaoCalcular = new List<ItemPromocaoProduto>();
            foreach (var agrupamentoProdutos in itemAtivo.ralritor_devolucao_venda_item.GroupBy(p => p.codi_produto))
            {
                var novoItem = new ItemPromocaoProduto { codigoProduto = agrupamentoProdutos.Key.GetValueOrDefault() };
                // A promotion counts when the current time lies between its start and end, both
                // inclusive; only the first matching association is used.
                var promocaoAtual = Contexto.ralritor_promocao_produto_associacao.FirstOrDefault(p => p.codi_produto == novoItem.codigoProduto && p.ralritor_promocao_produto.data_hora_inicio <= infoDataHoraAtual && p.ralritor_promocao_produto.data_hora_final >= infoDataHoraAtual);
                if (promocaoAtual != null)
                {
                    novoItem.codigoPromocaoVigente = (short)promocaoAtual.codi_promocao;
                    novoItem.tipoPromocao = promocaoAtual.ralritor_promocao_produto.tipo_promocao;
                    novoItem.qtdeInicial = (short)promocaoAtual.ralritor_promocao_produto.qtde_inicial;
                    novoItem.qtdeFinal = (short)promocaoAtual.ralritor_promocao_produto.qtde_final;
                    novoItem.precoUnitarioPromocao = (decimal)promocaoAtual.ralritor_promocao_produto.prec_unitario_promocao;
                    itensPromocaoCalcular.Add(novoItem);

                    foreach (var itemPromocionavel in itemAtivo.ralritor_devolucao_troca_item.Where(p => p.codi_produto == novoItem.codigoProduto))
                    {
                        // The reset uses prec_unitario1, so any manually changed unit price on
                        // these exchange lines is overwritten.
                        itemPromocionavel.valo_unitario = itemPromocionavel.ralritor_produto.prec_unitario1; //Volta ao valor padrao.
                        itemPromocionavel.perc_desconto = 0; //Zera o desconto
                        itemPromocionavel.valo_desconto = 0; //Zera o desconto
                        itemPromocionavel.valo_total = itemPromocionavel.qtde_trocada_produto * itemPromocionavel.valo_unitario;
                    }    
                }
            }

            bool isUpdated = false;
            if (itensPromocaoCalcular.Any())
            {
                // Sorting by promotion code makes products sharing a promotion adjacent. The inner
                // while advances i together with k, so each group is consumed once and the for
                // header needs no increment.
                var itensPromocaoCalcularOrdenados = itensPromocaoCalcular.OrderBy(p => p.codigoPromocaoVigente).ToList();
                for (int i = 0; i <= itensPromocaoCalcularOrdenados.Count - 1;)
                {
                    var promocaoAtual = itensPromocaoCalcularOrdenados[i];
                    int k = i;
                    int quantidadeAgrupadaPromocao = 0;
                    while (k <= itensPromocaoCalcularOrdenados.Count - 1 && promocaoAtual.codigoPromocaoVigente == itensPromocaoCalcularOrdenados[k].codigoPromocaoVigente)
                    {
                        var codigoProdutoPromocao = itensPromocaoCalcularOrdenados[k].codigoProduto;
                        // Exchange quantities of every product in the group are summed, and the
                        // cast to int truncates any fractional part.
                        quantidadeAgrupadaPromocao += (int)itemAtivo.ralritor_devolucao_troca_item.Where(p => p.codi_produto == codigoProdutoPromocao).Sum(p => p.qtde_trocada_produto);
                        ++k;
                        ++i;
                    }
                    if (promocaoAtual.tipoPromocao == "A")
                    {
                        #region Promoção Ativa

                        // Only whole multiples of qtdeFinal get the promotional price. For
                        // example, 7 units with qtdeFinal 3 give DivRem 2 remainder 1, so 6 units
                        // are promoted.
                        if (quantidadeAgrupadaPromocao >= promocaoAtual.qtdeFinal)
                        {
                            int modulo;
                            int divisao = Math.DivRem(quantidadeAgrupadaPromocao, promocaoAtual.qtdeFinal, out modulo);
                            int totalEncontradoComDesconto = quantidadeAgrupadaPromocao - modulo;
                            int quantidadeParaPromover = totalEncontradoComDesconto;
                            decimal preco = promocaoAtual.precoUnitarioPromocao;
                            foreach (var itemPromocional in itensPromocaoCalcular.Where(p => p.codigoPromocaoVigente == promocaoAtual.codigoPromocaoVigente))
                            {
                                foreach (var linhaItemVenda in itemAtivo.ralritor_devolucao_troca_item.Where(p => p.codi_produto == itemPromocional.codigoProduto))
                                {
                                    var totalUnitarioOriginal = linhaItemVenda.ralritor_produto.prec_unitario1 * linhaItemVenda.qtde_trocada_produto;
                                    //Por que o novo preco unitario neste caso é aplicado subtraindo entre o valor original e o valor unitario com promocao

                                    if (linhaItemVenda.qtde_trocada_produto <= quantidadeParaPromover)
                                    {
                                        linhaItemVenda.valo_desconto = totalUnitarioOriginal - (linhaItemVenda.qtde_trocada_produto * preco);
                                        // A promotional price above the regular one would give a
                                        // negative discount, so it is clamped to zero.
                                        if (linhaItemVenda.valo_desconto < 0)
                                            linhaItemVenda.valo_desconto = 0;
                                        quantidadeParaPromover -= (int)linhaItemVenda.qtde_trocada_produto;
                                    }
                                    else if (linhaItemVenda.qtde_trocada_produto > quantidadeParaPromover)
                                    {
                                        totalUnitarioOriginal = linhaItemVenda.ralritor_produto.prec_unitario1 * quantidadeParaPromover;
                                        linhaItemVenda.valo_desconto = totalUnitarioOriginal - (quantidadeParaPromover * preco);
                                        if (linhaItemVenda.valo_desconto < 0)
                                            linhaItemVenda.valo_desconto = 0;
                                        quantidadeParaPromover = 0;
                                    }
                                    // The percentage relates the discount to quantity times unit
                                    // price. In the example above, 8 * 100 / (10 * 4) gives 20,
                                    // and the total becomes 40 - 8 = 32.
                                    linhaItemVenda.perc_desconto = linhaItemVenda.valo_desconto == 0 ? 0 : (linhaItemVenda.valo_desconto * 100) / (linhaItemVenda.valo_unitario * linhaItemVenda.qtde_trocada_produto);
                                    linhaItemVenda.valo_total = (linhaItemVenda.qtde_trocada_produto * linhaItemVenda.valo_unitario) - linhaItemVenda.valo_desconto;
                                }
                            }
                            isUpdated = true;
                        }
                        #endregion
                    }
                    else if (promocaoAtual.tipoPromocao == "Q")
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", ATENÇÃO ! Promoção por Quantidade foi desativada. Avise a Gerência URGENTE",
                                            CorFundo.Vermelho);
                    }
                }
            }

            // The context is saved only when an "A" promotion was applied. A price reset alone
            // stays pending in Contexto, while the totals are refreshed either way.
            if(isUpdated)
                Contexto.SaveChanges();

            AtualizaTotais();
        }

        /// <summary>
        /// Removes the selected exchange item and puts its base-unit quantity back into stock with
        /// a positive sign, offsetting the negative quantity from inclusion. Promotions are not
        /// recalculated here, so the remaining exchange lines keep the discounts from the last
        /// inclusion.
        /// </summary>
        private void excluirItemTrocaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_devolucao_venda;
            if ("FCL".Contains(itemAtual.situ_devolucao))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", a DEVOLUÇÂO Já Foi FINALIZADA,LIQUIDADA ou CANCELADA, não será possível EXCLUIR ITENS.",
                                     CorFundo.Azul);
                return;
            }

            if (TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility != Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar no modo de Edição/Alteração para EXCLUIR ITENS.",
                                     CorFundo.Azul);
                return;
            }

            var itemTrocaAtual = itensDevolucaoTrocaDataGrid.SelectedCells.FirstOrDefault().Item as ralritor_devolucao_troca_item;
            if (itemTrocaAtual == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione um ITEM da lista para EXCLUIR",
                                     CorFundo.Azul);
                return;
            }
            // Only the Nao answer cancels; the prompt reads the product's barcode and name.
            if (MensagemAlerta.Pergunta("DESEJA EXCLUIR o PRODUTO " + itemTrocaAtual.ralritor_produto.codi_barras + "-" + itemTrocaAtual.ralritor_produto.nome_produto + " da Troca ?",
                                        CorFundo.Verde, BotoesVisiveis.SimNao) == BotaoSelecao.Nao)
                return;


            try
            {
                var codigoUnidadeMedida = itemTrocaAtual.codi_unidade_medida;
                decimal quantidadeDevolucaoTotal = itemTrocaAtual.qtde_trocada_produto;
                if (itemTrocaAtual.ralritor_produto != null && (codigoUnidadeMedida == itemTrocaAtual.ralritor_produto.codi_unidade_medida_embalagem))
                    quantidadeDevolucaoTotal = itemTrocaAtual.qtde_trocada_produto * itemTrocaAtual.ralritor_produto.qtde_unidade_embalagem;

                //Devolve ao estoque o produto que está sendo afetado...
                GerenciadorEstoqueProdutos.AtualizaEstoque(
                            itemTrocaAtual.ralritor_produto, itemTrocaAtual.codi_combinacao_grade.GetValueOrDefault(), (DateTime)itemTrocaAtual.ralritor_devolucao_venda.data_devolucao,
                            quantidadeDevolucaoTotal, itemTrocaAtual.valo_total, "SAIDATROCA",
                            (Login.SeparaEstoquePorEmpresa ? itemTrocaAtual.ralritor_devolucao_venda.codi_empresa : 0).Value);

                Contexto.ralritor_devolucao_troca_item.DeleteObject(itemTrocaAtual);
                AtualizaTotais();

                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                ListaEditavel.BarraRolagemItemFinal(itensDevolucaoTrocaDataGrid, 4);

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", EXCLUSÂO efetuada com Sucesso.",
                                 CorFundo.Verde);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
            }

            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Settles the balance and sets the status letter. A negative balance opens the refund
        /// dialog and a positive one the receipt dialog, and each dialog's Closed handler decides
        /// between "F" and "A". Because ShowDialog blocks, those handlers have run, and have
        /// possibly cleared finalizacaoOk, before the code after them reads the status and the
        /// flag.
        /// </summary>
        private void finalizarButton_OnClick(object sender, RoutedEventArgs e)
        {
            bool finalizacaoOk = true;

            var itemAtual = View.CurrentItem as ralritor_devolucao_venda;
            if (itemAtual.valo_saldo_devolucao_troca < 0) //Há valor a devolver ao cliente (saldo negativo)
            {
                var selecaoPagamento = new SelecaoPagamentoSaldoDevolucao(Contexto, itemAtual);
                selecaoPagamento.Closed += (sender1, args1) =>
                {
                    this.AtualizaTotais();
                    // Refund parcels are compared with the absolute balance recomputed just above.
                    // The status becomes "F" only on an exact match, and any difference leaves it
                    // at "A".
                    decimal totalParcelas =  itemAtual.ralritor_devolucao_venda_parcela.Sum(p => p.valo_parcela);
                    decimal saldoAtual = Math.Abs(itemAtual.valo_saldo_devolucao_troca.Value);
                    if (selecaoPagamento.pagamentoFinalizado) //Se o usuário completou o Pagamento
                    {
                        // The too-low message appears only when some parcel exists and the dialog
                        // reports completion; with no parcels it stays silent but still leaves
                        // status "A".
                        if (totalParcelas < saldoAtual && itemAtual.ralritor_devolucao_venda_parcela.Any())
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Valor PAGO está MENOR que o SALDO A DEVOLVER AO CLIENTE.",
                                CorFundo.Vermelho);
                            finalizacaoOk = false;
                        }
                        else if (totalParcelas > saldoAtual)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Valor PAGO está MAIOR que o SALDO A DEVOLVER AO CLEINTE.",
                                CorFundo.Vermelho);
                            finalizacaoOk = false;
                        }
                    }
                    itemAtual.situ_devolucao = totalParcelas == saldoAtual ? "F" : "A";
                };
                selecaoPagamento.Owner = Window.GetWindow(this);
                selecaoPagamento.ShowDialog();
            }
            // This check reads the balance after the refund dialog's AtualizaTotais, so it uses
            // the value as recomputed there.
            if (itemAtual.valo_saldo_devolucao_troca > 0) //Há valor a receber do cliente (saldo positivo)
            {
                var selecaoRecebimento = new SelecaoRecebimentoSaldoDevolucao(Contexto, itemAtual);
                selecaoRecebimento.Closed += (sender1, args1) =>
                {
                    this.AtualizaTotais();
                    // Receipt parcels come from a separate collection and are matched against the
                    // absolute balance in the same way as the refund parcels.
                    decimal totalParcelas = itemAtual.ralritor_devolucao_troca_parcela.Sum(p => p.valo_parcela);
                    decimal saldoAtual = Math.Abs(itemAtual.valo_saldo_devolucao_troca.Value);
                    if (selecaoRecebimento.pagamentoFinalizado) //Se o usuário completou o Recebimento
                    {
                        if (totalParcelas < saldoAtual && itemAtual.ralritor_devolucao_troca_parcela.Any())
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Valor RECEBIDO está MENOR que o SALDO A RECEBER DO CLIENTE.",
                                CorFundo.Vermelho);
                            finalizacaoOk = false;
                        }
                        else if (totalParcelas > saldoAtual)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Valor RECEBIDO não pode ser MAIOR que o SALDO A RECEBER DO CLEINTE.",
                                CorFundo.Vermelho);
                            finalizacaoOk = false;
                        }
                    }
                    itemAtual.situ_devolucao = totalParcelas == saldoAtual ? "F" : "A";
                };
                selecaoRecebimento.Owner = Window.GetWindow(this);
                selecaoRecebimento.ShowDialog();
            }

            // With a zero balance the status toggles: "A" becomes "F", and every other letter,
            // including "F" and "N", becomes "A". A finished zero-balance return is reverted in
            // one click, while a record still at "N" needs two clicks to reach "F".
            if (itemAtual.valo_saldo_devolucao_troca == 0) //A devolução/troca não teve diferença de valor...
                itemAtual.situ_devolucao = itemAtual.situ_devolucao == "A" ? "F" : "A";

            // The caption and the parent's alter button follow the resulting status, and the alter
            // button is hidden while the status is "F".
            finalizarButton.Titulo = itemAtual.situ_devolucao=="F"?"Reverter Finalização":"Finalizar Devolução/Troca";
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility =  itemAtual.situ_devolucao == "F"? Visibility.Collapsed : Visibility.Visible;

            // A payment mismatch skips the save, but the status and caption already changed in
            // memory stay as set above.
            if(finalizacaoOk)
                Contexto.SaveChanges();
        }

        /// <summary>
        /// With no returned items this opens the inclusion dialog; otherwise two simulated Tab
        /// presses move keyboard focus two stops forward.
        /// </summary>
        private void itensDevolvidosButton_Click(object sender, RoutedEventArgs e)
        {
            if(itensDevolucaoVendaDataGrid.Items.Count==0)
            {
                incluirItemDevolvidoButton_OnClick(null, null);
            }
            else
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Same behaviour for the exchange grid: an empty grid opens the exchange dialog, otherwise
        /// focus moves two stops forward.
        /// </summary>
        private void itensTrocadosButton_Click(object sender, RoutedEventArgs e)
        {
            if (itensDevolucaoTrocaDataGrid.Items.Count == 0)
            {
                incluirItemTrocaButton_OnClick(null, null);
            }
            else
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
