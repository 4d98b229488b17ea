/*
 * Lists one company's sales in a searchable ListaBase grid and runs the list's operations on a
 * sale: cloning it, cancelling it and deleting it permanently. Colecao reads sales from the shared
 * entity context, using a date period and the client, seller, payment and access-point values kept
 * as static fields on SelecaoFiltroVenda. CarregarListaBase builds the grid around those rows and
 * wires its buttons and events. When the filter dialog succeeds, its handler stores the dialog's
 * Filtro, reloads the grid and redraws the filter labels through exibeFiltrosAtivos. Cloning and
 * cancelling move product stock through GerenciadorEstoqueProdutos and call the static credit
 * helpers, which add or remove pet-care and aesthetic-session credits, before one SaveChanges on
 * the shared context.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Cash;
using Cash.Utilitarios;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.Venda.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;


namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// One RalritorEntidades context serves loading, cloning, cancelling, deleting and the refresh
    /// clean-up. Because of that, any SaveChanges made here also commits whatever else is pending
    /// in that context.
    /// </summary>
    public class ListaVendas : UserControl, ILista
    {
        public static bool AbertaModoLancamento;
        /// <summary>
        /// Either constructor sets this. The default constructor opens its own context on the
        /// login's connection string, while the other reuses the caller's context.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Created again by every call to CarregarListaBase and exposed read-only through
        /// ListaBaseTela.
        /// </summary>
        private ListaBase listaBaseTela ;
        /// <summary>
        /// Stays null until the filter dialog first succeeds. While it is null, Colecao resets the
        /// period and every filter to defaults; after that, Colecao honours the stored filter
        /// values and also applies this predicate in memory.
        /// </summary>
        private Func<object, bool> filtro ;
        /// <summary>
        /// The permission enum value that guards this sales list screen.
        /// </summary>
        public  Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_VendaTL; } } 
        public  ListaBase ListaBaseTela { get => listaBaseTela; private set => listaBaseTela = value; }
        /// <summary>
        /// The getter queries the database again on every read, so each grid refresh reloads the
        /// rows with the current static filter values.
        /// </summary>
        public IEnumerable<object> Colecao 
        { 
            get
            {
                List<ralritor_venda> lista = new System.Collections.Generic.List<ralritor_venda>();   
                // No filter chosen yet, so a default period is built from the company's own sale
                // dates and the four code filters are cleared. These values are static on
                // SelecaoFiltroVenda, so the reset is visible to anything else that reads them.
                if (Filtro == null)
                {
                    DateTime dataInicial = DateTime.Today;
                    DateTime dataFinal = DateTime.Today;
                    // When the company has no sales at all, the period stays today to today.
                    if (Contexto.ralritor_venda.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                    {
                        // Distinct sale dates of the company, kept as a query. The Min, Max and
                        // Any calls below each run as a separate database query.
                        IQueryable<DateTime?> listaDatas =  Contexto.ralritor_venda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Select(q => q.data_venda).Distinct(); 

                        // In the real-estate buy/sell activity, the period starts at the earliest
                        // sale, so the whole sales history is listed.
                        if (Login.AtividadeImobiliariaCompraVenda) dataInicial = listaDatas.Min() ?? DateTime.Today;
                        // If no sale is dated at or after the start, the start moves back to the
                        // day of the latest sale. Example: today is the 10th and the last sale was
                        // on the 7th at 15:00; the start becomes the 7th at midnight, so the
                        // default list is not empty.
                        if (!listaDatas.Any(p => p.Value >= dataInicial)) dataInicial = (listaDatas.Max() ?? DateTime.Today).Date;
                        // The end takes the latest sale's full timestamp. The next assignment only
                        // compares it with today.
                        dataFinal = listaDatas.Max() ?? DateTime.Today;
                    }

                    SelecaoFiltroVenda.DataInicialAtual = dataInicial;
                    // The stored end is never earlier than today. With a last sale on the 7th and
                    // today the 10th, the default period runs from the 7th to the 10th.
                    SelecaoFiltroVenda.DataFinalAtual = dataFinal < DateTime.Today ? DateTime.Today : dataFinal;
                    SelecaoFiltroVenda.ClienteAtual = 0;
                    SelecaoFiltroVenda.VendedorAtual = 0;
                    SelecaoFiltroVenda.FormaPagamentoAtual = 0;
                    SelecaoFiltroVenda.PontoAcessoAtual = 0;
                    // One day is added and the query uses a strict less-than, so every sale on the
                    // final day is included, even one at 23:59.
                    DateTime dataFinalComHora = SelecaoFiltroVenda.DataFinalAtual.AddDays(1);
                    // Newest sales come first. When two sales share the same timestamp, the higher
                    // company sale number comes first.
                    lista = new List<ralritor_venda>(Contexto.ralritor_venda
                        .Where(p => p.data_venda >= SelecaoFiltroVenda.DataInicialAtual 
                                    && p.data_venda < dataFinalComHora 
                                    && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                        .OrderByDescending(p => p.data_venda)
                        .ThenByDescending(p => p.nume_venda_empresa));
                }
                else
                {
                    // Uses the same whole-day end as the default branch. A stored filter value of
                    // 0 means that criterion is ignored; any other value must equal the sale's
                    // column.
                    DateTime dataFinalComHora = SelecaoFiltroVenda.DataFinalAtual.AddDays(1);
                    lista = new List<ralritor_venda>(Contexto.ralritor_venda
                        .Where(p => p.data_venda >= SelecaoFiltroVenda.DataInicialAtual 
                                    && p.data_venda < dataFinalComHora
                                    && (SelecaoFiltroVenda.ClienteAtual == 0 || p.codi_relacionamento_cliente == SelecaoFiltroVenda.ClienteAtual)
                                    && (SelecaoFiltroVenda.VendedorAtual == 0 || p.codi_funcionario_vendedor == SelecaoFiltroVenda.VendedorAtual)
                                    && (SelecaoFiltroVenda.FormaPagamentoAtual == 0 || p.codi_forma_pagamento == SelecaoFiltroVenda.FormaPagamentoAtual)
                                    && (SelecaoFiltroVenda.PontoAcessoAtual == 0 || p.codi_ponto_de_acesso == SelecaoFiltroVenda.PontoAcessoAtual)
                                    && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                        .OrderByDescending(p => p.data_venda)
                        .ThenByDescending(p => p.nume_venda_empresa));
                }
                
                // With a predicate set, the loaded rows are filtered again in memory and a
                // deferred sequence over the list is returned. Otherwise a copy of the list is
                // returned.
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }
        public Func<object, bool> Filtro { get => filtro; set => filtro = value; }
        /// <summary>
        /// Caption passed to ListaBase. Both constructors leave it as Vendas.
        /// </summary>
        private string Titulo = "Vendas";

        /// <summary>
        /// Builds the grid from Colecao, which also writes the default period, and only then fills
        /// the filter labels. This order matters because exibeFiltrosAtivos reads title labels that
        /// CarregarListaBase creates.
        /// </summary>
        public ListaVendas()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            CarregarListaBase(Colecao);
            exibeFiltrosAtivos();
        }
        /// <summary>
        /// Reuses the caller's context and lists only the company's sales with status F. They are
        /// loaded at once, with no ordering, and the filter labels are not filled in here.
        /// </summary>
        public ListaVendas(RalritorEntidades contexto)
        {
            Titulo = "Vendas";
            Contexto = contexto;
            List<object> container = Contexto.ralritor_venda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.situ_venda == "F").ToList<object>();
            CarregarListaBase(container);
        }

        /// <summary>
        /// Builds the grid columns. The widths are fractions handed to ColunaTexto, and which
        /// columns appear depends on the activity flags, the system name and the NFC-e and NF-e
        /// parameters. The NFC-e and NF-e parameters also decide which search options
        /// CarregarListaBase adds.
        /// </summary>
        private IEnumerable<DataGridColumn> Colunas()
        {
            List<DataGridColumn> dataGridColumns = new List<DataGridColumn>
            {
                new ColunaTexto("Número", new Binding("nume_venda_empresa"), 0.1, AlinhamentoColuna.Centro),
                new ColunaTexto("Data/Hora ", new Binding("data_venda"), 0.2, AlinhamentoColuna.Esquerda)
            };
            // The frentista ticket column appears only for the fuel-station activity.
            if (Login.AtividadePostoCombustivel) dataGridColumns.Add(new ColunaTexto("TickFrent", new Binding("nume_ticket_frentista"), 0.1, AlinhamentoColuna.Direita));
            // In the GOURMET system the observation column is headed Mesa/Comanda and widened to
            // 0.50, while the consumer column narrows from 0.35 to 0.25.
            if(Login.NomeSistema.ToUpper() == "GOURMET")
            {
                dataGridColumns.Add(new ColunaTexto("Consumidor/Cliente", new Binding("nome_consumidor"), 0.25, AlinhamentoColuna.Esquerda));
                dataGridColumns.Add(new ColunaTexto("Mesa/Comanda", new Binding("obse_venda"), 0.50, AlinhamentoColuna.Esquerda));
            }
            else
            {
                dataGridColumns.Add(new ColunaTexto("Consumidor/Cliente", new Binding("nome_consumidor"), 0.35, AlinhamentoColuna.Esquerda));
                dataGridColumns.Add(new ColunaTexto("Observação", new Binding("obse_venda"), 0.15, AlinhamentoColuna.Esquerda));
            }
            // Binds through the payment-form navigation property to show its description.
            dataGridColumns.Add(new ColunaTexto("Forma de Pagamento", new Binding("cash_forma_pagamento.desc_forma_pagamento"), 0.2, AlinhamentoColuna.Esquerda));
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFCE_SN) == "S") dataGridColumns.Add(new ColunaTexto("NFC-e", new Binding("nume_nfce"), 0.1, AlinhamentoColuna.Centro));
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFE_SN) == "S") dataGridColumns.Add(new ColunaTexto("NF-e", new Binding("nume_nfe"), 0.1, AlinhamentoColuna.Centro));
            dataGridColumns.Add(new ColunaTexto("Valor Bruto", new Binding("valo_bruto") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Centro));
            dataGridColumns.Add(new ColunaTexto("Desconto", new Binding("valo_desconto") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Centro));
            dataGridColumns.Add(new ColunaTexto("Valor Líquido", new Binding("valo_liquido") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Centro));
            // ConversorSituacaoVenda turns the one-letter status into the text shown.
            dataGridColumns.Add(new ColunaTexto("Status", new Binding("situ_venda") { Converter = new ConversorSituacaoVenda() }, 0.15, AlinhamentoColuna.Centro));
            return dataGridColumns;
        }
        /// <summary>
        /// Builds the ListaBase for the given rows and wires every handler of the screen. It ends
        /// by placing the grid as this control's child, so nothing is visible until that last line
        /// runs.
        /// </summary>
        private void CarregarListaBase(IEnumerable<object> ColecaoVenda)
        {
            // Sets the ObjectContext command timeout to 760 seconds. It applies to every later
            // query through this context, including the Colecao reloads on refresh.
            Contexto.CommandTimeout = 760;
            // Static flag, written again from the company's pet/vet client-control parameter each
            // time a list is built.
            UtilizaPetVet = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_CONTROLE_DE_CLIENTES_PETVET) == "S";

            // The composite search window is created on this same context. Its success event,
            // wired below, is what turns Filtro from null into a predicate.
            ListaBaseTela = new ListaBase(Titulo, Contexto, ColecaoVenda, Colunas())
            {
                TipoJanelaRelatorio = typeof(RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheVenda),
                JanelaPesquisaComposta = new SelecaoFiltroVenda(Contexto, "PERIODO-ATIVO"),
            };
            // After a successful filter choice, Colecao switches to the branch that honours the
            // stored filter values. AtualizaLista(false) reloads the rows, and the labels are
            // redrawn afterwards.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (sender, e) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };
            // Colours each row by status: C is dark gray, any status other than F is red, and F is
            // black.
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null) return;
                ralritor_venda venda = args.Row.DataContext as ralritor_venda;
                args.Row.Foreground = venda != null && venda.situ_venda == "C" ? Brushes.DarkGray : venda.situ_venda != "F" ? Brushes.Red : Brushes.Black;
            };

            // The clone button is always added. Its handler checks the insert permission itself,
            // without showing a warning.
            ListaBaseTela.AdicionaNovoBotaoOperacao("Clonar Venda", "Ctrl L", ClonarVendaButton_OnClick, ListaBase.AlinhamentoBotao.Direita);
            // The permanent-delete button is added only for users who hold the
            // delete-cancelled-sale permission, checked without a warning.
            if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_ExcluirVendaCanceladaSN,
                TipoPermissao.Sim, exibeAviso: false)) ListaBaseTela.AdicionaNovoBotaoOperacao("Excluir Venda", "Ctrl X", ExcluirButton_OnClick, ListaBase.AlinhamentoBotao.Direita);
            // The option titles must stay identical to the case labels in AplicaPesquisa, which
            // picks the compared field by this text.
            ListaBaseTela.AdicionaParametroPesquisa("Data e Hora", "data_venda");
            ListaBaseTela.AdicionaParametroPesquisa("Nº Venda", "nume_venda_empresa", "D");
            ListaBaseTela.AdicionaParametroPesquisa("Consumidor", "nome_consumidor");
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFCE_SN) == "S") ListaBaseTela.AdicionaParametroPesquisa("Nº NFC-e", "nume_nfce");
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFE_SN) == "S") ListaBaseTela.AdicionaParametroPesquisa("Nº NF-e", "nume_nfe");

            // Filter titles come in label/value pairs at indexes 0 to 9. exibeFiltrosAtivos writes
            // the values at indexes 1, 3, 5 and 7, so adding or reordering a title here shifts
            // what it updates.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Vendedor:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Forma Pagamento:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Ponto de Acesso:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            // The grid's delete action is relabelled Cancelar and routed to
            // ListaBaseCancelaSelecionado, which marks the sale as cancelled instead of deleting
            // it. Real deletion has its own button.
            ListaBaseTela.ExcluiSelecionado += ListaBaseCancelaSelecionado;
            ListaBaseTela.excluirButton.Titulo = "Cancelar"; 
            
            // When the access point is tied to another company (a nonzero codi_empresa_venda
            // different from the logged company), sales can still be listed but the include button
            // is hidden.
            if (Login.PontoDeAcesso.codi_empresa_venda != 0 && Login.PontoDeAcesso.codi_empresa_venda != Login.EmpresaRegistrada.codi_empresa)
            {
                MensagemAlerta.Exibe($"Esse Ponto de Acesso NÃO TEM PERMISSÃO para lançar vendas para a Empresa {Login.EmpresaRegistrada.nome_razao_social}");
                ListaBaseTela.OcultaBotaoIncluir = true;
            }

            // At least one account of type C flagged as daily cash must exist, or the include
            // button is hidden. The Cash context is disposed right after this check.
            using (CashEntidades contextoCaixa = new CashEntidades(Login.ConexaoStringCash))
            {
                var listaCaixaDiario = contextoCaixa.cash_banco_caixa.Where(p => p.tipo_banco_caixa == "C" && p.stat_caixa_diario).ToList();
                if (!listaCaixaDiario.Any())
                {
                    MensagemAlerta.Exibe("Opa! Não há conta de Caixa Diário cadastrada. Portanto, não será possível efetuar vendas.");
                    ListaBaseTela.OcultaBotaoIncluir = true;
                }
            }
            // The report button is hidden unless the user holds the sales-report permission.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_EmiteRelatoriosDeVendasSN, TipoPermissao.Sim, exibeAviso: false)) ListaBaseTela.OcultaBotaoRelatorio = true;
            // On every list refresh, sales whose date equals DateTime.MinValue are deleted, items
            // first and then the sale, and saved at once. That SaveChanges also commits anything
            // else pending in the shared context.
            ListaBaseTela.ListaAtualizada += (o, args) =>
            {
                if (Contexto.ralritor_venda.Any(p => p.data_venda == DateTime.MinValue))
                {
                    Contexto.ralritor_venda.Where(p => p.data_venda == DateTime.MinValue).ToList().ForEach(q =>
                    {
                        q.ralritor_venda_item.ToList().ForEach(r => Contexto.ralritor_venda_item.DeleteObject(r));
                        Contexto.ralritor_venda.DeleteObject(q);
                    });
                    Contexto.SaveChanges();
                }
            };
            this.AddChild(ListaBaseTela);
        }
        /// <summary>
        /// Copies the selected sale into a new one with the current time and access point, no
        /// invoice links and no cash link at first. It copies both item lists, takes each item out
        /// of stock, numbers the clone and links it to an open daily cash before saving.
        /// </summary>
        private void ClonarVendaButton_OnClick(object sender, RoutedEventArgs e)
        {              
            // Without insert permission on the sales screen, the click does nothing and shows no
            // message.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_VendaTL, TipoPermissao.INCLUIR, exibeAviso: false)) return;
            ralritor_venda vend = (ralritor_venda)ListaBaseTela.GridPesquisa.SelectedItem;
            if (vend == null)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, selecione a Venda que deseja Clonar.");
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }           
         
            // A sale linked to an NFC-e or NF-e gets a question warning that the link is not
            // copied. In both questions, the second button aborts and returns focus to the search
            // box.
            if (!GerenciadorObjetos.EstaNuloOuZero(vend.codi_nfce) || !GerenciadorObjetos.EstaNuloOuZero(vend.codi_nfe))
            {
                if (MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, existe uma Nota Fiscal vinculada a essa Venda.\nA Nova Venda NÃO manterá esse vínculo.\nDeseja mesmo clonar a Venda {vend.nume_venda_empresa}?") == BotaoSelecao.Segundo)
                {
                    ListaBaseTela.TextoPesquisaTextBox.Focus();
                    return;
                }
            }
            else if (MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, deseja mesmo clonar a Venda {vend.nume_venda_empresa}?") == BotaoSelecao.Segundo)
            {
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
           
            // The clone is made in the same context. The fields set next clear or replace what
            // must not carry over from the original.
            ralritor_venda novaVenda = Titanium.Utilitarios.GerenciadorObjetos.ClonarEntidade(Contexto, vend, false);                      
            novaVenda.data_venda = DateTime.Now;
            novaVenda.situ_venda = "N";
            // One chained assignment sets all four invoice fields to null.
            novaVenda.nume_nfe = novaVenda.codi_nfe = novaVenda.nume_nfce = novaVenda.codi_nfce = null;
            novaVenda.codi_caixa_diario_controle = 0;
            novaVenda.codi_ponto_de_acesso = Titanium.Login.PontoDeAcesso.codi_ponto_de_acesso;
            // Iterates over a snapshot of the original's items, so the collection can change
            // during the loop without breaking it.
            foreach (ralritor_venda_item item in vend.ralritor_venda_item.ToList())
            {
                ralritor_venda_item novoItemVenda = Titanium.Utilitarios.GerenciadorObjetos.ClonarEntidade(Contexto, item, false);
                // Each cloned item is added to the new sale's collection, so it is inserted
                // together with the sale.
                novaVenda.ralritor_venda_item.Add(novoItemVenda);
                var codUnidMed = item.codi_unidade_medida;
                ralritor_produto produtoRef = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == item.codi_produto);
                var qtde = item.qtde_produto;
                // A quantity in the product's packaging unit is converted to base units. Example:
                // 2 packages of 12 move 24 units.
                if (codUnidMed == produtoRef.codi_unidade_medida_embalagem) qtde = item.qtde_produto * produtoRef.qtde_unidade_embalagem;
                // Cost is cust_unitario times the converted quantity, rounded to two places, with
                // a missing cost or quantity counted as 0. Example: 1.255 × 24 = 30.12.
                var precoCustoTotal = Math.Round((item.cust_unitario ?? 0) * qtde ?? 0,2);

                // Takes the quantity and cost out of stock on the clone's date under VENDA. When
                // stock is kept per company, the clone's company is passed; otherwise 0.
                GerenciadorEstoqueProdutos.AtualizaEstoque(produtoRef, item.codi_combinacao_grade ?? 0, novaVenda.data_venda.Value, -qtde.Value, -precoCustoTotal, "VENDA", Login.SeparaEstoquePorEmpresa ? novaVenda.codi_empresa.Value : (short)0, false, "B");

                #region Atualizar Estoque Parcela de Combo/Kit/Receita (SE HOUVER)
                // Components of a kit, combo or recipe also leave stock, but only when stock
                // control and kit sales are on and the production map does not handle ingredient
                // withdrawal.
                if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S"
                    && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) == "S"
                    && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_PRODUCAO_NA_BAIXA_DE_INSUMOS_E_INGREDIENTES_SN) != "S")
                {
                    foreach (ralritor_produto_composicao_item itemIngrediente in produtoRef.ralritor_produto_composicao_item)
                    {
                        var novoKitProduto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                        // Each component moves the sold quantity times its own quantity, valued at
                        // its current unit cost. Example: 24 units of a kit that uses 0.5 of a
                        // component move 12 of that component.
                        GerenciadorEstoqueProdutos.AtualizaEstoque(novoKitProduto, 0, novaVenda.data_venda.Value, -qtde.Value * itemIngrediente.qtde_produto, -itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (qtde.Value * itemIngrediente.qtde_produto), "VENDA", Login.SeparaEstoquePorEmpresa ? novaVenda.codi_empresa.Value : (short)0, false, "B");
                    }
                }
                #endregion
            }
            // Unregistered items are only copied and have no stock effect.
            foreach (ralritor_venda_item_nao_cad itemNaoCad in vend.ralritor_venda_item_nao_cad.ToList())
            {
                ralritor_venda_item_nao_cad novoItemNaoCad = Titanium.Utilitarios.GerenciadorObjetos.ClonarEntidade(Contexto, itemNaoCad, false);
                novaVenda.ralritor_venda_item_nao_cad.Add(novoItemNaoCad);
            }

            Contexto.ralritor_venda.AddObject(novaVenda);
            // The Max query reads the stored sales, so the clone gets the company's highest saved
            // number plus one; for example, 150 becomes 151.
            novaVenda.nume_venda_empresa = Contexto.ralritor_venda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(q => q.nume_venda_empresa) + 1;
            
            // The status N set earlier is replaced by A here, before any save.
            novaVenda.situ_venda = "A";
            //Precisa fora caixa aberto para clonar a venda ou finalizar na tela de pagamento
            var qtdeCaixaAberto = 0;

            // Both branches ask GerenciadorCaixaDiario for the current daily cash on the clone's
            // date and keep the returned value as the cash-control code. Any result below 1 stops
            // the clone with a message. The gourmet branch shows a single message, while the other
            // branch handles -3 separately.
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Cash.Parametros.E_UTILIZA_SISTEMA_GOURMET_SN) == "S")
            {
                using (var contexto = new CashEntidades(Titanium.Login.ConexaoStringCash))
                {
                    qtdeCaixaAberto = Cash.Movimento.CaixaDiario.GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(contexto, 0, novaVenda.data_venda.Value);

                    if (qtdeCaixaAberto < 1)
                    {
                        Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, não localizei Caixa Aberto).", CorFundo.Vermelho);
                        return;
                    }
                }
            }
            else
            {
                using (var contexto = new CashEntidades(Titanium.Login.ConexaoStringCash))
                {
                    qtdeCaixaAberto = Cash.Movimento.CaixaDiario.GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(contexto, 0, novaVenda.data_venda.Value);
                
                    if (qtdeCaixaAberto < 1)
                    {
                        if (qtdeCaixaAberto == -3) Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, não há Movimento de Caixa ABERTO para vincular a Venda.");
                        else Titanium.Controles.MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, selecione um Movimento de Caixa ABERTO para vincular a Venda.");
                        return;
                    }
                }
            }

            // Links the clone to the cash control found above. The single SaveChanges then stores
            // the sale, both item lists and any other pending change in the context.
            novaVenda.codi_caixa_diario_controle = qtdeCaixaAberto;
            Contexto.SaveChanges();

            ListaBaseTela.AtualizaLista();
            // Puts the clone's number into the search box, so the search text matches the new
            // sale.
            ListaBaseTela.TextoPesquisaTextBox.Text = novaVenda.nume_venda_empresa.ToString();
        }
        /// <summary>
        /// Copies the current static filter values into the value labels created in
        /// CarregarListaBase. The access-point label at index 9 is not written here.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroVenda.DataInicialAtual.ToShortDateString();
            // When start and end are equal, only one date is shown. Otherwise the end is appended
            // after " a ", so a period from the 7th to the 10th reads as those two short dates
            // joined by " a ".
            ListaBaseTela.ObterTituloFiltro(1).Content += $"{(SelecaoFiltroVenda.DataInicialAtual == SelecaoFiltroVenda.DataFinalAtual ? "" : " a " + SelecaoFiltroVenda.DataFinalAtual.ToShortDateString())}";
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroVenda.ClienteAtual == 0 ? "TODOS" : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroVenda.ClienteAtual).nome_razao_social;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroVenda.ClienteAtual == 0 ? Brushes.DarkGray : Brushes.Green;
            ListaBaseTela.ObterTituloFiltro(5).Content = SelecaoFiltroVenda.VendedorAtual == 0 ? "TODOS" : Contexto.geral_funcionario.First(p => p.codi_funcionario == SelecaoFiltroVenda.VendedorAtual).nome_funcionario;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroVenda.VendedorAtual == 0 ? Brushes.DarkGray : Brushes.Green;
            ListaBaseTela.ObterTituloFiltro(7).Content = SelecaoFiltroVenda.FormaPagamentoAtual == 0 ? "TODAS" : Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == SelecaoFiltroVenda.FormaPagamentoAtual).desc_forma_pagamento;
            ListaBaseTela.ObterTituloFiltro(7).Foreground = SelecaoFiltroVenda.FormaPagamentoAtual == 0 ? Brushes.DarkGray : Brushes.Green;
        }
        /// <summary>
        /// Cancels the selected sale. It validates the sale, asks for a justification, reverses its
        /// financial entries in Cash, then returns stock or reopens the linked work order, removes
        /// pet and aesthetic credits, sets status C and saves.
        /// </summary>
        private void ListaBaseCancelaSelecionado(object sender, EventArgs e)
        {
            ralritor_venda itemAtual = (ralritor_venda)ListaBaseTela.GridPesquisa.SelectedItem;
            if (itemAtual == null)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, selecione a Venda que deseja cancelar.");
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            
            #region Verifica Disponibilidade 
            // The checks run in order and the first failure stops: an already cancelled sale, a
            // missing cancel permission, then a sale not in status F that has items and whether
            // its observation contains Comanda:. That last case is refused as still open on the
            // table map.
            if (itemAtual.situ_venda == "C")
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, essa Venda já está CANCELADA.");
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            else if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_CancelaVendaSN, TipoPermissao.Sim, exibeAviso: false))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, você não tem permissão para Cancelar Venda.");
                return;
            }
            else if (itemAtual.situ_venda != "F" && itemAtual.ralritor_venda_item.Any() && !string.IsNullOrEmpty(itemAtual.obse_venda) && itemAtual.obse_venda.Contains("Comanda:"))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, essa venda está ESTÁ ABERTA no MAPA DE MESAS.");
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            else
            {
                //Verificando se a caixa está fechado
                var caixaRef = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == itemAtual.codi_caixa_diario_controle);

                // A cash control with a closing time set counts as closed; cancelling then needs
                // one more permission and a confirmation. A sale with no matching control skips
                // this check.
                if (caixaRef != null && !GerenciadorObjetos.EstaNullOuMinValue(caixaRef.data_hora_fechamento))
                {
                    if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_CancelarVendaDeCaixaDiarioFechadoSN, TipoPermissao.Sim, exibeAviso: false))
                    {
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, você não tem permissão para Cancelar Venda vinculada a um Caixa Diário FECHADO.");
                        return;
                    }
                    if (MensagemAlerta.Pergunta($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, esse lançamento pertence a um Caixa Diário FECHADO.\nVocê quer mesmo cancelá-la ? ") == BotaoSelecao.Segundo) return;
                }

                // An invoice link only adds a confirmation. The second button aborts the cancel.
                if ((!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_nfe) || !GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_nfce))
                    && MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, essa  Venda gerou uma Nota Fiscal.\nVocê quer mesmo cancelá-la ? ") == BotaoSelecao.Segundo) return;

                // Any devolution not in status C blocks the cancel. The message lists the
                // devolution codes, so 12 and 15 become "12, 15.", with plural wording when there
                // is more than one.
                if ((itemAtual.ralritor_devolucao_venda.Any(p => p.situ_devolucao != "C")))
                {
                    var listaDevol = itemAtual.ralritor_devolucao_venda.Where(p => p.situ_devolucao != "C").ToList();
                    string erroCancelamento = $"Esta VENDA POSSUI uma DEVOLUÇÃO.\nVocê DEVE CANCELAR esta devolução \npara poder CANCELAR esta VENDA.\nCódigo da Devolução: ";
                    if (listaDevol.Count() > 1)
                        erroCancelamento = $"Esta VENDA POSSUI DEVOLUÇÕES.\nVocê DEVE CANCELAR estas devoluçoes\npara poder CANCELAR esta VENDA.\nCódigo das Devoluções: ";
                    erroCancelamento += listaDevol.Select(p => p.codi_devolucao_venda.ToString()).ToList().Aggregate((a, b) => $"{a}, {b}") + ".";
                    MensagemAlerta.Exibe(erroCancelamento);
                    return;
                }
            }
            #endregion

            #region Justificar cancelamento 
            bool cancelamentoAutorizado = false;
            // The justification dialog is modal and owned by this control's window. Only its
            // success event authorizes the cancel.
            var selecao = new SelecaoJustificaCancelamento(itemAtual, Contexto) { Owner = System.Windows.Window.GetWindow(this) };
            selecao.SelecaoSucesso += (sender2, e2) =>
            {
                cancelamentoAutorizado = true;
                // The observation is replaced by a CANC: stamp holding the user name cut to 15
                // characters, the current time and the justification, and the cancel date becomes
                // today. These edits stay pending until the final SaveChanges.
                itemAtual.obse_venda = "CANC:" + Titanium.Utilitarios.TrataString.Trunca(Login.UsuarioRegistrado.nome_usuario, 15) + " " + DateTime.Now.ToString() + " Just:" + selecao.justificativaTextBox.Text;
                itemAtual.data_cancelamento = DateTime.Today;
            };

            selecao.ShowDialog();
            if (!cancelamentoAutorizado) return;
            #endregion

            // Kept before the reversal, so the stock moves below use the original sale date.
            DateTime? dataVenda = itemAtual.data_venda;

            #region Estornar em Cash financeiro     
            // Each parcel is removed from the financial records through a separate Cash context.
            // If any removal reports failure, the method returns before saving that context or the
            // sale.
            using (CashEntidades contexto1 = new CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                foreach (var parcela in itemAtual.ralritor_venda_parcela.ToList())
                {
                    if (!ParcelaItem.ExcluiParcelaVendaDoFinanceiro(contexto1, parcela, true))
                    {
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, não foi possível Estornar os lançamentos Financeiros decorrentes da Venda.\nPortanto ela NÃO PODE SER CANCELADA.");
                        ListaBaseTela.TextoPesquisaTextBox.Focus();
                        return;
                    }
                }
                contexto1.SaveChanges();
            }
            #endregion

            #region Baixa estoque  / Zerar ordem de serviço 
            // A sale tied to a workshop service order reopens that order with status F and clears
            // its sale link. In that case no item is processed and no stock moves.
            if (itemAtual.codi_ordem_servico_oficina > 0)
            {
                var itemOKOficina = Contexto.ralritor_o_s_oficina.FirstOrDefault(p => p.codi_ordem_servico_oficina == itemAtual.codi_ordem_servico_oficina); 
                if (itemOKOficina != null)
                {
                    itemOKOficina.situ_ordem_servico_oficina = "F";
                    itemOKOficina.codi_venda = 0;
                }
            }
            else
            {
                // Reverses each item the way cloning takes it out, but with a positive quantity so
                // it goes back into stock, dated on the original sale.
                foreach (var itemProduto in itemAtual.ralritor_venda_item.ToList())
                {

                    var codUnidMed = itemProduto.codi_unidade_medida;
                    var qtde = itemProduto.qtde_produto;
                    // Same packaging conversion as in cloning, read here through the item's
                    // product navigation property.
                    if (codUnidMed == itemProduto.ralritor_produto.codi_unidade_medida_embalagem) qtde = itemProduto.qtde_produto * itemProduto.ralritor_produto.qtde_unidade_embalagem;
                    var precoCustoTotal = Math.Round((itemProduto.cust_unitario ?? 0) * qtde ?? 0, 2);

                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto.ralritor_produto, itemProduto.codi_combinacao_grade ?? 0, dataVenda.Value, qtde.Value, -precoCustoTotal, "VENDA", Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa.Value : (short)0, false, "B");

                    #region Atualizar Estoque Parcela de Combo/Kit/Receita (SE HOUVER)
                    // Kit, combo and recipe components come back under the same three parameters,
                    // and only when the product has components.
                    if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S"
                        && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) == "S"
                        && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_PRODUCAO_NA_BAIXA_DE_INSUMOS_E_INGREDIENTES_SN) != "S"
                        && itemProduto.ralritor_produto.ralritor_produto_composicao_item.Any())
                    {
                        foreach (ralritor_produto_composicao_item itemIngrediente in itemProduto.ralritor_produto.ralritor_produto_composicao_item)
                        {
                            ralritor_produto produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                            GerenciadorEstoqueProdutos.AtualizaEstoque(produto, 0, dataVenda.Value, qtde.Value * itemIngrediente.qtde_produto, itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (qtde.Value * itemIngrediente.qtde_produto), "VENDA", Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa.Value : (short)0, false, "B");
                        }
                    }
                    #endregion
                    // For real-estate buy/sell, a property not sold through a pre-sale is made
                    // available again (status D). Its price and change dates are cleared, a cancel
                    // note goes into info_adicionais, and its exclusive-supplier and NCM codes are
                    // zeroed.
                    if (Titanium.Login.AtividadeImobiliariaCompraVenda) //Imovel lançado pela venda
                    {
                        if (Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda))
                        {
                            itemProduto.ralritor_produto.stat_atual_imovel = "D"; //Disponível
                            itemProduto.ralritor_produto.data_preco = itemProduto.ralritor_produto.data_alteracao = null;
                            itemProduto.ralritor_produto.info_adicionais = $"CANCELADA A VENDA Nº {itemAtual.nume_venda_empresa} {DateTime.Now.ToString()} {Titanium.Utilitarios.TrataString.Trunca(Login.UsuarioRegistrado.nome_usuario, 15)}";
                            itemProduto.ralritor_produto.codi_fornecedor_exclusivo = itemProduto.ralritor_produto.codi_ncm = 0;
                        }
                    }

                    #region Combustivel -> Baixa leitura abast
                    // For fuel, the pump reading's sold litres drop by the raw item quantity,
                    // without the packaging conversion.
                    if (itemProduto.codi_leitura_abastecimento > 0)
                    {
                        var leit = Contexto.ralritor_leitura_abastecimento.FirstOrDefault(p => p.codi_leitura_abastecimento == itemProduto.codi_leitura_abastecimento);
                        if (leit != null) leit.qtde_litros_venda -= itemProduto.qtde_produto ?? 0;
                    }
                    #endregion

                    // Both credit helpers are called with EXCLUIR to remove credits this item
                    // created. Each returns at once when its parameter is off.
                    CreditoBanhoETosa(Contexto, itemProduto, qtde.Value, "EXCLUIR");
                    CreditoEsteticaDepilacao(Contexto, itemProduto, qtde.Value, "EXCLUIR");
                }
            }
            #endregion

            // Status C and the cleared pre-sale link are saved together with every change queued
            // above in one SaveChanges.
            itemAtual.situ_venda = "C";
            itemAtual.codi_prevenda = 0;

            Contexto.SaveChanges();
            MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, Ok. Venda nº {itemAtual.nume_venda_empresa} cancelada com sucesso.", CorFundo.Verde);

        }
        /// <summary>
        /// Deletes a cancelled sale and its items for good. It first checks that none of its
        /// parcels is tied to a closed daily cash, to a receivable with receipts, adjustments or a
        /// grouping, or to a cheque that already has account entries.
        /// </summary>
        private void ExcluirButton_OnClick(object Sender, RoutedEventArgs E)
        {
            ralritor_venda itemAtual = (ralritor_venda)this.ListaBaseTela.GridPesquisa.SelectedItem;

            // No selection, or a sale not in status C, stops the delete with a message.
            if (itemAtual == null)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, selecione o Lançamento que deseja EXCLUIR.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            else if (itemAtual.situ_venda != "C")
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, somente Vendas CANCELADAS podem ser excluídas.", CorFundo.Vermelho);
                return;
            }

            bool continua = true;
            using (Cash.CashEntidades contextoCash = new CashEntidades(Titanium.Login.ConexaoStringCash))
            {
                // The closed-cash check keeps looping so further parcels are still checked. The
                // receivable and cheque checks stop at their first problem with break. Any failure
                // leaves continua false.
                foreach (var parcela in itemAtual.ralritor_venda_parcela.ToList())
                {
                    //Verificação caixa fechado
                    if (!GerenciadorObjetos.EstaNuloOuZero(parcela.codi_caixa_diario))
                    {
                        var caixaDiario = contextoCash.cash_caixa_diario.FirstOrDefault(p => p.codi_caixa_diario == parcela.codi_caixa_diario);
                        // Closed means the cash control has a closing time that is neither null
                        // nor DateTime.MinValue.
                        if (caixaDiario != null && caixaDiario.cash_caixa_diario_controle != null && !GerenciadorObjetos.EstaNullOuMinValue(caixaDiario.cash_caixa_diario_controle.data_hora_fechamento))
                        {
                            MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, o Caixa Diário {caixaDiario.cash_caixa_diario_controle.cash_banco_caixa.nume_codigo_reduzido}, movimento nº {caixaDiario.cash_caixa_diario_controle.nume_caixa_diario_controle} já ESTÁ FECHADO. Portanto o Lançto nº {caixaDiario.codi_caixa_diario} NÃO PODE ser estornado automaticamente.");
                            continua = false;
                        }
                    }
                    //Verificação Conta a Receber
                    if (!GerenciadorObjetos.EstaNuloOuZero(parcela.codi_conta_receber))
                    {
                        var itemPesquisado = contextoCash.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == parcela.codi_conta_receber);
                        if (itemPesquisado != null)
                        {
                            // Receipts or deductions/additions on the receivable block deletion,
                            // and so does membership in a grouping.
                            if (itemPesquisado.cash_conta_receber_recebimento.Any() || itemPesquisado.cash_conta_receber_dedu_acres.Any())
                            {
                                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, não é possível excluir a Conta a Receber nº {itemPesquisado.codi_conta_receber} porque há recebimentos ou acréscimos/descontos lançados.\nAcesse a conta a receber, exclua esses lançamentos e tente novamente.");
                                continua = false;
                                break;
                            }
                            else if (!GerenciadorObjetos.EstaNuloOuZero(itemPesquisado.codi_agrupamento))
                            {
                                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, não é possível excluir a Conta a Receber nº {itemPesquisado.codi_conta_receber} porque foi incluída no Agrupadamento nº {itemPesquisado.codi_agrupamento}.\n Somente depois de desagrupá-la, a Venda poderá ser excluída.");
                                continua = false;
                                break;
                            }
                        }
                    }
                    //Verificação Cheque
                    if (!GerenciadorObjetos.EstaNuloOuZero(parcela.codi_cheque_recebido))
                    {
                        var chequeRecebido = contextoCash.cash_cheque_recebido.FirstOrDefault(p => p.codi_cheque == parcela.codi_cheque_recebido);
                        if (chequeRecebido != null)
                        {
                            // A cheque that already has current-account entries counts as settled
                            // and blocks deletion.
                            if (chequeRecebido.cash_conta_corrente.Any())
                            {
                                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, não é possível excluir oCHEQUE RECEBIDO " + chequeRecebido.nume_cheque + " porque já foi baixado. Acesse o cheque, exclua sua baixa e tente novamente.");
                                continua = false;
                                break;
                            }
                        }
                    }
                }
            }
            
            // A failed check returns without asking. Otherwise the second button cancels the
            // delete.
            if (!continua || MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, tem certeza que quer EXCLUIR DEFINITIVAMENTE\na Venda nº {itemAtual.nume_venda_empresa} ?", CorFundo.Verde) == BotaoSelecao.Segundo) return;

            // Items are deleted before the sale, and both deletions go in one SaveChanges.
            itemAtual.ralritor_venda_item.ToList().ForEach(Contexto.ralritor_venda_item.DeleteObject);
            Contexto.ralritor_venda.DeleteObject(itemAtual);

            Contexto.SaveChanges();
            MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Ok. A venda nº {itemAtual.nume_venda_empresa} foi EXCLUÍDA do Banco de Dados.");
        }
        /// <summary>
        /// Matches a sale against the search text without accents. The search option picks which
        /// field is compared; the gross and net values are always added to the text searched.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // An empty or blank search text accepts every row.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            string stringPesquisada = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            ralritor_venda item = (ralritor_venda)o;
            string itemString = item.nume_venda_empresa.ToString();
            // By default the text joins the number, consumer and observation with underscores.
            itemString = $"{itemString}_{item.nome_consumidor}_{item.obse_venda}";
            // The option is told by its title, as the NFC-e and NF-e entries are there only when
            // their parameters are on; "Data e Hora" keeps the combined default text.
            switch ((ListaBaseTela.ParametroPesquisaComboBox.SelectedItem as ComboBoxItem)?.Content as string)
            {
                case "Nº Venda":
                    // The number options narrow the text to the single number only when the search
                    // parses to a positive number contained in it; otherwise the combined default
                    // text stays. Example: searching 123 on sale 1234 compares 1234 plus the
                    // values added below.
                    double.TryParse(stringPesquisada, out double valorBase);
                    if (valorBase > 0 && item.nume_venda_empresa.ToString().Contains(stringPesquisada)) itemString = item.nume_venda_empresa.ToString();
                    break;
                case "Consumidor":
                    // The Consumidor option compares only the name, plus the values appended
                    // below.
                    itemString = item.nome_consumidor;
                    break;
                case "Nº NFC-e":
                    double.TryParse(stringPesquisada, out valorBase);
                    if (valorBase > 0 && item.nume_nfce.ToString().Contains(stringPesquisada)) itemString = item.nume_nfce.ToString();
                    break;
                case "Nº NF-e":
                    double.TryParse(stringPesquisada, out valorBase);
                    if (valorBase > 0 && item.nume_nfe.ToString().Contains(stringPesquisada)) itemString = item.nume_nfe.ToString();
                    break;
            }
            // Gross and net values are appended in their ToString form, so a typed amount also
            // matches.
            itemString = $"{itemString}_{item.valo_bruto.ToString()}_{item.valo_liquido.ToString()}";
            // Both sides lose their accents, and the row text is upper-cased before the Contains
            // test.
            return TrataString.RemoveAcentos(itemString).ToUpper().Contains(stringPesquisada);
        }
        #region Funções Auxiliares

        /// <summary>
        /// Static flag, written by CarregarListaBase from the pet/vet parameter.
        /// </summary>
        public static bool UtilizaPetVet = false;
        /// <summary>
        /// Adds or removes pet bath and grooming credits for one sold item. Operacao EXCLUIR
        /// deletes; any other value creates. It returns true only when a credit was created, and
        /// new or deleted records stay pending in the given context until the caller saves.
        /// </summary>
        public static bool CreditoBanhoETosa(RalritorEntidades contexto, ralritor_venda_item itemProdutoVendido, decimal qtdeUnidadeVendida, string operacao)
        {
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_CONTROLE_DE_CLIENTES_PETVET) != "S") return false;
            bool gerouCredito = false;
            var Contexto = contexto;
            ralritor_animal_atendimento itemAtend;

            if (operacao == "EXCLUIR") //Ao excluir a venda, excluir também o crédito lançado no sistema pet vet
            {
                // A bath or grooming product is matched by sale, product and the exact credited
                // quantity, and only the first match is deleted.
                if (itemProdutoVendido.ralritor_produto.stat_banho_petvet || itemProdutoVendido.ralritor_produto.stat_tosa_petvet)
                {
                    var pesquisaAtendimentoPetVet = Contexto.ralritor_animal_atendimento.FirstOrDefault(p => p.codi_venda == itemProdutoVendido.codi_venda
                                                                                                    && p.codi_produto == itemProdutoVendido.codi_produto
                                                                                                    && p.qtde_credito_produto == qtdeUnidadeVendida);
                    if (pesquisaAtendimentoPetVet != null) Contexto.ralritor_animal_atendimento.DeleteObject(pesquisaAtendimentoPetVet);
                }
                else
                {
                    foreach (var itemIngrediente in itemProdutoVendido.ralritor_produto.ralritor_produto_composicao_item)
                    {
                        // Otherwise each component is looked up with the quantity creation would
                        // have given it: the sold quantity times the component quantity, truncated
                        // to short. Example: 2 × 1.5 gives 3.
                        short qtdeCreditada = (short)(qtdeUnidadeVendida * itemIngrediente.qtde_produto);
                        var pesquisaAtendimentoPetVet = Contexto.ralritor_animal_atendimento.FirstOrDefault(p => p.codi_venda == itemProdutoVendido.codi_venda
                                                                                                        && p.codi_produto == itemIngrediente.codi_produto_item
                                                                                                        && p.qtde_credito_produto == qtdeCreditada);
                        if (pesquisaAtendimentoPetVet != null) Contexto.ralritor_animal_atendimento.DeleteObject(pesquisaAtendimentoPetVet);
                    }
                }
            }
            else //Ao finalizar venda gera o crédito para o controle Pet Vet por tipo de serviço
            {
                if (itemProdutoVendido.ralritor_produto.stat_banho_petvet || itemProdutoVendido.ralritor_produto.stat_tosa_petvet)
                {                 
                    // When the sale has no animal, a warning is shown and no credit is created.
                    if (GerenciadorObjetos.EstaNuloOuZero(itemProdutoVendido.ralritor_venda.codi_animal))
                    {
                        Titanium.Controles.MensagemAlerta.Exibe("O Animal Pet não foi informado. Portanto não será gerado o Crédito de \n" + itemProdutoVendido.ralritor_produto.nome_produto, CorFundo.Vermelho);
                        return false;
                    }

                    // The credit takes the sale's date and time of day, its seller and the
                    // quantity truncated to short. Its type is B for bath, otherwise O for
                    // grooming.
                    itemAtend = new ralritor_animal_atendimento
                    {
                        codi_venda = itemProdutoVendido.codi_venda,
                        codi_animal = (short)itemProdutoVendido.ralritor_venda.codi_animal,
                        codi_empresa = itemProdutoVendido.ralritor_venda.codi_empresa,
                        codi_funcionario = itemProdutoVendido.ralritor_venda.codi_funcionario_vendedor,
                        codi_produto = itemProdutoVendido.codi_produto,
                        data_atendimento = itemProdutoVendido.ralritor_venda.data_venda,
                        hora_atendimento = itemProdutoVendido.ralritor_venda.data_venda.Value.TimeOfDay,
                        qtde_credito_produto = (short)qtdeUnidadeVendida,
                        tipo_atendimento = itemProdutoVendido.ralritor_produto.stat_banho_petvet ? "B" : itemProdutoVendido.ralritor_produto.stat_tosa_petvet ? "O" : "N",
                        obse_atendimento = "Venda nº " + itemProdutoVendido.ralritor_venda.nume_venda_empresa + " (" + itemProdutoVendido.ralritor_produto.nome_produto + ")"
                    };
                    Contexto.ralritor_animal_atendimento.AddObject(itemAtend);
                    gerouCredito = true;
                }
                else
                {
                    // For a composed product, each component flagged as bath or grooming gets its
                    // own credit. The animal check sits inside the loop, so a missing animal stops
                    // on the first component; a product with no components gets neither a warning
                    // nor a credit.
                    foreach (var itemIngrediente in itemProdutoVendido.ralritor_produto.ralritor_produto_composicao_item)
                    {
                        ralritor_produto produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                        if (GerenciadorObjetos.EstaNuloOuZero(itemProdutoVendido.ralritor_venda.codi_animal))
                        {
                            Titanium.Controles.MensagemAlerta.Exibe("O Animal Pet não foi informado. Portanto não será gerado o Crédito de \n" + produto.nome_produto, CorFundo.Vermelho);
                            return false;
                        }
                        if (produto.stat_banho_petvet || produto.stat_tosa_petvet)
                        {
                            itemAtend = new ralritor_animal_atendimento
                            {
                                codi_venda = itemProdutoVendido.codi_venda,
                                codi_animal = (short)itemProdutoVendido.ralritor_venda.codi_animal,
                                codi_empresa = itemProdutoVendido.ralritor_venda.codi_empresa,
                                codi_funcionario = itemProdutoVendido.ralritor_venda.codi_funcionario_vendedor,
                                codi_produto = itemIngrediente.codi_produto_item,
                                data_atendimento = itemProdutoVendido.ralritor_venda.data_venda,
                                hora_atendimento = itemProdutoVendido.ralritor_venda.data_venda.Value.TimeOfDay,
                                qtde_credito_produto = (short)(qtdeUnidadeVendida * itemIngrediente.qtde_produto),
                                tipo_atendimento = produto.stat_banho_petvet ? "B" : produto.stat_tosa_petvet ? "O" : "N",
                                obse_atendimento = "Venda nº " + itemProdutoVendido.ralritor_venda.nume_venda_empresa + " (" + itemProdutoVendido.ralritor_produto.nome_produto + ")"
                            };
                            Contexto.ralritor_animal_atendimento.AddObject(itemAtend);
                            gerouCredito = true;
                        }
                    }
                }
            }

            return gerouCredito;
        }
        /// <summary>
        /// Same add/remove pattern for aesthetic and laser session credits, returning true only
        /// when a credit was created and leaving the save to the caller.
        /// </summary>
        public static bool CreditoEsteticaDepilacao(RalritorEntidades contexto, ralritor_venda_item itemProdutoVendido, decimal qtdeUnidadeVendida, string operacao)
        {
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_CONTROLE_DE_CLIENTES_DEPILACAO_SN) != "S") return false;
            // Sales dated before the fixed cutoff in this line are skipped for both creating and
            // removing credits.
            if (itemProdutoVendido.ralritor_venda.data_venda.Value.Date < new DateTime(2024, 11, 1)) return false;
            bool gerouCredito = false;
            var Contexto = contexto;
            ralritor_estetica_depilacao itemEstetica;

            if (operacao == "EXCLUIR") //Ao excluir a venda, excluir também o crédito de sessões lançado
            {
                // Removal matches by product and sale only, not by quantity, and deletes the first
                // match.
                if (itemProdutoVendido.ralritor_produto.stat_sessao_estetica || itemProdutoVendido.ralritor_produto.stat_sessao_laser)
                {
                    var pesquisaAtendimentoDespilacao = Contexto.ralritor_estetica_depilacao.FirstOrDefault(p => p.codi_produto == itemProdutoVendido.codi_produto
                                                                                                    && p.codi_venda == itemProdutoVendido.codi_venda);
                    if (pesquisaAtendimentoDespilacao != null) Contexto.ralritor_estetica_depilacao.DeleteObject(pesquisaAtendimentoDespilacao);
                }
                else
                {
                    foreach (var itemComposicao in itemProdutoVendido.ralritor_produto.ralritor_produto_composicao_item)
                    {
                        var pesquisaAtendimentoDespilacao = Contexto.ralritor_estetica_depilacao.FirstOrDefault(p => p.codi_produto == itemComposicao.codi_produto_item
                                                                                                        && p.codi_venda == itemProdutoVendido.codi_venda);
                        if (pesquisaAtendimentoDespilacao != null) Contexto.ralritor_estetica_depilacao.DeleteObject(pesquisaAtendimentoDespilacao);
                    }
                }
            }
            else //Ao finalizar venda gera o crédito de sessões por produto
            {
                if (itemProdutoVendido.ralritor_produto.stat_sessao_estetica || itemProdutoVendido.ralritor_produto.stat_sessao_laser)
                {
                    var codigoRedPesquisado = itemProdutoVendido.ralritor_venda.geral_relacionamento.nume_codigo_reduzido;
                    // A client whose short code is below 11 gets a warning and no credit. For
                    // example, code 5 is refused, while 11 passes, and so does a null code.
                    if (codigoRedPesquisado < 11 && codigoRedPesquisado != null)
                    {
                        Titanium.Controles.MensagemAlerta.Exibe("Não foi informado um Cliente Cadastrado, portando NÃO SERÁ GERADO o Crédito de \n" + itemProdutoVendido.ralritor_produto.nome_produto, CorFundo.Vermelho);
                        return false;
                    }

                    // The client code is cast to short, and every region field starts as empty
                    // text or zero.
                    itemEstetica = new ralritor_estetica_depilacao
                    {
                        codi_venda = itemProdutoVendido.codi_venda,
                        codi_relacionamento = (short)itemProdutoVendido.ralritor_venda.codi_relacionamento_cliente,
                        codi_empresa = itemProdutoVendido.ralritor_venda.codi_empresa,
                        codi_funcionario = itemProdutoVendido.ralritor_venda.codi_funcionario_vendedor,
                        codi_produto = itemProdutoVendido.codi_produto,
                        data_atendimento = itemProdutoVendido.ralritor_venda.data_venda.Value.Date,
                        hora_atendimento = itemProdutoVendido.ralritor_venda.data_venda.Value.TimeOfDay,
                        qtde_credito_produto = (short)qtdeUnidadeVendida,
                        desc_regiao1 = "",
                        desc_regiao2 = "",
                        foto_regiao1 = "",
                        foto_regiao2 = "",
                        freq_regiao1 = 0,
                        freq_regiao2 = 0,
                        modo_regiao1 = "",
                        modo_regiao2 = "",
                        puls_regiao1 = 0,
                        puls_regiao2 = 0,
                        velo_regiao1 = 0,
                        velo_regiao2 = 0
                    };
                    itemEstetica.obse_atendimento = "Venda nº " + itemProdutoVendido.ralritor_venda.nume_venda_empresa + " (" + itemProdutoVendido.ralritor_produto.nome_produto + ")";
                    Contexto.ralritor_estetica_depilacao.AddObject(itemEstetica);
                    gerouCredito = true;
                }
                else
                {
                    // On the composition path the client check runs per component, so it stops on
                    // the first one. Components flagged laser or aesthetic are credited the sold
                    // quantity times their own quantity.
                    foreach (var itemComposicao in itemProdutoVendido.ralritor_produto.ralritor_produto_composicao_item)
                    {
                        ralritor_produto produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemComposicao.codi_produto_item);
                        var codigoRedPesquisado = itemProdutoVendido.ralritor_venda.geral_relacionamento.nume_codigo_reduzido;
                        if (codigoRedPesquisado < 11 && codigoRedPesquisado != null)
                        {
                            Titanium.Controles.MensagemAlerta.Exibe("Não foi informado um Cliente Cadastrado, portando NÃO SERÁ GERADO o Crédito de \n" + itemProdutoVendido.ralritor_produto.nome_produto, CorFundo.Vermelho);
                            return false;
                        }
                        if (produto.stat_sessao_laser || produto.stat_sessao_estetica)
                        {
                            itemEstetica = new ralritor_estetica_depilacao
                            {
                                codi_venda = itemProdutoVendido.codi_venda,
                                codi_relacionamento = (short)itemProdutoVendido.ralritor_venda.codi_relacionamento_cliente,
                                codi_empresa = itemProdutoVendido.ralritor_venda.codi_empresa,
                                codi_funcionario = itemProdutoVendido.ralritor_venda.codi_funcionario_vendedor,
                                codi_produto = itemComposicao.codi_produto_item,
                                data_atendimento = itemProdutoVendido.ralritor_venda.data_venda.Value.Date,
                                hora_atendimento = itemProdutoVendido.ralritor_venda.data_venda.Value.TimeOfDay,
                                qtde_credito_produto = (short)(qtdeUnidadeVendida * itemComposicao.qtde_produto),
                                obse_atendimento = "Venda nº " + itemProdutoVendido.ralritor_venda.nume_venda_empresa + " (" + itemProdutoVendido.ralritor_produto.nome_produto + ")",
                                desc_regiao1 = "",
                                desc_regiao2 = "",
                                foto_regiao1 = "",
                                foto_regiao2 = "",
                                freq_regiao1 = 0,
                                freq_regiao2 = 0,
                                modo_regiao1 = "",
                                modo_regiao2 = "",
                                puls_regiao1 = 0,
                                puls_regiao2 = 0,
                                velo_regiao1 = 0,
                                velo_regiao2 = 0
                            };
                            Contexto.ralritor_estetica_depilacao.AddObject(itemEstetica);
                            gerouCredito = true;
                        }
                    }
                }
            }

            return gerouCredito;
        }
        #endregion
    }
}
