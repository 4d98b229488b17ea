/*
 * Drives the edit panel for one property lot (a ralritor_produto row), bound to the current item
 * of the shared DetalheImovel.View and saved through the RalritorEntidades context passed in.
 * Loading sets up the price labels, appends the lot's last non-cancelled sale, and fills the
 * vendor and client lists. InicializaNovo adds a row, fills defaults, copies location and price
 * data from the newest stored row and picks the next free property code. AntesDeGravar runs the
 * save checks in a fixed order. Handlers for price, percentage, lot and dimension fields keep
 * markup, margins, the lot label and the area in step.
 */
using Cash.Utilitarios;
using Gourmet;
using Ralritor.Cadastro.Empreendimento;
using Ralritor.Utilitarios;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Frota;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Imovel
{
   public partial class GridDetalheImovel : UserControl, IDetalheGrid
   {
      /// <summary>
      /// Shared collection view whose CurrentItem is the row every handler reads and writes; it is
      /// taken from DetalheImovel.View, so this panel and its host work on the same current record.
      /// </summary>
      public BindingListCollectionView View;
      /// <summary>
      /// Context used for every lookup here (last sale, unit of measure, duplicates, code
      /// numbering); the row added through View is expected to belong to it.
      /// </summary>
      public RalritorEntidades Contexto;

      public Enum PermissaoTela
      {
         get
         {
            return Permissoes.Ralritor_Cadastro_ImovelTL;
         }
      }

      public List<string> ErrosValidacao { get; set; }

      public BindingListCollectionView ViewAtual
      {
         get
         {
            return View;
         } 
      }

      public Panel ContainerCampos
      {
         get
         {
            return camposGrid;
         }
      }

      public UIElement PrimeiroCampo { get; set; }

      /// <summary>
      /// The view must already be positioned before construction, because DataContext is bound to
      /// its CurrentItem here; InicializaNovo rebinds it once it adds a new row.
      /// </summary>
      public GridDetalheImovel(RalritorEntidades contexto)
      {
         InitializeComponent();
         View = DetalheImovel.View;
         Contexto = contexto;

         var itemAtual = View.CurrentItem as ralritor_produto;
         DataContext = itemAtual;

         ErrosValidacao = new List<string>();

         // Default focus target; InicializaNovo switches it to the lot field when an earlier row
         // exists to copy from.
         PrimeiroCampo = empreendimentoComboBox;
      }

      /// <summary>
      /// Sets up the price area and the lists once the panel is in the tree; the price handlers are
      /// called with null arguments only to refresh the margin labels and the markup percentages
      /// from the bound values.
      /// </summary>
      private void UserControl_Loaded(object sender, RoutedEventArgs e)
      {
         descricaoPrecoUn1Label.Content = ListaImovel.DescricaoPreco1;
         if (!ListaImovel.Usa3precos)
         {
            precoUnitario3MCRLabel.Visibility = precoUnitario3MCPLabel.Visibility = Visibility.Collapsed;
         }
         else
         {
            precoUnitario3TextBox_SourceUpdated(null, null);
         }

         if (!ListaImovel.Usa2precos)
         {
            precoUnitario2MCRLabel.Visibility = precoUnitario2MCPLabel.Visibility = Visibility.Collapsed;
         }
         else
         {
            precoUnitario2TextBox_SourceUpdated(null, null);
         }

         precoUnitario1TextBox_SourceUpdated(null, null);

         // The price-3 and price-2 refreshes above run before this panel is made visible, so their
         // margins use whatever visibility the markup gave it; only the price-1 refresh sees it as
         // visible.
         custoUnitarioStackPanel.Visibility = Visibility.Visible;
         if (!ListaImovel.UsuarioVisualizaCusto)
         {
            precoCustoBorderTickness.Visibility = compraECustoUnitarioStackPanel.Visibility =  Visibility.Collapsed;
         }

         var itemAtual = View.CurrentItem as ralritor_produto;

         // Only stored rows are looked up; a row still being added has no sales. The query takes
         // the sale item with the highest codi_venda_item for this product whose sale is not in
         // situation "C".
         if (itemAtual != null && !View.IsAddingNew)
         {
            // Procura última venda do imóvel na tabela de VENDAS.
            ralritor_venda_item vendaItem = Contexto.ralritor_venda_item.OrderByDescending(p => p.codi_venda_item).FirstOrDefault(p
               => p.codi_produto == itemAtual.codi_produto && p.ralritor_venda.situ_venda != "C");
            if (vendaItem != null)
            {
               // Appends rather than replaces, so the sale line follows whatever text the box
               // already holds; the customer name is cut to 30 characters and the unit price
               // formatted with two decimals.
               estoqueTotalUltimoMovimento.Text += "\nVenda  : " + vendaItem.ralritor_venda.nume_venda_empresa + " de " +
                    vendaItem.ralritor_venda.data_venda.Value.ToShortDateString() + "   " + TrataString.Trunca(vendaItem.ralritor_venda.nome_consumidor, 30) + " - Preço Un: R$ " +
                    TrataString.FormataDecimais(vendaItem.valo_unitario ?? 0, 2, 9) + " Contrato " + vendaItem.ralritor_venda.nume_contrato;
            }
         }

         // Replacing ItemsSource drops the current selection, so it is saved first and set back
         // afterwards; the same pattern is used for the client list.
         var vendedor = vendedorComboBox.SelectedValue;
         // Offers vendors flagged as sellers who are either active ("A") or already held in
         // codi_fornecedor_exclusivo, so a reservation keeps its vendor even when that vendor is
         // no longer active.
         vendedorComboBox.ItemsSource = new FuncionariosItem(p => p.stat_vendedor == true
                                                               && (p.codi_funcionario == itemAtual.codi_fornecedor_exclusivo || p.stat_funcionario == "A"),
            "Nenhum", "S" != GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.EmpresaMesclada)).ListaItens;
         vendedorComboBox.SelectedValue = vendedor;

         var cliente = clienteComboBox.SelectedValue;
         clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "Nenhum").ListaItens;
         clienteComboBox.SelectedValue = cliente;
      }

      /// <summary>
      /// Adds a row through the view, fills fixed defaults, then copies location and price data
      /// from the row with the highest codi_produto so consecutive lots can be entered quickly.
      /// </summary>
      public void InicializaNovo(object itemPrevio)
      {
         var itemAtual = (ralritor_produto)View.AddNew();

         itemAtual.tipo_produto = "P";
         itemAtual.tipo_controle_estoque = "N";
         itemAtual.nume_referencia_fabricante = "";
         itemAtual.stat_unidade_fracionavel = itemAtual.stat_produto_balanca = false;

         // Zeroes every stock, cost, percentage and measurement field in one chained assignment so
         // the arithmetic in the handlers never reads an unset value.
         itemAtual.qtde_estoque_balcao = itemAtual.qtde_estoque_deposito = itemAtual.qtde_estoque_total = itemAtual.qtde_estoque_inicial =
         itemAtual.qtde_estoque_ralritor_plus = itemAtual.prec_compra = itemAtual.prec_custo_atual_unitario = itemAtual.prec_custo_medio_unitario =
         itemAtual.perc_frete = itemAtual.perc_ipi = itemAtual.perc_custo_fixo = itemAtual.perc_icms_st = itemAtual.perc_icms_credito =
         itemAtual.perc_seguros = itemAtual.perc_outras = itemAtual.metr_frente = itemAtual.metr_fundo =
         itemAtual.metr_direita = itemAtual.metr_esquerda = itemAtual.area_imovel = 0;

         // These two columns hold the reservation's vendor and client (AntesDeGravar asks for them
         // under those names), so a new lot starts with neither.
         itemAtual.codi_ncm = itemAtual.codi_fornecedor_exclusivo = 0;
         itemAtual.stat_atual_imovel = "D";
         // Formatting and parsing back drops the time part from the date and the fractions of a
         // second from the time; it relies on the current culture reading back these same formats.
         itemAtual.data_cadastro = DateTime.Parse(DateTime.Now.ToString("dd/MM/yyyy"));
         itemAtual.hora_cadastro = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss"));

         itemAtual.codi_unidade_medida_embalagem = null;

         // The unit is linked only when a row with unit "UN" exists; otherwise both unit columns
         // stay as the entity created them.
         var unidade = Contexto.geral_unidade_medida.FirstOrDefault(p => p.unid_medida == "UN");
         if (unidade != null)
         {
            itemAtual.codi_unidade_medida_nfe = itemAtual.codi_unidade_medida_unitaria = unidade.codi_unidade_medida;
         }

         itemAtual.qtde_unidade_embalagem = 1;
         itemAtual.qtde_unidade_nfe = 1;

         var ultimoCadastrado = Contexto.ralritor_produto.OrderByDescending(p => p.codi_produto).FirstOrDefault();
         if (ultimoCadastrado != null)
         {
            // Sugere dados parecidos com o último cadastrado
            short lote = 0;
            // A lot that is not numeric parses to 0 and becomes "01"; "09" becomes 10 and is
            // stored as "10", and "5" becomes "06", because padding works on the incremented
            // number.
            short.TryParse(ultimoCadastrado.lote_imovel, out lote);
            lote++;

            itemAtual.codi_departamento_produto = ultimoCadastrado.codi_departamento_produto;
            itemAtual.nome_rua_imovel = ultimoCadastrado.nome_rua_imovel;
            itemAtual.quad_imovel = ultimoCadastrado.quad_imovel;
            itemAtual.lote_imovel = lote.ToString().PadLeft(2, '0');
            itemAtual.metr_frente = ultimoCadastrado.metr_frente;
            itemAtual.metr_fundo = ultimoCadastrado.metr_fundo;
            // Both side measurements take the previous row's left side, so the copied lot starts
            // as a regular shape.
            itemAtual.metr_esquerda = itemAtual.metr_direita = ultimoCadastrado.metr_esquerda;
            itemAtual.prec_custo_atual_unitario = ultimoCadastrado.prec_custo_atual_unitario;

            itemAtual.perc_preco_unitario1 =  ultimoCadastrado.perc_preco_unitario1;
            itemAtual.prec_unitario1 = ultimoCadastrado.prec_unitario1;

            // Recomputes area_imovel from the copied measurements; called directly, so its null
            // arguments are not used.
            CalculaAreaImovel_SourceUpdate(null, null);
         
            // Pula logo para Quadra e Lote
            PrimeiroCampo = numeroLoteTextBox;
         }

         // Busca o próximo código de Barras disponível
         if (itemAtual.codi_barras == 0)
         {
            // Only a row without a code gets one; see ObterProximoCodigoDisponivel for how the
            // number is chosen.
            itemAtual.codi_barras = ObterProximoCodigoDisponivel();
         }

         // Makes the new row current in the shared view and rebinds the panel, since the
         // constructor bound the item that was current before AddNew.
         DetalheImovel.View.MoveCurrentTo(itemAtual);
         DataContext = itemAtual;

         // Focus is deferred until the chosen field becomes visible, because a hidden control
         // cannot take focus; each call to this method adds another handler.
         PrimeiroCampo.IsVisibleChanged += (sender, args) =>
         {
            PrimeiroCampo.Focus();
         };
      }

      /// <summary>
      /// Save checks, in order: name present, no other row with the same lot, block and
      /// development, no other row with the same code, status "D" clears the reservation, status
      /// "R" requires its data, and a sale price at or below cost must be confirmed. Each failing
      /// check shows a message, focuses the field concerned and returns false.
      /// </summary>
      public bool AntesDeGravar()
      {
         var itemAtual = View.CurrentItem as ralritor_produto;
         if (String.IsNullOrWhiteSpace(itemAtual.nome_produto))
         {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Identificação do IMÓVEL não foi informada.", CorFundo.Cinza);
            nomeImovelTextBox.Focus();
            return false;
         }

         // Verifica se já existe imóvel com mesma Quadra, Lote e Empreendimento
         var imovelCadastrado = Contexto.ralritor_produto.FirstOrDefault(p =>
            p.lote_imovel == itemAtual.lote_imovel &&
            p.quad_imovel == itemAtual.quad_imovel &&
            p.codi_departamento_produto == itemAtual.codi_departamento_produto && p.codi_produto != itemAtual.codi_produto);

         if (imovelCadastrado != null)
         {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este IMÓVEL já foi cadastrado com Código " + imovelCadastrado.codi_barras, CorFundo.Cinza);
            nomeImovelTextBox.Focus();
            return false;
         }

         // Verifica se já existe imóvel cadastrado com o mesmo Código de barras
         if (itemAtual.codi_barras > 0)
         {
            imovelCadastrado = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == itemAtual.codi_barras && p.codi_produto != itemAtual.codi_produto);
            if (imovelCadastrado != null)
            {
               MensagemAlerta.Exibe("Este CÓDIGO DE IMÓVEL já foi cadastrado para\n" + imovelCadastrado.nome_produto, CorFundo.Cinza);
               codigoBarrasTextBox.Focus();
               return false;
            }
         }

         // Se imóvel Disponível retira as datas de movimento
         if (itemAtual.stat_atual_imovel == "D")
         {
            // Clearing an existing reservation date needs the user's consent; answering No keeps
            // the data and stops the save.
            if (!GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_alteracao))
            {
               if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", o IMÓVEL está DISPONÍVEL. " +
                                          "Posso retirar a DATA DA RESERVA, o Vendedor e o Cliente ? ") == BotaoSelecao.Nao)
               {
                  statusImovelComboBox.Focus();
                  return false;
               }

               itemAtual.data_alteracao = null;
            }

            // Vendor and client are zeroed for every available lot, whether or not a date was
            // present.
            itemAtual.codi_fornecedor_exclusivo = itemAtual.codi_ncm = 0;
         }

         // Validação para Imóvel com "R"eservado e "V"endido.
         if (itemAtual.stat_atual_imovel == "R")
         {
            if (GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_alteracao))
            {
               MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe uma DATA válida para RESERVA DO IMÓVEL.", CorFundo.Laranja);
               dataReservaTextBox.Focus();
               return false;
            }

            // A reservation may be dated today or earlier; a date after DateTime.Today is refused.
            if (itemAtual.data_alteracao > DateTime.Today)
            {
               MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é permitido reserva com DATA FUTURA.", CorFundo.Laranja);
               dataReservaTextBox.Focus();
               return false;
            }

            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_fornecedor_exclusivo))
            {
               MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe o Vendedor/Corretor que solicitou a RESERVA do Imóvel.", CorFundo.Laranja);
               vendedorComboBox.Focus();
               return false;
            }

            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_ncm))
            {
               MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe o Cliente para RESERVAR o Imóvel.", CorFundo.Laranja);
               clienteComboBox.Focus();
               return false;
            }
         }

         // Equal prices also trigger the question. Example: cost 80 and sale 80 asks for
         // confirmation, while sale 80.01 passes silently.
         if (itemAtual.prec_unitario1 <= itemAtual.prec_custo_atual_unitario)
         {
            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Confirma os Preços ?\n de CUSTO: " +
                                      precoAtualUnitarioTextBox.Text + "\n de VENDA: " + precoVendaUnitario1TextBox.Text, CorFundo.Cinza) == BotaoSelecao.Nao)
            {
               precoVendaUnitario1TextBox.Focus();
               return false;
            }
         }


         return true;
      }

      public bool DepoisDeGravar(bool isInsercao, object item = null)
      {
         return true;
      }

      public bool AoCancelar()
      {
         return true;
      }

      /// <summary>
      /// Runs when editing starts: a sold lot ("V") gets status, date, vendor and client locked;
      /// any other lot gets them unlocked with a trimmed status list.
      /// </summary>
      public bool AoAlterarOuIncluir()
      {
         var itemAtual = View.CurrentItem as ralritor_produto;

         // Se a venda já foi concretizada não pode alterar estes campos
         if (itemAtual != null && itemAtual.stat_atual_imovel == "V")
         {
            statusImovelComboBox.defineEditavel(false);
            dataReservaTextBox.defineEditavel(false);
            vendedorComboBox.defineEditavel(false);
            clienteComboBox.defineEditavel(false);
         }
         else
         {
            var statusImovel = statusImovelComboBox.SelectedValue;
            var listaPresets = new StatusImovelItem().ListaItens;
            // Removes the third preset from a freshly built list before binding it; the selection
            // is saved and restored because replacing ItemsSource clears it.
            listaPresets.RemoveAt(2);
            statusImovelComboBox.ItemsSource = listaPresets;
            statusImovelComboBox.SelectedValue = statusImovel;

            statusImovelComboBox.defineEditavel(true);
            dataReservaTextBox.defineEditavel(true);
            vendedorComboBox.defineEditavel(true);
            clienteComboBox.defineEditavel(true);

            // For an available lot, vendor and client are zeroed both on the row and in the combo
            // boxes so the two stay in step.
            if (itemAtual != null && itemAtual.stat_atual_imovel == "D")
            {
               itemAtual.codi_fornecedor_exclusivo = itemAtual.codi_ncm = 0;
               vendedorComboBox.SelectedValue = clienteComboBox.SelectedValue = 0;
            }
         }

         

         return true;
      }

      public void AlteracaoEncerrada()
      {
         // Assumes this panel sits inside a DetalheBase; while that host is still editing, focus
         // returns to the property code field.
         var detalhe = TreeHelper.TryFindParent<DetalheBase>(this);
         if (detalhe.EstaEditando)
         {
            codigoBarrasTextBox.Focus();
         }
      }

      #region Método rotinas pré e pós alteração ou inserção

      /// <summary>
      /// Returns the first free code from 101 upwards. Each stored code not greater than the
      /// candidate raises it by one, and the walk stops at the first code above it. Example: codes
      /// 101, 102, 103 and 200 give 104; with no stored code below 999999 the answer is 101 without
      /// a query over the codes.
      /// </summary>
      private long ObterProximoCodigoDisponivel()
      {
         long proximoCodigo = 101;

         if (Contexto.ralritor_produto.Any(p => p.codi_barras < 999999))
         {
            // Codes are streamed in ascending order, so the loop can stop at the first gap instead
            // of reading every row.
            var ultimoCodigo = Contexto.ralritor_produto.OrderBy(p => p.codi_barras).Select(q => q.codi_barras);
            foreach (var codigo in ultimoCodigo)
            {
               if (codigo > proximoCodigo)
               {
                  break;
               }
               proximoCodigo++;
            }
         }

         return proximoCodigo;
      }

      #endregion

      #region Métodos para Handle dos Eventos

      /// <summary>
      /// Opens the development list as a modal popup that writes the chosen entry back into
      /// empreendimentoComboBox.
      /// </summary>
      private void departamentoImovelButton_Click(object sender, RoutedEventArgs e)
      {
         var listaDepartamento = new ListaEmpreendimento(Contexto)
         {
            ListaBaseTela =
            {
               AbertaComoPopup = true,
               ComboBoxRetornoPesquisa = empreendimentoComboBox,
               TipoComboBoxItem = typeof(EmpreendimentoItem),
            }
         };

         var popup = new Popup(listaDepartamento, Window.GetWindow(this));
         popup.ShowDialog();
      }

      /// <summary>
      /// A change to the cost recomputes all three sale prices from their stored markup
      /// percentages.
      /// </summary>
      private void precoCompraUnitarioTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
      {
         atualizarPrecoButton_Click();
      }

      /// <summary>
      /// Sets price 1 from cost and markup, then refreshes its margin labels. A zero cost leaves
      /// the price unchanged, because a markup on zero has no meaning here.
      /// </summary>
      private void percentualPrecoUnitario1TextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
      {
         var item = View.CurrentItem as ralritor_produto;
         if (item == null || item.prec_custo_atual_unitario == 0) return;

         // Example: markup 25 gives a factor of 1.25, so cost 80 becomes a price of 100.00,
         // rounded to two decimals.
         decimal percentual = 1 + item.perc_preco_unitario1 / 100;
         item.prec_unitario1 = Math.Round(item.prec_custo_atual_unitario * percentual, 2);


         precoUnitario1TextBox_SourceUpdated(null, null);
      }

      /// <summary>
      /// Same calculation as for price 1, applied to price 2 and its markup.
      /// </summary>
      private void percentualPrecoUnitario2TextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
      {
         var item = View.CurrentItem as ralritor_produto;
         if (item == null || item.prec_custo_atual_unitario == 0) return;

         decimal percentual = 1 + item.perc_preco_unitario2 / 100;
         item.prec_unitario2 = Math.Round(item.prec_custo_atual_unitario * percentual, 2);

         precoUnitario2TextBox_SourceUpdated(null, null);
      }

      /// <summary>
      /// Same calculation as for price 1, applied to price 3 and its markup.
      /// </summary>
      private void percentualPrecoUnitario3TextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
      {
         var item = View.CurrentItem as ralritor_produto;
         if (item == null || item.prec_custo_atual_unitario == 0) return;

         decimal percentual = 1 + item.perc_preco_unitario3 / 100;
         item.prec_unitario3 = Math.Round(item.prec_custo_atual_unitario * percentual, 2);

         precoUnitario3TextBox_SourceUpdated(null, null);
      }

      /// <summary>
      /// Shows the gross margin of price 1 in money and as a share of the price, then writes back
      /// the markup over the bare cost.
      /// </summary>
      private void precoUnitario1TextBox_SourceUpdated(object sender, DataTransferEventArgs e)
      {
         var item = View.CurrentItem as ralritor_produto;
         if (item == null) return;

         decimal prec_unitario = item.prec_unitario1;
         decimal prec_custo = item.prec_custo_atual_unitario;

         // Trata visibilidade do custo da venda e impostos
         if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
            prec_custo += prec_unitario * item.perc_imposto_federal / 100 + prec_unitario * item.perc_icms_venda / 100 + 
            prec_unitario * item.perc_issqn / 100 + prec_unitario * item.perc_comissao_venda / 100;

         // The labels are left as they were when the price is zero, which also avoids dividing by
         // it.
         if (prec_unitario > 0)
         {
            precoUnitario1MCRLabel.Content = $"{(prec_unitario - prec_custo):n2}";
            // Example: price 100, cost 60, federal tax 5% and commission 5% give a cost of 70, so
            // the labels show 30.00 and 30% (the "p" format multiplies by 100).
            precoUnitario1MCPLabel.Content = $"{(prec_unitario - prec_custo) / prec_unitario:p}";
         }

         // The markup uses only the bare cost: with price 100 and cost 60 it becomes 66.67
         // (repeating), whatever the charges.
         if (item.prec_custo_atual_unitario > 0)
            item.perc_preco_unitario1 = (prec_unitario - item.prec_custo_atual_unitario) / item.prec_custo_atual_unitario * 100;
      }

      /// <summary>
      /// Same margin and markup logic as price 1, for price 2.
      /// </summary>
      private void precoUnitario2TextBox_SourceUpdated(object sender, DataTransferEventArgs e)
      {
         var item = View.CurrentItem as ralritor_produto;
         if (item == null) return;

         decimal prec_unitario = item.prec_unitario2;
         decimal prec_custo = item.prec_custo_atual_unitario;

         // Trata visibilidade do custo da venda e impostos
         if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
            prec_custo += prec_unitario * item.perc_imposto_federal / 100 + prec_unitario * item.perc_icms_venda / 100 +
            prec_unitario * item.perc_issqn / 100 + prec_unitario * item.perc_comissao_venda / 100;

         if (prec_unitario > 0)
         {
            precoUnitario2MCRLabel.Content = $"{(prec_unitario - prec_custo):n2}";
            precoUnitario2MCPLabel.Content = $"{(prec_unitario - prec_custo) / prec_unitario:p}";
         }

         if (item.prec_custo_atual_unitario > 0)
            item.perc_preco_unitario2 = (prec_unitario - item.prec_custo_atual_unitario) / item.prec_custo_atual_unitario * 100;
      }

      /// <summary>
      /// Same margin and markup logic as price 1, for price 3.
      /// </summary>
      private void precoUnitario3TextBox_SourceUpdated(object sender, DataTransferEventArgs e)
      {
         var item = View.CurrentItem as ralritor_produto;
         if (item == null) return;

         decimal prec_unitario = item.prec_unitario3;
         decimal prec_custo = item.prec_custo_atual_unitario;

         // Trata visibilidade do custo da venda e impostos
         if (custoUnitarioStackPanel.Visibility == Visibility.Visible)
            prec_custo += prec_unitario * item.perc_imposto_federal / 100 + prec_unitario * item.perc_icms_venda / 100 +
            prec_unitario * item.perc_issqn / 100 + prec_unitario * item.perc_comissao_venda / 100;

         if (prec_unitario > 0)
         {
            precoUnitario3MCRLabel.Content = $"{(prec_unitario - prec_custo):n2}";
            precoUnitario3MCPLabel.Content = $"{(prec_unitario - prec_custo) / prec_unitario:p}";
         }

         if (item.prec_custo_atual_unitario > 0)
            item.perc_preco_unitario3 = (prec_unitario - item.prec_custo_atual_unitario) / item.prec_custo_atual_unitario * 100;
      }

      /// <summary>
      /// Checks the property code when the user moves to the name: a code already used by another
      /// row is reported and focus goes back to it; a blank or zero code is replaced by the next
      /// free one.
      /// </summary>
      private void nomeImovel_GotFocus(object sender, RoutedEventArgs e)
      {
         var itemAtual = View.CurrentItem as ralritor_produto;

         long codigoBarras = 0;
         // Text that is not a number parses to 0 and is treated as no code.
         long.TryParse(codigoBarrasTextBox.Text, out codigoBarras);

         if (codigoBarras > 0)
         {
            // Verifica se já existe imóvel cadastrado com o mesmo Código de barras
            var imovelCadastrado = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarras && p.codi_produto != itemAtual.codi_produto);
            if (imovelCadastrado != null)
            {
               MensagemAlerta.Exibe("Este CÓDIGO DE IMÓVEL já foi cadastrado para\n" + imovelCadastrado, CorFundo.Cinza);
               codigoBarrasTextBox.Focus();
            }
         }
         else
         {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você não informou o CÓDIGO DO IMÓVEL.\n" +
                                 "Vou sugerir o próximo Código Próprio disponível.", CorFundo.Cinza);

            itemAtual.codi_barras = ObterProximoCodigoDisponivel();
         }
      }

      /// <summary>
      /// Rewrites the code text as a plain number: "00123" becomes "123", and text that is not
      /// numeric becomes "0".
      /// </summary>
      private void codigoBarrasTextBox_LostFocus(object sender, RoutedEventArgs e)
      {
         if (!string.IsNullOrEmpty(codigoBarrasTextBox.Text))
         {
            long codigo;
            long.TryParse(codigoBarrasTextBox.Text, out codigo);

            codigoBarrasTextBox.Text = codigo.ToString();
         }
      }

      /// <summary>
      /// Helper without event arguments, so price recalculation can be run from any handler.
      /// </summary>
      private void atualizarPrecoButton_Click()
      {
         percentualPrecoUnitario1TextBox_OnSourceUpdated(null, null);
         percentualPrecoUnitario2TextBox_OnSourceUpdated(null, null);
         percentualPrecoUnitario3TextBox_OnSourceUpdated(null, null);
      }

      /// <summary>
      /// With no purchase price, the markup is zeroed and focus is sent to the price-1 percentage
      /// field.
      /// </summary>
      private void percFreteTextBox_GotFocus(object sender, RoutedEventArgs e)
      {
         if ((View.CurrentItem as ralritor_produto).prec_compra == 0)
         {
            (View.CurrentItem as ralritor_produto).perc_preco_unitario1 = 0;
            percentualPrecoUnitario1TextBox.Focus();
         }
      }

      private void quadraTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
      {
         MontaIdentificacaoImovel();
      }

      private void numeroLoteTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
      {
         MontaIdentificacaoImovel();
      }

      /// <summary>
      /// Builds the lot name from lot and block, each padded to two digits: lot "3" with block "7"
      /// gives "L03-Q07". Nothing changes while the lot is empty, and a null block prints as "00".
      /// </summary>
      private void MontaIdentificacaoImovel()
      {
         var itemAtual = View.CurrentItem as ralritor_produto;
         if (String.IsNullOrEmpty(itemAtual.lote_imovel)) return;

         itemAtual.nome_produto = "L" + itemAtual.lote_imovel.PadLeft(2, '0') + "-Q" + (itemAtual.quad_imovel ?? "").PadLeft(2, '0');
      }

      /// <summary>
      /// Takes the area as the mean of the four products of a side by the front or back, each
      /// rounded to cents. Example: right 10, left 12, front 20, back 22 give 200, 240, 220 and
      /// 264, so the area is 231.00.
      /// </summary>
      private void CalculaAreaImovel_SourceUpdate(object sender, DataTransferEventArgs e)
      {
         var item = View.CurrentItem as ralritor_produto;

         decimal area1 = Math.Round(item.metr_direita * item.metr_frente, 2);
         decimal area2 = Math.Round(item.metr_esquerda * item.metr_frente, 2);
         decimal area3 = Math.Round(item.metr_direita * item.metr_fundo, 2);
         decimal area4 = Math.Round(item.metr_esquerda * item.metr_fundo, 2);

         // Tira a média da área entre as quatro
         item.area_imovel = Math.Round((area1 + area2 + area3 + area4) / 4, 2);
      }

      /// <summary>
      /// Keeps the reservation date in line with the status: only "R" allows editing it, "R"
      /// without a date gets today, and "D" clears it.
      /// </summary>
      private void statusImovelComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
      {
         var item = View.CurrentItem as ralritor_produto;
         if (item == null) return;

         dataReservaTextBox.defineEditavel(item.stat_atual_imovel == "R");
         if (item.stat_atual_imovel == "R" && GerenciadorObjetos.EstaNullOuMinValue(item.data_alteracao))
            item.data_alteracao = DateTime.Today;

         if (item.stat_atual_imovel == "D") item.data_alteracao = null;
      }


      /// <summary>
      /// Opens the employee list as a modal popup that writes the chosen vendor back into
      /// vendedorComboBox.
      /// </summary>
      private void vendedorPesquisaButton_Click(object sender, RoutedEventArgs e)
      {
         var listaVendedores = new ListaFuncionarios
         {
            ListaBaseTela =
            {
               AbertaComoPopup = true,
               ComboBoxRetornoPesquisa = vendedorComboBox,
               TipoComboBoxItem = typeof(FuncionariosItem),
            }
         };

         var popup = new Popup(listaVendedores, Window.GetWindow(this));
         popup.ShowDialog();
      }

      /// <summary>
      /// Opens the relationship list filtered by 'C' as a modal popup, then rebuilds the client
      /// list so that entries added in the popup can be chosen.
      /// </summary>
      private void clientePesquisaButton_Click(object sender, RoutedEventArgs e)
      {
         var listaClientes = new ListaRelacionamentos('C')
         {
            ListaBaseTela =
            {
               AbertaComoPopup = true,
               ComboBoxRetornoPesquisa = clienteComboBox,
               TipoComboBoxItem = typeof(RelacionamentosItem),
            }
         };

         var popup = new Popup(listaClientes, Window.GetWindow(this));
         popup.ShowDialog();

         // Recarrega lista de cliente
         var cliente = clienteComboBox.SelectedValue;
         // Rebuilt with the same active-client filter used on load but an empty placeholder text;
         // the selection is kept across the rebind.
         clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens;
         clienteComboBox.SelectedValue = cliente;
      }
      #endregion
   }
}
