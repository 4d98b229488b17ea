/*
 * Lets the operator pick pending fuel-pump readings and turn them into items of the sale being
 * edited. CarregarAbastecimentoPendente imports text files from a configured folder into the
 * database and returns the readings whose sold litres are still below the pumped litres. The
 * constructor receives that list and shows it, and confirmarQuantidade turns the selected reading
 * into a sale item: it adds the item to the sale, raises the reading's sold litres and calls
 * AtualizaEstoque with a negative quantity and cost. ListaPendentes and Contexto are static, so
 * every instance shares them and each constructor call or import overwrites them. The host learns
 * of added items through ItemAtual, SelecionadoComSucesso and SelecaoSucesso.
 */
namespace Ralritor.Movimento.Venda.LeituraAbastecimento
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Movimento.Estoque;
    using Titanium;
    using Titanium.Controles;
    using Titanium.Utilitarios;
    using static Titanium.Login;
    using Parametros = Ralritor.Parametros;
    using Permissoes = Ralritor.Permissoes;
    
    /// <summary>
    /// Interação lógica para SelecaoLeituraAbastecimento.xam
    /// </summary>
    public partial class SelecaoLeituraAbastecimento
    {
        #region Campos

        /// <summary>
        /// Shared by all instances and replaced on each construction and each F5 refresh; the sort
        /// combo and the pump search both read from this list rather than from the ListView.
        /// </summary>
        public static List<ralritor_leitura_abastecimento> ListaPendentes;
        /// <summary>
        /// Changes made here to readings stay pending in this context until something calls
        /// SaveChanges on it. Both the constructor and CarregarAbastecimentoPendente overwrite it.
        /// </summary>
        public static RalritorEntidades Contexto;
        private ralritor_venda VendaAtual;
        /// <summary>
        /// The item most recently created by confirmarQuantidade; the host can read it when
        /// SelecaoSucesso fires.
        /// </summary>
        public ralritor_venda_item ItemAtual;
        /// <summary>
        /// Set to true after the first item is added and never reset, so it stays true even if
        /// later selections are cancelled.
        /// </summary>
        public bool SelecionadoComSucesso;
        /// <summary>
        /// Raised once per added item with null sender and null args; the window stays open, so
        /// several readings can be added in one session.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        #endregion

        #region Construtores

        /// <summary>
        /// ListaPendentes must be assigned before SelectedIndex is set, because that assignment can
        /// raise SelectionChanged, which sorts ListaPendentes. CarregarListaProdutos then rebinds
        /// the list as it was passed.
        /// </summary>
        public SelecaoLeituraAbastecimento(List<ralritor_leitura_abastecimento> listaPendentes, ralritor_venda vendaAtual, RalritorEntidades contexto)
        {
            this.InitializeComponent();

            ListaPendentes = listaPendentes;
            this.VendaAtual = vendaAtual;
            Contexto = contexto;

            // Shows the sale's gross value as currency with two decimals; after an item is added,
            // the label switches to the sum of item totals.
            this.totalVenda.Content = $"{this.VendaAtual.valo_bruto:c2}";
            this.ordenacaoLeiturasComboBox.SelectedIndex = 0;
            this.CarregarListaProdutos();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Binds the list directly and selects its first row. Focus goes to the pump search box so
        /// that typing a pump number jumps straight to its reading. A null list leaves the current
        /// ItemsSource untouched.
        /// </summary>
        private void CarregarListaProdutos()
        {
            if (ListaPendentes == null)
                return;

            this.abastecimentosPendentesListView.ItemsSource = ListaPendentes;
            this.abastecimentosPendentesListView.SelectedIndex = 0;
            this.pesquisaBicoTextBox.Focus();
        }

        #endregion

        #region Eventos
        #region Form

        /// <summary>
        /// A double-click behaves like the Editar button: it opens the quantity dialog for the
        /// selected reading.
        /// </summary>
        private void abastecimentosPendentesListView_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.editarQtdeButton_Click(null, null);
        }

        #region botão Editar
        /// <summary>
        /// With several rows selected it only warns. With one row, or none, it asks for a quantity,
        /// and confirmarQuantidade ignores an empty selection.
        /// </summary>
        private void editarQtdeButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.abastecimentosPendentesListView.SelectedItems.Count > 1)
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione apenas 1 abastecimento por vez.");

            else this.confirmarQuantidade(true);
        }

        /// <summary>
        /// With solicitaDigitacao true, the operator types the litres and price in
        /// SelecaoLeituraQtdeVenda. With false, all remaining litres are taken at the reading's own
        /// price. Either way, the reading's sold total is recomputed first, and a fully sold
        /// reading only triggers a warning.
        /// </summary>
        private void confirmarQuantidade(bool solicitaDigitacao)
        {
            if (!(this.abastecimentosPendentesListView.SelectedItem is ralritor_leitura_abastecimento itemSelecionado)) return;

            // Sold litres are recomputed from sale items of all non-cancelled sales ("C") linked
            // to this reading and date, plus this sale's items not saved yet, instead of trusting
            // the cached value on the listed row.
            itemSelecionado.qtde_litros_venda = Contexto.ralritor_venda_item.Where(p => p.codi_leitura_abastecimento == itemSelecionado.codi_leitura_abastecimento //
                                                                                              && p.data_abastecimento == itemSelecionado.data_abastecimento //
                                                                                              && p.ralritor_venda.situ_venda != "C").Sum(q => q.qtde_produto) ?? 0;
            itemSelecionado.qtde_litros_venda += this.VendaAtual.ralritor_venda_item.Where(p => p.EntityState == EntityState.Added && p.codi_leitura_abastecimento == itemSelecionado.codi_leitura_abastecimento //
                                                                                              && p.data_abastecimento == itemSelecionado.data_abastecimento).Sum(q => q.qtde_produto) ?? 0;

            //Já Fechada, não exibe
            if (itemSelecionado.qtde_litros_venda >= itemSelecionado.qtde_litros)
            {
                // Writes the recomputed total into the entity tracked by Contexto, so the stored
                // cached value catches up even though nothing is added.
                var itemLancado = Contexto.ralritor_leitura_abastecimento.FirstOrDefault(p => p.codi_leitura_abastecimento == itemSelecionado.codi_leitura_abastecimento);
                if (itemLancado != null)
                    itemLancado.qtde_litros_venda = itemSelecionado.qtde_litros_venda;

                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa Leitura já foi lançada.", CorFundo.Alerta);

            }
            else
            {
                // Without typing, the selection counts as accepted at once. With typing, only the
                // dialog's SelecaoSucesso handler sets it, so closing the dialog any other way
                // leaves it false and the method returns.
                var selecionadoComSucesso = !solicitaDigitacao;
                // Remaining litres, e.g. 40 pumped minus 35 already sold gives 5; this is the
                // default the dialog can change.
                var qtdeLitrosSelecionado = itemSelecionado.qtde_litros - itemSelecionado.qtde_litros_venda;
                var precoUnitarioSelecionado = itemSelecionado.prec_unitario;
                if (solicitaDigitacao)
                {
                    var selecao = new SelecaoLeituraQtdeVenda(itemSelecionado);
                    selecao.SelecaoSucesso += delegate
                    {
                        selecionadoComSucesso = true;
                        qtdeLitrosSelecionado = selecao.QuantidadeLitrosVenda;
                        precoUnitarioSelecionado = selecao.PrecoUnitarioVenda;
                    };
                    // ShowDialog blocks until the dialog closes, so the values set by the handler
                    // are in place when the checks below read them.
                    selecao.ShowDialog();
                }

                //O usuário seleciou a segunda tela, mas clicou no X
                if (!selecionadoComSucesso || (qtdeLitrosSelecionado <= 0))
                    return;
                // If the reading's pump is unknown or has no product, or the product row is
                // missing, the method returns silently and nothing is added or changed.
                var bombaCombustivel = Contexto.ralritor_bomba_combustivel.FirstOrDefault(p => p.codi_bomba_combustivel == itemSelecionado.codi_bomba_combustivel);
                if (bombaCombustivel == null || bombaCombustivel.codi_produto.EstaNuloOuZero())
                    return;
                var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == bombaCombustivel.codi_produto);
                if (produto == null)
                    return;

                // The total is price times litres, unrounded, e.g. 5.899 × 5 = 29.495.
                // stat_preco_manual is true when the chosen price differs from the reading's price
                // after rounding both to four decimals.
                this.ItemAtual = new ralritor_venda_item
                {
                    perc_desconto = 0,
                    valo_desconto = 0,
                    cust_unitario = 0,
                    codi_combinacao_grade = 0,
                    comp_peca_metro = 0,
                    codi_produto = bombaCombustivel.codi_produto,
                    codi_unidade_medida = produto.codi_unidade_medida_unitaria,
                    orig_lancamento = "B",
                    qtde_produto = qtdeLitrosSelecionado,
                    valo_unitario = precoUnitarioSelecionado,
                    valo_total = precoUnitarioSelecionado * qtdeLitrosSelecionado,
                    codi_leitura_abastecimento = itemSelecionado.codi_leitura_abastecimento,
                    data_abastecimento = itemSelecionado.data_abastecimento,
                    stat_preco_manual = Math.Round(precoUnitarioSelecionado, 4) != Math.Round(itemSelecionado.prec_unitario, 4),
                    nume_bico_abastecimento = bombaCombustivel.nume_bico
                };
                // The reading's employee becomes the sale's seller and attendant; each added
                // reading overwrites the previous one's.
                this.VendaAtual.codi_funcionario_vendedor = itemSelecionado.codi_funcionario;
                this.VendaAtual.codi_frentista = itemSelecionado.codi_funcionario.Value;
                this.VendaAtual.ralritor_venda_item.Add(this.ItemAtual);

                // Raises the tracked reading's sold litres by the chosen amount, so the next
                // recomputation or refresh sees less remaining.
                var itemLancado = Contexto.ralritor_leitura_abastecimento.FirstOrDefault(p => p.codi_leitura_abastecimento == itemSelecionado.codi_leitura_abastecimento);
                if (itemLancado != null)
                    itemLancado.qtde_litros_venda += qtdeLitrosSelecionado;

                // Cost and charge percentages are copied from the product after the item is
                // attached; the charges are the sum of the ICMS, federal tax, ISSQN and commission
                // percentages.
                this.ItemAtual.cust_unitario = produto.prec_custo_atual_unitario;
                this.ItemAtual.perc_encargos_sobre_venda = produto.perc_icms_venda + produto.perc_imposto_federal + produto.perc_issqn + produto.perc_comissao_venda;
                decimal? qtdeEstoque = this.ItemAtual.qtde_produto;
                // The quantity is converted to stock units only when the item's unit equals the
                // product's packaging unit, e.g. 5 × 20 per package = 100; otherwise the litres
                // are used as they are.
                if (this.ItemAtual.codi_unidade_medida == produto.codi_unidade_medida_embalagem)
                    qtdeEstoque = this.ItemAtual.qtde_produto * produto.qtde_unidade_embalagem;
                // Cost times stock quantity, rounded to two decimals, e.g. 4.10 × 5 = 20.50; a
                // missing cost counts as 0.
                var custoTotalItem = Math.Round((this.ItemAtual.cust_unitario ?? 0) * qtdeEstoque ?? 0, 2);
                // Quantity and cost are passed negated, on the sale date, which must not be null.
                // The company code is sent only when stock is kept per company, and 0 otherwise.
                GerenciadorEstoqueProdutos.AtualizaEstoque(produto, this.ItemAtual.codi_combinacao_grade ?? 0, this.VendaAtual.data_venda.Value, -(qtdeEstoque ?? 0), -custoTotalItem,
                                                           "VENDA", Titanium.Login.SeparaEstoquePorEmpresa ? (this.VendaAtual.codi_empresa ?? 0) : 0, false,
                                                           "B");

                //Atualiza os Totais
                this.totalVenda.Content = $"{this.VendaAtual.ralritor_venda_item.Sum(p => p.valo_total):c2}";
                this.SelecionadoComSucesso = true;
                this.SelecaoSucesso?.Invoke(null, null);

                // Greys out the whole window's text once the reading's sold litres exactly equal
                // its pumped litres.
                if (itemLancado.qtde_litros_venda == itemLancado.qtde_litros)
                    this.Foreground = System.Windows.Media.Brushes.DarkGray;
            }
        }
        #endregion

        #region Janela
        #region botão Fechar
        /// <summary>
        /// Closing undoes nothing: items already added stay in the sale and reading totals stay
        /// changed in the context.
        /// </summary>
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Preview Key Down

        /// <summary>Para poder capturar <c>Esc</c>,<c>F4</c>,<c>F5</c>,<c>F9</c>,<c>Alt+F10</c> antes dos comandos do Form principal;</summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Esc and F9 close the window. F4 focuses the sort combo, F5 re-imports and reloads,
            // and Alt+F10 focuses the pump search. Alt+F10 arrives as Key.System with SystemKey
            // F10.
            if ((e.Key == System.Windows.Input.Key.Escape) || (e.Key == System.Windows.Input.Key.F9))
            {
                e.Handled = true;
                this.Close();
            }
            else if (e.Key == System.Windows.Input.Key.F4)
            {
                e.Handled = true;
                this.ordenacaoLeiturasComboBox.Focus();
            }
            else if (e.Key == System.Windows.Input.Key.F5)
            {
                e.Handled = true;
                this.atualizaListaButton_Click(null, null);
            }
            else if (e.Key == System.Windows.Input.Key.System && e.SystemKey == System.Windows.Input.Key.F10)
            {
                e.Handled = true;
                this.pesquisaBico_Button_Click(null, null);
            }
        }

        /// <summary>Para poder capturar Delete Down antes do Delete entrar no item do ListView;</summary>
        private void abastecimentosPendentesListView_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter opens the quantity dialog for the selected reading; Space takes all remaining
            // litres. Delete removes the reading from the database, but only after a permission
            // check and a confirmation.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
                if (!(this.abastecimentosPendentesListView.SelectedItem is ralritor_leitura_abastecimento))
                    return;
                this.editarQtdeButton_Click(null, null);
            }
            else if (e.Key == System.Windows.Input.Key.Space)
            {
                e.Handled = true;
                var item = this.abastecimentosPendentesListView.SelectedItem as ralritor_leitura_abastecimento;
                if (item == null)
                    return;

                //Já Fechada, não exibe
                if (item.qtde_litros_venda == item.qtde_litros)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa Leitura já foi lançada.", CorFundo.Alerta);
                    return;
                }

                this.selecionarTotalButton_Click(null, null);
            }
            else if (e.Key == System.Windows.Input.Key.Delete)
            {
                e.Handled = true;
                if (!(this.abastecimentosPendentesListView.SelectedItem is ralritor_leitura_abastecimento item))
                    return;

                // Needs the yes/no permission for deleting readings; a refusal returns without
                // asking the question.
                if (!Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_ExcluirLeituraDeAbastecimentoSN, TipoPermissao.SimNao, Window.GetWindow(this), true, false))
                    return;

                var resultado = MensagemAlerta.Pergunta($"{UsuarioRegistrado.nome_usuario}, você quer mesmo apagar a leitura {item.nume_leitura_concentrador} ?");
                if (resultado != BotaoSelecao.Sim)
                    return;
                // Remembers the row position so that it can be reselected after the reload. For
                // example, deleting row 2 of a list that has 5 rows after the reload selects row 2
                // again; otherwise the first row stays selected.
                var QtdeItens = this.abastecimentosPendentesListView.SelectedIndex;

                // SaveChanges on the shared context commits the deletion at once, together with
                // any other change pending in Contexto.
                Contexto.ralritor_leitura_abastecimento.DeleteObject(item);
                Contexto.SaveChanges();

                this.atualizaListaButton_Click(null, null);
                if (QtdeItens < this.abastecimentosPendentesListView.Items.Count - 1)
                    this.abastecimentosPendentesListView.SelectedIndex = QtdeItens;
            }
        }
        #endregion

        #endregion
        #region navButton

        private void selecionarTotalButton_Click(object sender, RoutedEventArgs e)
        {
            // Takes the whole remaining quantity of the selected reading at its own price, with no
            // dialog.
            this.confirmarQuantidade(false);
        }

        private void atualizaListaButton_Click(object sender, RoutedEventArgs e)
        {

            // Re-imports the files and rebuilds the list, which replaces the ItemsSource and drops
            // any ordering chosen in the combo.
            ListaPendentes = CarregarAbastecimentoPendente(Contexto);
            this.CarregarListaProdutos();
        }
        #endregion
        #region Leitura e gravação de dados

        /// <summary>
        /// Also sets the shared Contexto. New readings are imported through a separate context,
        /// SeContexto, so they are saved without touching the pending changes of the shared one.
        /// The pending list is then read from the shared context.
        /// </summary>
        public static List<ralritor_leitura_abastecimento> CarregarAbastecimentoPendente(RalritorEntidades contexto)
        {
            Contexto = contexto;
            var diretorio = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PASTA_ARQUIVOS_LEITURA_BOMBA_COMBUSTIVEL);
            var listaRetorno = new List<ralritor_leitura_abastecimento>();

            if (!string.IsNullOrEmpty(diretorio) && Directory.Exists(diretorio))
            {
                // Only the top folder is searched, for files ending in .TXT.
                var arquivos = Directory.GetFiles(diretorio, "*.TXT");
                if (arquivos.Length > 0)
                {
                    using (RalritorEntidades SeContexto = new RalritorEntidades(Login.ConexaoStringRalritor))
                    {
                        var arquivosLidos = new List<string>();
                        foreach (var arquivo in arquivos)
                        {
                            var nomeArquivo = GerenciadorArquivos.ObterNomeDoArquivo(arquivo);
                            // The date check below reads the first four characters, so shorter
                            // names are skipped and stay in the folder.
                            if (nomeArquivo.Length < 5)
                                continue;
                            //Arquivo do dia
                            string horizonteHoje = DateTime.Today.Date.Day.ToString().PadLeft(2, '0') + DateTime.Today.Date.Month.ToString().PadLeft(2, '0');
                            //Fim do Periodo
                            string horizonteFimDoPeriodo = DateTime.Today.Date.AddDays(-1).Date.Day.ToString().PadLeft(2, '0') + DateTime.Today.Date.AddDays(-1).Date.Month.ToString().PadLeft(2, '0');

                            // Only files whose name starts with today's or yesterday's day and
                            // month (ddMM, e.g. "0503" for 5 March) are imported, and only those
                            // are deleted after a successful save; files of other days stay in
                            // the folder.
                            if (nomeArquivo.Substring(0, 4) == horizonteHoje || nomeArquivo.Substring(0, 4) == horizonteFimDoPeriodo)
                            {
                                arquivosLidos.Add(arquivo);
                                var (codigoBico, dataAbastecimento, numeroLeitura, rfidAbastecimento) = ("", DateTime.MinValue, (short)0, "");

                                var sr = new StreamReader(arquivo);
                                // NUL characters are stripped before the fixed offsets are
                                // applied, so padding cannot shift the fields.
                                var str = sr.ReadToEnd().Replace("\0", "");
                                sr.Close();
                                // A file shorter than its last field (RFID, ending at 66), such as
                                // one still being written, stays in the folder for a later refresh.
                                if (str.Length < 66)
                                {
                                    arquivosLidos.Remove(arquivo);
                                    continue;
                                }
                                decimal valoTotal = 0, qtdeLitros = 0, precoUnitario = 0, qtdeTotalizador = 0;

                                // Characters 2 to 7 hold the total value in cents, e.g. "002950"
                                // becomes 29.50. A field that does not parse stays 0.
                                if (decimal.TryParse(str.Substring(2, 6), out valoTotal))
                                    valoTotal = Math.Round(valoTotal / 100, 2);

                                // Characters 8 to 13 hold litres in thousandths, e.g. "005000"
                                // becomes 5.000.
                                if (decimal.TryParse(str.Substring(8, 6), out qtdeLitros))
                                    qtdeLitros = Math.Round(qtdeLitros / 1000, 3);

                                // Characters 14 to 17 hold the unit price in thousandths, e.g.
                                // "5899" becomes 5.899.
                                if (decimal.TryParse(str.Substring(14, 4), out precoUnitario))
                                    precoUnitario = Math.Round(precoUnitario / 1000, 3);

                                // Characters 24 and 25 hold the nozzle code, which is matched
                                // against codi_bico_horus.
                                codigoBico = str.Substring(24, 2);

                                // Characters 38 to 47 hold the nozzle totalizer in hundredths,
                                // e.g. "0001234567" becomes 12345.67.
                                if (decimal.TryParse(str.Substring(38, 10), out qtdeTotalizador))
                                    qtdeTotalizador = Math.Round(qtdeTotalizador / 100, 3);

                                // When no pump matches, the reading is stored with pump code 0.
                                var bombaCombustivel = SeContexto.ralritor_bomba_combustivel.FirstOrDefault(p => p.codi_bico_horus == codigoBico);
                                // The year is not in the file, so the current year is used; a
                                // reading from 31 December imported on 1 January gets the new
                                // year. A file whose day, month, hour or minute is not a valid
                                // number stays in the folder and is not imported.
                                TimeSpan horaAbastecimento;
                                try
                                {
                                    // The month comes from characters 32 and 33 and the day from
                                    // 26 and 27. The hour and minute come from 28 to 31, with
                                    // seconds always 0.
                                    dataAbastecimento = new DateTime(DateTime.Today.Year, short.Parse(str.Substring(32, 2)), short.Parse(str.Substring(26, 2)));

                                    horaAbastecimento = new TimeSpan(short.Parse(str.Substring(28, 2)), short.Parse(str.Substring(30, 2)), 0);
                                }
                                catch (Exception)
                                {
                                    arquivosLidos.Remove(arquivo);
                                    continue;
                                }

                                numeroLeitura = 0;
                                // Characters 34 to 37 hold the concentrator reading number, which
                                // stays 0 when the field does not parse.
                                short.TryParse(str.Substring(34, 4), out numeroLeitura);
                                // Characters 50 to 65 hold the RFID tag of the employee who pumped
                                // the fuel.
                                rfidAbastecimento = str.Substring(50, 16);
                                // An employee is accepted only when the tag matches and the status
                                // is one of the letters A, E or V; otherwise the reading gets
                                // employee 0.
                                var funcionario = SeContexto.geral_funcionario.FirstOrDefault(p => p.nume_rfid_funcionario == rfidAbastecimento && "AEV".Contains(p.stat_funcionario));
                                var codigoFuncionario = funcionario != null ? funcionario.codi_funcionario : (short)0;
                                // A reading whose number and date already exist in the database is
                                // not added again, but its file is still in arquivosLidos and is
                                // deleted after the save.
                                if (!SeContexto.ralritor_leitura_abastecimento.Any(p => p.nume_leitura_concentrador == numeroLeitura && p.data_abastecimento == dataAbastecimento))
                                {
                                    var leituraAbastecimento = new ralritor_leitura_abastecimento
                                    {
                                        codi_bomba_combustivel = (short?) (bombaCombustivel != null ? bombaCombustivel.codi_bomba_combustivel : 0),
                                        codi_funcionario = codigoFuncionario,
                                        data_abastecimento = dataAbastecimento,
                                        hora_abastecimento = horaAbastecimento,
                                        nume_leitura_concentrador = numeroLeitura,
                                        nume_rfid_abastecimento = rfidAbastecimento,
                                        qtde_litros = qtdeLitros,
                                        prec_unitario = precoUnitario,
                                        valo_total = valoTotal,
                                        qtde_encerrante_bico = qtdeTotalizador
                                    };

                                    SeContexto.ralritor_leitura_abastecimento.AddObject(leituraAbastecimento);
                                }
                            }
                        }

                        try
                        {
                            // The files read are deleted only after SaveChanges succeeds, so a
                            // failed save leaves them in the folder to be read again on the next
                            // refresh. Any exception here is swallowed and the list falls back to
                            // the database query below.
                            SeContexto.SaveChanges();
                            foreach (var arquivo in arquivosLidos)
                                GerenciadorArquivos.DeletarArquivo(arquivo);

                            // Pending means the sold litres are below the pumped litres. The list
                            // is ordered by pump, then by reading number from highest to lowest,
                            // the same order as the combo's default.
                            listaRetorno = Contexto.ralritor_leitura_abastecimento.Where(p => p.qtde_litros_venda < p.qtde_litros).OrderBy(q => q.codi_bomba_combustivel).ThenByDescending(r => r.nume_leitura_concentrador).ToList();
                        }
                        catch (Exception)
                        { // ignored 
                        }
                    }
                }
            }

            //Caso Não tenha mais itens por causa dos ARQUIVOS que foram deletados, carrega do Banco
            if (listaRetorno.Count == 0)
            {
                // Also covers the cases with no folder, no files or a failed save, so the list
                // always comes from the database when the import yields nothing.
                listaRetorno = Contexto.ralritor_leitura_abastecimento.Where(p => p.qtde_litros_venda < p.qtde_litros).OrderBy(q => q.codi_bomba_combustivel).ThenByDescending(r => r.nume_leitura_concentrador).ToList();
            }

            return listaRetorno;
        }
        #endregion
        #region Filtros de Tela

        /// <summary>
        /// Option 1 sorts by reading number. Option 2 sorts by employee, then pump descending, then
        /// reading descending. Any other option sorts by pump, then reading descending. The
        /// previously selected value is restored after resorting.
        /// </summary>
        private void ordenacaoLeiturasComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guards against the event firing before the control field has been assigned.
            if (this.ordenacaoLeiturasComboBox == null)
                return;

            var selecionado = this.abastecimentosPendentesListView.SelectedValue;

            switch (this.ordenacaoLeiturasComboBox.SelectedIndex)
            {
                case 1:
                    this.abastecimentosPendentesListView.ItemsSource = ListaPendentes.OrderBy(q => q.nume_leitura_concentrador);
                    break;
                case 2:
                    this.abastecimentosPendentesListView.ItemsSource = ListaPendentes.OrderBy(q => q.codi_funcionario).ThenByDescending(q => q.codi_bomba_combustivel).ThenByDescending(r => r.nume_leitura_concentrador);
                    break;
                default:
                    this.abastecimentosPendentesListView.ItemsSource = ListaPendentes.OrderBy(q => q.codi_bomba_combustivel).ThenByDescending(r => r.nume_leitura_concentrador);
                    break;
            }

            this.abastecimentosPendentesListView.SelectedValue = selecionado;
        }

        private void ordenacaoLeiturasComboBox_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // When Tab moves focus from the combo to the refresh button, focus goes to the list
            // instead, so the keyboard lands on the readings.
            if (e.NewFocus == this.atualizaListaButton)
                this.abastecimentosPendentesListView.Focus();
        }

        #region bico
        private void pesquisaBicoTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.pesquisaBicoTextBox.Text) || this.abastecimentosPendentesListView.Items.Count == 0)
                return;

            // Text that does not parse leaves 0, which then matches readings stored with pump code
            // 0.
            short codigoBomba = 0;
            short.TryParse(this.pesquisaBicoTextBox.Text, out codigoBomba);
            // Picks the first reading of that pump in ListaPendentes order, whatever order the
            // view currently shows.
            var leituraBico = ListaPendentes.FirstOrDefault(p => p.codi_bomba_combustivel == codigoBomba);

            if (leituraBico == null)
                return;
            this.abastecimentosPendentesListView.Items.MoveCurrentTo(leituraBico);
            this.abastecimentosPendentesListView.SelectedItem = leituraBico;
            this.abastecimentosPendentesListView.ScrollIntoView(this.abastecimentosPendentesListView.SelectedItem);
        }

        private void pesquisaBicoTextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter, Down and PageDown (Key.Next) move focus down out of the search box. Enter
            // also opens the quantity dialog for the reading the search selected.
            if ((e.Key == System.Windows.Input.Key.Return) || (e.Key == System.Windows.Input.Key.Down) || (e.Key == System.Windows.Input.Key.Next))
            {
                var uie = e.OriginalSource as UIElement;
                uie.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Down));
                e.Handled = true;
                if (e.Key == System.Windows.Input.Key.Return)
                    this.confirmarQuantidade(true);
            }
        }
        private void pesquisaBico_Button_Click(object sender, RoutedEventArgs e)
        {
            this.pesquisaBicoTextBox.Focus();
        }
        #endregion

        #endregion

        #endregion

        #endregion
    }
}
