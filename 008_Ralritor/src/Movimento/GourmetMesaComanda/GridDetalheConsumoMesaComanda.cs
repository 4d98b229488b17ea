/*
 * Provides the detail form for a table or tab consumption: it opens a new record with defaults
 * taken from company parameters and the table map, and sets up the form's lists, buttons and
 * permissions when it loads. Before saving, it checks the identification, any recorded errors and
 * the discount limit, then updates the linked sale in a second Ralritor database context. That
 * context is saved after the Gourmet record. When an edit is cancelled on a record with no items,
 * the linked sale is cancelled and the record is reset to new.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity.Validation;
using System.Data.Entity.Core;
using System.Data.EntityClient;
using System.Data.Common;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Gourmet;
using System.Windows.Input;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor.Movimento.Venda;
using Ralritor.Utilitarios;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    public partial class GridDetalheConsumoMesaComanda : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        #region Variáveis

        /// <summary>
        /// Set once in the constructor; every method here reads the current record through it
        /// rather than through DataContext.
        /// </summary>
        private BindingListCollectionView View;
        public Gourmet.GourmetEntidades Contexto;
        /// <summary>
        /// Static, so all instances share one Ralritor context, and each new grid replaces it with
        /// a fresh connection.
        /// </summary>
        public static RalritorEntidades ContextoRalritor;
        public static bool MostraEstoqueDeItemAoIncluir;
        /// <summary>
        /// Checked at the start of AntesDeGravar; a true value blocks the save before any other
        /// check runs.
        /// </summary>
        public bool PossuiErros;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        #region Métodos Auxiliares do Grid

        public GridDetalheConsumoMesaComanda(Gourmet.GourmetEntidades contexto)
        {
            Contexto = contexto;
            // The Ralritor context is created before InitializeComponent, so handlers raised while
            // the XAML loads can already use it.
            ContextoRalritor = new RalritorEntidades(Login.ConexaoStringRalritor);
            DataContext = contexto.gourmet_mesa_controle;
            InitializeComponent();
            PossuiErros = false;
            UtilizaControleDeEstoque = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";
            // Ingredient deduction is on only if stock control is on, kit/combo/recipe sales are
            // on, and the production map is not used for that deduction.
            UtilizaBaixaDeInsumosIngredientes = UtilizaControleDeEstoque && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) == "S" && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_PRODUCAO_NA_BAIXA_DE_INSUMOS_E_INGREDIENTES_SN) != "S";
            // The stock figure is shown in the item drop-down only when stock control is also on.
            MostraEstoqueDeItemAoIncluir = UtilizaControleDeEstoque && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MOSTRA_ESTOQUE_NA_LISTA_SUSPENSA_AO_INCLUIR_ITEM_NO_CONSUMO_DE_MESA_COMANDA_SN) == "S";

            ErrosValidacao = new List<string>();

            // View is per instance, so each grid keeps the view that its own constructor took from
            // DetalheConsumoMesaComanda.
            View = DetalheConsumoMesaComanda.View;
        }

        /// <summary>
        /// Static, so the latest constructor's parameter reading applies to every instance.
        /// </summary>
        public bool UtilizaTaxaServico { get; set; }
        public static bool UtilizaControleDeEstoque { get; set; }

        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_Consumo_MesaComandaTL;

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual { get => View; }

        public Panel ContainerCampos { get => camposGrid; }

        public UIElement PrimeiroCampo { get => idenMesaComandaTextBox; }

        /// <summary>
        /// Refreshes the lists and adapts the form to the current record each time the control
        /// loads, so it reflects the record's status at that moment.
        /// </summary>
        private void GridDetalheConsumoMesaComanda_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as gourmet_mesa_controle;
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "").ListaItens; //<< Recarrega a Lista de Clientes //<<
            AtualizaTotaisConsumoMesaComanda();

            // Users without the unit-price permission get the price column made read-only. The
            // replacement style is based on column 1's cell style and adds right alignment.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Consumo_MesaComanda_AlteraPrecoUnitarioSN, TipoPermissao.Liberacao))
            { //Identificador de Usuário Gerente!

                itensConsumoMesaComandaDataGrid.Columns[4].IsReadOnly = true;

                Style sty = new Style(typeof(DataGridCell));
                sty.Setters.Add(new Setter(System.Windows.Controls.TextBox.TextAlignmentProperty, TextAlignment.Right));
                sty.BasedOn = itensConsumoMesaComandaDataGrid.Columns[1].CellStyle;
                itensConsumoMesaComandaDataGrid.Columns[4].CellStyle = sty;
            }

            if (itemAtual.nume_mesa_controle > 0)
                NumeroMesaComandaStackPanel.Visibility = Visibility.Visible;

            // A record with status "F" can no longer be edited, so the parent form's edit button
            // is hidden.
            if (itemAtual.stat_mesa_controle == "F")
            {
                var detalheBase = TreeHelper.TryFindParent<DetalheBase>(this);
                detalheBase.alterarButton.Visibility = Visibility.Collapsed;

                fecharContaButton.Titulo = "Finalizar Pagamento";
            }
            // Runs after the "F" check, so a record with no items shows "Liberar" even when its
            // status is "F".
            if (!itemAtual.gourmet_mesa_controle_item.Any())
            {
                fecharContaButton.Titulo = "Liberar";
            }

            // The selection is saved before the source is replaced and then restored, because
            // swapping ItemsSource would otherwise lose it.
            var codAtendente = atendenteComboBox.SelectedValue;
            // When the separate-vendor parameter is "S", the list holds only the record's own
            // vendor, and only if that vendor is active; otherwise it holds every vendor.
            atendenteComboBox.ItemsSource = new FuncionariosItem(p => p.stat_vendedor == true && ((p.codi_funcionario == itemAtual.codi_funcionario_vendedor && p.stat_funcionario == "A") || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.PE_UTILIZA_VENDEDOR_ATENDENTE_GARCOM_ENTREGADOR_SEPARADOR_SN) != "S"), null).ListaItens; //<< Recarrega a Lista de Atendentes
            atendenteComboBox.SelectedValue = codAtendente;

            pedidoBebidaButton.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_PEDIDO_DE_BEBIDA_NO_BAR_DO_RESTAURANTE_SN) == "S" ? Visibility.Visible : Visibility.Collapsed;
            pedidoCozinhaButton.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_PEDIDO_DE_PRATO_NA_COZINHA_DO_RESTAURANTE_SN) == "S" ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Adds a record to the view with status "N", counter service ("B") and zeroed totals. It
        /// then fills the table number, cover charge, service rate, payment method, customer and
        /// vendor from parameters and the table map.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var itemAtual = (gourmet_mesa_controle)View.AddNew();
            itemAtual.stat_mesa_controle = "N";
            itemAtual.tipo_atend_balcao_delivery = "B";
            // Rebuilding from the short date string drops the time from the date, parsed with the
            // current culture; the fractions of a second are dropped from the time.
            itemAtual.data_abertura = DateTime.Parse(DateTime.Now.ToShortDateString());
            itemAtual.hora_abertura = TimeSpan.FromSeconds(Math.Floor(DateTime.Now.TimeOfDay.TotalSeconds));
            itemAtual.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            itemAtual.iden_mesa_controle = MapaDeMesas.IdentificacaoMesaComanda;

            var listaFuncionarios = new FuncionariosItem(p => p.stat_vendedor == true, "", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.PE_UTILIZA_VENDEDOR_ATENDENTE_GARCOM_ENTREGADOR_SEPARADOR_SN) != "S").ListaItens;
            atendenteComboBox.ItemsSource = listaFuncionarios;

            if (MapaDeMesas.UtilizaMesasNumeradas)
            {
                short numMesa;

                // The number is set only when the identification parses as a short: "12" gives 12,
                // while "A3" leaves the number unset and the panel hidden.
                if (short.TryParse(MapaDeMesas.IdentificacaoMesaComanda, out numMesa))
                {
                    NumeroMesaComandaStackPanel.Visibility = Visibility.Visible;
                    itemAtual.nume_mesa_controle = numMesa;
                }
            }

            itemAtual.codi_usuario_responsavel = Login.UsuarioRegistrado.codi_usuario;
            itemAtual.codi_mesa_controle = 0;
            itemAtual.valo_desconto = 0;
            itemAtual.perc_desconto = 0;
            itemAtual.valo_bruto = 0;
            itemAtual.valo_liquido = 0;
            itemAtual.qtde_itens = 0;
            itemAtual.qtde_pessoas_mesa = 1;
            itemAtual.qtde_pessoas_couvert = 0;
            itemAtual.valo_couvert_unitario = 0;
            itemAtual.valo_couvert_total = 0;
            itemAtual.valo_taxa_servico = 0;
            itemAtual.taxa_servico_percentual = 0;
            var valorCouver = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_VALOR_PADRAO_COUVERT_ARTISTICO);
            decimal valorCouverDecimal = 0;
            // An empty or invalid parameter leaves the cover charge at 0.
            decimal.TryParse(valorCouver, out valorCouverDecimal);
            itemAtual.valo_couvert_unitario = valorCouverDecimal;
            var percentual = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERCENTUAL_TAXA_SERVICO);
            decimal percentualDecimal = 0;
            // Dots are turned into commas before parsing, so "10.5" is read as "10,5"; the result
            // depends on the current culture's decimal separator, and a failed parse leaves 0.
            decimal.TryParse(percentual.Replace(".", ","), out percentualDecimal);
            itemAtual.taxa_servico_percentual = percentualDecimal;
            var formaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.stat_forma_pagamento_padrao_venda == true);

            if (formaPagamento != null)
            {
                itemAtual.codi_forma_pagamento = formaPagamento.codi_forma_pagamento;
                itemAtual.codi_relacionamento_cliente = formaPagamento.codi_cliente_padrao;
            }
            else
                itemAtual.codi_forma_pagamento = 5; //"5" Dinheiro

            // A customer chosen on the table map overrides the payment method's default customer.
            if (MapaDeMesas.CodigoClienteSelecionado > 0)
            {
                itemAtual.codi_relacionamento_cliente = MapaDeMesas.CodigoClienteSelecionado;
            }

            var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);

            // If the customer code matches no relationship, the first customer whose name contains
            // "CLIENTE A VISTA" is used; if there is none, the code is kept as it is.
            if (relacionamento == null)
            {
                var relacionamentoVistaPadrao = Contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains("CLIENTE A VISTA"));
                if (relacionamentoVistaPadrao != null)
                    itemAtual.codi_relacionamento_cliente = relacionamentoVistaPadrao.codi_relacionamento;
            }

            //Se o usuário foi cadastrado como funcionário e como vendedor - vincula ao cadastro do vendedor
            var codUsuario = Login.UsuarioRegistrado.codi_usuario;
            var usuarioVendedor = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_usuario == codUsuario && p.stat_vendedor.Value);
            var parametro = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.PE_UTILIZA_VENDEDOR_ATENDENTE_GARCOM_ENTREGADOR_SEPARADOR_SN);
            // The user's vendor record is linked only when vendors are not kept as a separate
            // register.
            if (usuarioVendedor != null && parametro != "S")
                itemAtual.codi_funcionario_vendedor = usuarioVendedor.codi_funcionario;
        }

        private void GridDetalheConsumoMesaComanda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Insert adds an item. Marking the key handled stops it from reaching the focused
            // control.
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Returns whether the record's discount percentage is allowed. It passes at once when the
        /// discount is 0 or the login is "TPS", or when the discount is within the user's maximum,
        /// where a null maximum counts as 0. For example, a 12% discount with a 10% maximum shows
        /// an alert when no manager check is asked for. With pedeSenhaGerente it opens the
        /// authorization dialog instead.
        /// </summary>
        public static bool VerificaDescontoUsuario(RalritorEntidades contexto, gourmet_mesa_controle mesaComandaAtual, bool pedeSenhaGerente = false)
        {
            var percDesconto = mesaComandaAtual.perc_desconto ?? 0.0M;
            if (percDesconto == 0.0M || Login.UsuarioRegistrado.logi_usuario == "TPS")
                return true;

            var percDescontoMaximo = Login.UsuarioRegistrado.perc_desconto_maximo_venda ?? 0.0M;

            if (percDesconto <= percDescontoMaximo)
                return true;

            if (!pedeSenhaGerente)
            {
                var mensagem = "O usuário " + Login.UsuarioRegistrado.nome_usuario + " pode conceder até " + string.Format("{0:###,##0.00}", percDescontoMaximo) + "% de Desconto.";
                MensagemAlerta.Exibe(mensagem);
            }
            else
            {
                var autorizacaoDesconto = new AutorizacaoDesconto(percDesconto, percDescontoMaximo);
                var resultadoAutorizacaoDesconto = false;

                // The flag turns true only if SelecaoSucesso is raised while the modal dialog is
                // open; closing the dialog any other way returns false.
                autorizacaoDesconto.SelecaoSucesso += delegate
                {
                    resultadoAutorizacaoDesconto = true;
                };

                autorizacaoDesconto.ShowDialog();
                return resultadoAutorizacaoDesconto;
            }

            return true;
        }

        /// <summary>
        /// Steps run in order: identification and error flag, discount approval with the manager
        /// prompt, promotion of status "N" to "A", then the sale update. Any false result stops the
        /// later steps.
        /// </summary>
        public bool AntesDeGravar()
        {
            if (!VerificaIdentificacaoMesaComanda() || PossuiErros)
                return false;

            var itemAtual = View.CurrentItem as gourmet_mesa_controle;

            if (!VerificaDescontoUsuario(ContextoRalritor, itemAtual, true))
                return false;

            if (itemAtual.stat_mesa_controle == "N")
                itemAtual.stat_mesa_controle = "A";

            // When codi_venda matches no sale, venda is null and AtualizaVendaRalritor receives it
            // as is.
            var venda = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);
            AtualizaVendaRalritor(venda, itemAtual);

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // Commits the sale changes made on ContextoRalritor during AntesDeGravar, which the
            // Gourmet context does not cover.
            ContextoRalritor.SaveChanges();
            return true;
        }

        public bool AoCancelar()
        {
            var atual = View.CurrentItem as gourmet_mesa_controle;

            // Only a record with no items has its sale cancelled. The method returns true in every
            // case.
            if (atual == null || atual.gourmet_mesa_controle_item.Any())
                return true;

            CancelaVendaRalritorSemItens(atual);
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
        /// Cancels the linked sale only when it exists and has no sale items. It also frees the
        /// table by setting the status back to "N" and clearing codi_venda to 0.
        /// </summary>
        public void CancelaVendaRalritorSemItens(gourmet_mesa_controle mesaComandaAtual)
        {
            var gourmetMesa = ContextoRalritor
                .ralritor_venda
                .FirstOrDefault(p => p.codi_venda == mesaComandaAtual.codi_venda);

            if (gourmetMesa != null && !gourmetMesa.ralritor_venda_item.Any())
            {
                gourmetMesa.situ_venda = "C";

                // The note keeps the existing observation and adds the time and the user's name.
                // Trunca then limits it to 120 characters.
                var cancelado =
                    gourmetMesa.obse_venda + " - CANCELADA AUTOMATICAMENTE POR FICAR SEM ITENS" +
                    " às " + DateTime.Now.ToShortTimeString() +
                    " - " + Login.UsuarioRegistrado.nome_usuario;

                gourmetMesa.obse_venda = cancelado.Trunca(120);
                mesaComandaAtual.stat_mesa_controle = "N";
                mesaComandaAtual.codi_venda = 0;
                // The Gourmet record is saved first, then the sale; these are two separate
                // SaveChanges calls on two contexts.
                Contexto.SaveChanges();
                ContextoRalritor.SaveChanges();
            }
        }

        #endregion
    }
}
