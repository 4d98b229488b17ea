/*
 * Edits one pump map record and its per-nozzle reading items in a WPF control, working through an
 * Entity Framework context and the static View shared with DetalheMapaBomba. When the reading grid
 * gets focus, the control picks the cash-day control the map belongs to and rejects a second map
 * for it. If the map has no items yet, it seeds them from the previous map of the same bank cash
 * or from every pump. Each finished cell edit recomputes liters and money and saves at once
 * through the parent DetalheBase. AntesDeGravar re-checks dates, cash status and readings before a
 * save, and the print button merges the items with that cash's sales into a report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;
using Cash;
using Cash.Movimento.CaixaDiario;
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.MapaBomba
{
    public partial class GridDetalheMapaBomba : System.Windows.Controls.UserControl, IDetalheGrid
    {
        //****** ATRIBUTOS DA CLASSE ******
        public Enum PermissaoTela {	get	{ return Permissoes.Ralritor_Movimento_MapaDeBombaTL;}	}
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Static, so every instance shares it and each constructor call overwrites it; all
        /// handlers read the record being edited from its CurrentItem.
        /// </summary>
        private static System.Windows.Data.BindingListCollectionView View;
        public UIElement PrimeiroCampo { get {return dataMapaBombaTextBox; } }
        public System.Windows.Data.BindingListCollectionView ViewAtual { get { return View; } }
        public System.Windows.Controls.Panel ContainerCampos { get { return camposGrid; } }
        /// <summary>
        /// Static flag set only after the user confirms editing a map whose cash is closed. While
        /// it is true, the grid focus handler keeps the item's own cash control and date, and
        /// AntesDeGravar skips the open-cash check. AoAlterarOuIncluir resets it for each edit.
        /// </summary>
        private static bool AlteracaoEmCaixaFechado = false;
        //****** ATRIBUTOS DA CLASSE ******

        //****** CONSTRUTOR DA CLASSE ******
        public GridDetalheMapaBomba(RalritorEntidades contexto)
        {
            // Must be assigned before DataContext is set below, which reads the mapa_bomba set
            // from this context.
            Contexto = contexto;
            ErrosValidacao = new List<string>();
            InitializeComponent();
            View = DetalheMapaBomba.View;
            DataContext = Contexto.ralritor_mapa_bomba;
        }
        //****** CONSTRUTOR DA CLASSE ******

        //****** BANCO DE DADOS ******
        private RalritorEntidades Contexto;
        //****** BANCO DE DADOS ******

        //****** EVENTOS DA CLASSE ******
        private void GridDetalheMapaBomba_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Returns early when the named combo is not yet available or when no record is
            // current, so the combos stay untouched.
            if (caixaDiarioControleComboBox == null) return;
            var itemAtual = View.CurrentItem as ralritor_mapa_bomba; if (itemAtual == null) return;

            // Filters to the bank cash chosen in SelecaoFiltroMapaBomba, so the list holds that
            // one entry and index 0 selects it.
            caixaDiarioComboBox.ItemsSource = new BancoCaixaItem(p => p.codi_banco_caixa == SelecaoFiltroMapaBomba.CodigoBancoCaixaDiario, null).ListaItens;
            caixaDiarioComboBox.SelectedIndex = 0;
            // Shows only the cash-day control already stored on the current map.
            caixaDiarioControleComboBox.ItemsSource = new CaixaDiarioControleItem(p => p.codi_caixa_diario_controle == itemAtual.codi_caixa_diario_controle, null).ListaItens;
            caixaDiarioControleComboBox.SelectedIndex = 0;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew also makes the new record current, so later handlers that read
            // View.CurrentItem see it.
            var itemAtual = (ralritor_mapa_bomba)View.AddNew();
            itemAtual.data_mapa_bomba = DateTime.Today;
            itemAtual.codi_banco_caixa = SelecaoFiltroMapaBomba.CodigoBancoCaixaDiario;

            // Sends a real Return keypress to whatever element has keyboard focus at this moment.
            KeyboardSimulator.KeyPress(Keys.Return);

            // A new handler is attached on every call, so the first field is focused each time its
            // visibility changes.
            PrimeiroCampo.IsVisibleChanged += (o, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a message, usually
        /// refocuses the date field, and returns false to block the save. On success it also
        /// recalculates every item's value and the map total.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_mapa_bomba;

            // Accepted dates run from ten days ago through today. For example, if today is the
            // 20th, the 10th through the 20th pass and the 9th fails the next check.
            if (itemAtual.data_mapa_bomba > DateTime.Today)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não é permitido lançar DATA FUTURA.", CorFundo.Azul);
                dataMapaBombaTextBox.Focus();
                return false;
            }
            if (itemAtual.data_mapa_bomba < DateTime.Today.AddDays(-10))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data já passou de 10 dias.", CorFundo.Azul);
                dataMapaBombaTextBox.Focus();
                return false;
            }
            // The parameter counts as on only when its value is exactly "S".
            bool alteracaoForaCaixaAberto =
                GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.PermitirAlteracaoForaCaixa) == "S";

            // With the parameter off, a past date is allowed only after the user answers Yes.
            if (!alteracaoForaCaixaAberto && itemAtual.data_mapa_bomba < DateTime.Today)
            {
                if (MensagemAlerta.Pergunta("ATENÇÃO: A data do Mapa é diferente da data atual. " +
                    "Confirma esse lançamento?", CorFundo.Laranja, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Nao)
                {
                    dataMapaBombaTextBox.Focus(); return false;
                }
            }

            if (alteracaoForaCaixaAberto)
            {
                // With the parameter on, the map's cash control must be opened and not closed. If
                // none is found, the save is refused without any message.
                var caixaDiarioTemp = Contexto.cash_caixa_diario_controle.FirstOrDefault(p =>
                    p.codi_caixa_diario_controle == itemAtual.codi_caixa_diario_controle &&
                    p.data_hora_abertura != null && p.data_hora_fechamento == null);
                if (caixaDiarioTemp == null) { return false; }

                // The map date must equal the movement date of that open cash.
                if (caixaDiarioTemp.data_movimento != itemAtual.data_mapa_bomba)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a data do Mapa (" + 
                    itemAtual.data_mapa_bomba.Value.ToShortDateString() + ") ESTÁ DIFERENTE da data do CAIXA DIÁRIO aberto (" + 
                    caixaDiarioTemp.data_movimento.Value.ToShortDateString() + ").", CorFundo.Vermelha);
                    dataMapaBombaTextBox.Focus(); return false;
                }
            }   
            // A null cash control is checked as 0. Any status other than "A" blocks the save
            // unless a closed-cash edit was confirmed earlier.
            if (!AlteracaoEmCaixaFechado && 
              GerenciadorCaixaDiario.VerificarStatusCaixa(itemAtual.codi_caixa_diario_controle ?? 0) != "A")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Movimento do Caixa Selecionado NÃO ESTÁ ABERTO.",
                    CorFundo.Vermelha);
                dataMapaBombaTextBox.Focus(); return false;
            }
            
            // Rejects the save if any nozzle has a current reading of exactly zero.
            if (itemAtual.ralritor_mapa_bomba_item.Any(p => p.qtde_leitura_atual == 0))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", há pelo menos um Bico com Leitura Atual ZERADA. Corrija, por favor.",
                    CorFundo.Vermelha);
                dataMapaBombaTextBox.Focus(); return false;
            }
            
            // VERIFICANDO SE OS BICOS FORAM ZERADOS ERRONEAMENTE 
            foreach (var itemBico in itemAtual.ralritor_mapa_bomba_item.ToList())
            {
                // These queries go to the database table, so only nozzles that already have saved
                // readings are checked against their history.
                if (Contexto.ralritor_mapa_bomba_item.Any(p => p.codi_bomba_combustivel == itemBico.codi_bomba_combustivel))
                {
                    if (Contexto.ralritor_mapa_bomba_item.Any(p =>
                        p.codi_bomba_combustivel == itemBico.codi_bomba_combustivel &&
                        p.qtde_leitura_anterior > 0 &&
                        p.codi_mapa_bomba != itemAtual.codi_mapa_bomba))
                    {
                        // Takes the largest liters sold on any other map where this nozzle had a
                        // positive previous reading. Despite the name, it is a historical maximum.
                        // Example: past outputs 300 and 450 give 450, and a current output of 500
                        // triggers the question.
                        var ultimaLeitura = Contexto.ralritor_mapa_bomba_item.Where(p =>
                            p.codi_bomba_combustivel == itemBico.codi_bomba_combustivel &&
                            p.qtde_leitura_anterior > 0 && p.codi_mapa_bomba != itemAtual.codi_mapa_bomba).Max(q => q.qtde_saida_litros);

                        // Liters are recomputed from the two readings instead of trusting the
                        // stored value.
                        itemBico.qtde_saida_litros = itemBico.qtde_leitura_atual - itemBico.qtde_leitura_anterior;

                        if (itemBico.qtde_saida_litros > ultimaLeitura)
                        {
                            if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", atenção !!! O Bico " +
                                itemBico.codi_bomba_combustivel + " indica venda de " +
                                string.Format("{0:n1}", itemBico.qtde_saida_litros) +
                                " Litros\n mas nunca vendeu mais do que " +
                                string.Format("{0:n1}", ultimaLeitura) + " Litros\nVocê confirma a Leituras informada ?",
                                CorFundo.Laranja, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Nao)
                                return false;
                        }
                    }
                    // Runs only for nozzles with saved history; a negative output blocks the save
                    // outright.
                    if (itemBico.qtde_saida_litros < 0)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", atenção !!! O Bico " +
                                itemBico.codi_bomba_combustivel + " indica venda NEGATIVA. Corrija. ",
                                CorFundo.Laranja);
                        return false;
                    }
                }
                // Runs for every item. Example: 123.456 L at 5.79 gives 714.81024, which is stored
                // as 714.81.
                itemBico.valo_total_saida = Math.Round((itemBico.qtde_saida_litros * itemBico.prec_unitario), 2);                    
            }
            // The header total is the sum of the item values just recalculated.
            itemAtual.valo_total_saida = itemAtual.ralritor_mapa_bomba_item.Sum(p => p.valo_total_saida);
            return true;
        }

        /// <summary>
        /// Nothing is done after a save; it always reports success.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        /// <summary>
        /// Nothing needs tearing down when an edit ends.
        /// </summary>
        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Cancelling is always allowed.
        /// </summary>
        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Starts every edit or insert with the closed-cash permission cleared.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            AlteracaoEmCaixaFechado = false;
            return true;
        }

        /// <summary>
        /// Resolves the cash control, rejects duplicates, sets which columns can be edited, and
        /// seeds the items of a map that has none. historicoTextBox_GotFocus also calls it directly
        /// with null arguments.
        /// </summary>
        private void mapaBombaDataGrid_GotFocus(object sender, RoutedEventArgs e)
        {
            // A read-only date field means the record is not being edited, so nothing is done.
            if (dataMapaBombaTextBox.IsReadOnly) return;
            var itemAtual = View.CurrentItem as ralritor_mapa_bomba;

            // Same ten-day window as AntesDeGravar, but here it only warns and stops.
            if (itemAtual.data_mapa_bomba > DateTime.Today || itemAtual.data_mapa_bomba < DateTime.Today.AddDays(-10))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data Recusada.", CorFundo.Azul);
                return;
            }

            // A value of 0 means no control is chosen yet, and the query below then accepts any
            // open control of this bank cash and company.
            int codigoCaixaDiarioControle = itemAtual.codi_caixa_diario_controle ?? 0;

            // The query is deferred, so each later call to Any or First runs it against the
            // database again.
            var caixa = Contexto.cash_caixa_diario_controle.Where(p => p.codi_banco_caixa ==
                SelecaoFiltroMapaBomba.CodigoBancoCaixaDiario && p.codi_empresa == EmpresaRegistrada.codi_empresa &&
                (codigoCaixaDiarioControle == 0 || p.codi_caixa_diario_controle == codigoCaixaDiarioControle)
                && p.data_hora_abertura != null && p.data_hora_fechamento == null);

            if (caixa.Any() == false)
            {
                // With no open cash found, only a map that already has a cash control, edited by a
                // user with the closed-cash permission, may continue. The confirmation is asked
                // once per edit because the flag is then set.
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_caixa_diario_controle) && 
                    GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_AlterarMapaDeBombaDeCaixaFechadoSN))
                { 
                    if (AlteracaoEmCaixaFechado == false) 
                    {
                        if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + 
                            ", atenção !!! O Movimento de Caixa desse Mapa de Bombas  já foi FECHADO\n" +
                            "Você quer mesmo alterar as Leituras ?", CorFundo.Laranja, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Nao)
                        { return; }
                        AlteracaoEmCaixaFechado = true;
                    }
                }
                else
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                        ", não encontrei Movimento Aberto para o Caixa Diário selecionado.", CorFundo.Azul);
                    dataMapaBombaTextBox.Focus();
                    return;
                }
            }
            // Uses the map's own control when editing a closed cash, otherwise the first open one.
            // The flag is set only when that control is non-null, so Value is present in that
            // case.
            codigoCaixaDiarioControle = (AlteracaoEmCaixaFechado ? itemAtual.codi_caixa_diario_controle : caixa.First().codi_caixa_diario_controle).Value;
            // In the normal case the map date is overwritten with the open cash's movement date.
            itemAtual.data_mapa_bomba = AlteracaoEmCaixaFechado ? itemAtual.data_mapa_bomba : caixa.First().data_movimento;
            caixaDiarioControleComboBox.ItemsSource = new CaixaDiarioControleItem(
            p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle, null).ListaItens;
            caixaDiarioControleComboBox.SelectedIndex = 0;

            // Only one map may exist per cash-day control; any other map using it stops the
            // handler here.
            if (Contexto.ralritor_mapa_bomba.Any(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle &&
            p.codi_mapa_bomba != itemAtual.codi_mapa_bomba))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                    ", Já existe um Mapa de Bombas Lançado para o Caixa Diário selecionado.", CorFundo.Vermelha);
                dataMapaBombaTextBox.Focus(); return;
            }            

            if (AlteracaoEmCaixaFechado == false)
            { 
                // BLOQUEIA COLUNAS DO GRID SE CAIXA ESTIVER FECHADO, VISTO QUE UTILIZARÁ VALOR DO MAPA COMO BASE
                var status = GerenciadorCaixaDiario.VerificarStatusCaixa(itemAtual.codi_caixa_diario_controle ?? 0);
                // Column 2 becomes read-only whenever the cash status is not "A". This step is
                // skipped during a confirmed closed-cash edit.
                mapaBombaDataGrid.Columns[2].IsReadOnly = status != "A";
            }
            
            // BLOQUEIA COLUNA QUE PERMITE ZERAR ENCERRANTE DO BICO
            mapaBombaDataGrid.Columns[1].IsReadOnly = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_InformarZeramentoDeEncerranteNoMapaDeBombaSN);
     
            // A map that already has items is not reseeded, and the keypresses at the end are
            // skipped as well.
            if (itemAtual.ralritor_mapa_bomba_item.Any()) return;
            
            // Looks for the previous map of this bank cash: the one with the highest control code
            // below the current one. Example: if the current control is 57 and maps exist for 50
            // and 55, map 55 is used, but only if its current readings add up to something other
            // than zero.
            if (Contexto.ralritor_mapa_bomba.Any(p => p.codi_banco_caixa == SelecaoFiltroMapaBomba.CodigoBancoCaixaDiario) &&
                Contexto.ralritor_mapa_bomba.Where(p => p.codi_banco_caixa == SelecaoFiltroMapaBomba.CodigoBancoCaixaDiario)
                .OrderByDescending(p => p.codi_caixa_diario_controle)
                .FirstOrDefault(p => p.codi_caixa_diario_controle < itemAtual.codi_caixa_diario_controle) != null &&
                Contexto.ralritor_mapa_bomba.Where(p => p.codi_banco_caixa == SelecaoFiltroMapaBomba.CodigoBancoCaixaDiario)
                .OrderByDescending(p => p.codi_caixa_diario_controle)
                .FirstOrDefault(p => p.codi_caixa_diario_controle < itemAtual.codi_caixa_diario_controle).ralritor_mapa_bomba_item.Sum(p => p.qtde_leitura_atual) != 0)
            {
                // The same query is run again to fetch that previous map itself.
                var ultimoMapaBomba = Contexto.ralritor_mapa_bomba.Where(p => p.codi_banco_caixa == SelecaoFiltroMapaBomba.CodigoBancoCaixaDiario)
                    .OrderByDescending(p => p.codi_caixa_diario_controle)
                    .FirstOrDefault(p => p.codi_caixa_diario_controle < itemAtual.codi_caixa_diario_controle);

                foreach (var itemLeituraBico in ultimoMapaBomba.ralritor_mapa_bomba_item)
                {
                    var bombaNoMapaAtual = Contexto.ralritor_bomba_combustivel.FirstOrDefault(p =>
                        p.codi_bomba_combustivel == itemLeituraBico.codi_bomba_combustivel);               
                    // The previous current reading becomes the new previous reading. The new
                    // current reading starts at 0 when VersaoSistema contains a ".", otherwise as
                    // a copy. The price comes from the pump's current row, then from the previous
                    // item, then falls back to 0.
                    var itemMapaAtual = new ralritor_mapa_bomba_item
                    {
                        codi_bomba_combustivel = itemLeituraBico.codi_bomba_combustivel,
                        qtde_leitura_anterior = itemLeituraBico.qtde_leitura_atual,
                        qtde_leitura_atual = VersaoSistema.Contains(".") ? 0 : itemLeituraBico.qtde_leitura_atual,
                        prec_unitario = (bombaNoMapaAtual == null ? itemLeituraBico.prec_unitario : bombaNoMapaAtual.prec_unitario) ?? 0
                    };
                    itemAtual.ralritor_mapa_bomba_item.Add(itemMapaAtual);
                };
            }
            else
            {   // CONFIGURAÇÃO INICIAL SOMENTE
                // With no usable previous map, every row in the pump table gets an item with
                // previous reading 0 and its own price.
                foreach (var bombaCombustivel in Contexto.ralritor_bomba_combustivel)
                {
                    var itemMapaBombaItem = new ralritor_mapa_bomba_item
                    {
                        codi_bomba_combustivel = bombaCombustivel.codi_bomba_combustivel,
                        qtde_leitura_anterior = 0,
                        prec_unitario = bombaCombustivel.prec_unitario ?? 0
                    };
                    itemAtual.ralritor_mapa_bomba_item.Add(itemMapaBombaItem);
                };
            }
            // Recomputed here so the header matches the newly seeded items.
            itemAtual.valo_total_saida = itemAtual.ralritor_mapa_bomba_item.Sum(p => p.valo_total_saida);
                
            // Focuses the grid and moves right twice with simulated arrow keys.
            mapaBombaDataGrid.Focus();
            KeyboardSimulator.KeyPress(Keys.Right);
            KeyboardSimulator.KeyPress(Keys.Right);
        }
        /// <summary>
        /// Validates and applies an edited reading, recomputes liters and money, and saves the
        /// whole record immediately.
        /// </summary>
        private void mapaBombaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The row comes from the first selected cell. When no item is found, the edit is
            // cancelled.
            var itemAtual = mapaBombaDataGrid.SelectedCells.First().Item as ralritor_mapa_bomba_item; if (itemAtual == null) { e.Cancel = true; return; }

            decimal novoValorCelula = 0;
            var textBoxCelula = e.EditingElement as System.Windows.Controls.TextBox;
            // Dots are turned into commas before parsing with the current culture. Under a
            // comma-decimal culture, "1234.5" is read as 1234.5. Text that cannot be parsed
            // cancels the edit.
            if (!decimal.TryParse(textBoxCelula.Text.Replace(".", ","), out novoValorCelula))
            { e.Cancel = true; return; }

            var header = e.Column.Header.ToString();
            // Negative values are rejected, and so are columns whose header lacks the word
            // "Leitura".
            if (novoValorCelula < 0 || !header.Contains("Leitura")) { e.Cancel = true; return; }

            // Snapshot of the three values so a refused change can be rolled back.
            var saidaLitrosAnterior = itemAtual.qtde_saida_litros;
            var leituraAnteriorAnterior = itemAtual.qtde_leitura_anterior;
            var leituraAtualAnterior = itemAtual.qtde_leitura_atual;

            // Only these two exact header texts change anything; any other "Leitura" header passes
            // through with the item unchanged.
            switch (header)
            {
                case "Leitura Atual":
                    itemAtual.qtde_leitura_atual = novoValorCelula;
                    itemAtual.qtde_saida_litros = itemAtual.qtde_leitura_atual - itemAtual.qtde_leitura_anterior;
                    break;
                case "Leitura Anterior":
                    itemAtual.qtde_leitura_anterior = novoValorCelula;
                    itemAtual.qtde_saida_litros = itemAtual.qtde_leitura_atual - itemAtual.qtde_leitura_anterior;
                    break;
            }

            // A negative output means the current reading fell below the previous one. Example:
            // previous 1000 and current 950 give -50, which the message shows.
            if (itemAtual.qtde_saida_litros < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", atenção !!! A Leitura Atual está " + itemAtual.qtde_saida_litros + " Litros MENOR que Leitura ANTERIOR.", CorFundo.Vermelha);
                if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_InformarZeramentoDeEncerranteNoMapaDeBombaSN) &&
                    MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", houve ZERAMENTO do ENCERRANTE do Bico ?", CorFundo.Laranja, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Sim &&
                    MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", VOCÊ confirma o ZERAMENTO do ENCERRANTE por sua conta e risco ?", CorFundo.Vermelha, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Sim)
                {
                    // Accepted as a meter reset: the previous reading becomes 0, so all of the
                    // current reading counts as sold. In the example above, 950 liters.
                    itemAtual.qtde_leitura_anterior = 0;
                    itemAtual.qtde_saida_litros = itemAtual.qtde_leitura_atual;
                    if (header == "Leitura Anterior") textBoxCelula.Text = "0";
                }
                else
                {
                    // Restores the snapshot and the cell text, then returns before anything is
                    // recalculated or saved.
                    itemAtual.qtde_saida_litros = saidaLitrosAnterior;
                    itemAtual.qtde_leitura_atual = leituraAtualAnterior;
                    itemAtual.qtde_leitura_anterior = leituraAnteriorAnterior;
                    textBoxCelula.Text = Convert.ToString(header == "Leitura Atual" ? leituraAtualAnterior : leituraAnteriorAnterior);
                    return;
                }
            }
            // Recomputes the item value, rounded to cents, and then the map total, before saving
            // through the enclosing DetalheBase.
            itemAtual.valo_total_saida = Math.Round((itemAtual.qtde_saida_litros * itemAtual.prec_unitario), 2);
            var itemMapa = View.CurrentItem as ralritor_mapa_bomba;
            itemMapa.valo_total_saida = itemMapa.ralritor_mapa_bomba_item.Sum(p => p.valo_total_saida);

            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        /// <summary>
        /// Tabbing into the history field of a map without items runs the grid focus handler, so
        /// the items still get generated.
        /// </summary>
        private void historicoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_mapa_bomba;
            if (!itemAtual.ralritor_mapa_bomba_item.Any())   // SE NAO TIVER NADA GERADO PELO CONTROLADOR QUANDO PÕE PRA INCLUIR NOVO MAPA
                mapaBombaDataGrid_GotFocus(null, null);  // ENTÃO VAZ O TREBALHO QUE O CONTROLADOR TERIA SE O CAIXA NÃO ESTIVESSE ABERTO
        }
        
        /// <summary>
        /// Builds the 80 mm pump map report with one row per nozzle, plus the value of fuel sold
        /// through the same cash control.
        /// </summary>
        private void imprimeMapaMapaBombanOnClick(object sender, RoutedEventArgs e)
        {
            // Shown first because the queries below can take time.
            MensagemStatus.ExibeStatus("Aguarde, estou totalizando o Mapa de Bombas...", CorFundo.Azul);

            var itemAtual = View.CurrentItem as ralritor_mapa_bomba;

            // FonteDeDadosLocal marks the report as fed from the in-memory list below.
            var relatorio = new RelatorioBase("Mapa de Bomba", "", new Ralritor.Movimento.MapaBomba.Relatorios.MapaDeBomba80mm(), false) { FonteDeDadosLocal = true };
            var itemRelatorio = new List<MapaDeBombaItem>();

            // Uses the converter to get the display name of the map's cash control.
            var nomeCaixaDiario = new ConversorCaixaDiarioAberturaFechamento().Convert(itemAtual.codi_caixa_diario_controle,
                null, null, null).ToString();

            // Loads the sales of this cash control, excluding status "C", without change tracking.
            var listaVenda = Contexto.ralritor_venda.Where(p =>
                p.codi_caixa_diario_controle == itemAtual.codi_caixa_diario_controle && p.situ_venda != "C").AsNoTracking().ToList();

            decimal vendaCombustivelNoCaixa = 0;
            decimal descontoCombustivelNoCaixa = 0;
            foreach (var itemMapaBombaItem in itemAtual.ralritor_mapa_bomba_item)
            {
                var bicoXCombustivel = Contexto.ralritor_bomba_combustivel.FirstOrDefault(p => 
                    p.codi_bomba_combustivel == itemMapaBombaItem.codi_bomba_combustivel);
                // A nozzle with no pump row is reported under product 0. codi_produto.Value
                // requires the pump row to have a product.
                var codigoProduto = 0;
                if (bicoXCombustivel != null)
                    codigoProduto = bicoXCombustivel.codi_produto.Value;

                // Sales are summed only the first time a product appears. Example: if nozzles 1
                // and 2 both pour product 7, its sales are counted once, priced at nozzle 1's
                // price.
                if (!itemRelatorio.Exists(p => p.codigoProduto == codigoProduto))
                {
                    foreach (var venda in listaVenda.Where(p => 
                        p.ralritor_venda_item.Any(q => q.codi_produto == codigoProduto)))
                    {
                        // Each sale's quantity of the product is multiplied by the nozzle price
                        // and rounded to cents before being added.
                        vendaCombustivelNoCaixa +=
                            Math.Round(venda.ralritor_venda_item.Where(p => p.codi_produto == codigoProduto)
                            .Sum(q => q.qtde_produto ?? 0) * itemMapaBombaItem.prec_unitario, 2);

                        descontoCombustivelNoCaixa +=
                            venda.ralritor_venda_item.Where(p => p.codi_produto == codigoProduto)
                            .Sum(q => q.valo_desconto ?? 0);
                    }
                }

                // A row is added for every item, whether or not its product's sales were summed
                // above.
                itemRelatorio.Add(new MapaDeBombaItem
                {
                    nomeCaixaDiarioControle = nomeCaixaDiario,
                    dataMapaBomba = itemAtual.data_mapa_bomba.Value.ToShortDateString(),
                    nomeBombaProduto = new ConversorCodigoBicoCombProduto().Convert(itemMapaBombaItem.codi_bomba_combustivel, null, null, null).ToString(),
                    codigoProduto = codigoProduto,
                    leituraAnterior = itemMapaBombaItem.qtde_leitura_anterior,
                    leituraAtual = itemMapaBombaItem.qtde_leitura_atual,
                    qtdeSaidaLitros = itemMapaBombaItem.qtde_saida_litros,
                    precoUnitario = itemMapaBombaItem.prec_unitario,
                    valorTotalSaida = itemMapaBombaItem.valo_total_saida
                });
            }

            relatorio.ClasseRelatorio.SetDataSource(itemRelatorio);
            // The report is told the cash is still open unless its status is exactly "F".
            relatorio.DefineParametro("caixaAindaAberto", GerenciadorCaixaDiario.VerificarStatusCaixa(itemAtual.codi_caixa_diario_controle ?? 0) != "F");
            relatorio.DefineParametro("vendaCombustivelCaixa", vendaCombustivelNoCaixa);
            // Constructing the Report control is what presents the finished report.
            new Titanium.Controles.Report(relatorio, true, false);
        }
    }
}
