/*
 * Lists fuel fills of vehicles and machines for a chosen period and feeds them to the shared
 * ListaBase screen, which shows the grid, search box, report and detail screens. Colecao builds
 * the query from the start and end dates held in SelecaoFiltroAbastecimentoVeiculoMaquina, and it
 * seeds those dates on first load when no filter is set yet. When the filter window reports
 * success, its predicate is copied into Filtro, the filter labels are rewritten and the list is
 * reloaded. AplicaPesquisa matches the typed search text against the field picked in the combo
 * box, and deleting a row adjusts fuel stock before the row is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium.Utilitarios;
using Titanium.Controles;

namespace Frota.Movimento.BombaCombustivel.AbastecimentoVeiculoMaquina
{
    public class ListaAbastecimentoVeiculoMaquina : UserControl, ILista
    {
        private const string Titulo = "Abastecimentos de Veículos e Máquinas";

        public Enum PermissaoTela { get { return Permissoes.Frota_Movimento_Abastecimento_VeiculosMaquinasTL; } }

        public ListaBase ListaBaseTela { get; private set; }

        public FrotaEntidades Contexto;

        /// <summary>
        /// Read once by the constructor and again on each list refresh; the date range always comes
        /// from the static fields of the filter window, so the window and this list share that
        /// state.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                // With no filter chosen yet, the period is seeded: if any fill is dated on or
                // after the first of the current month, the start becomes the latest fill date in
                // the whole table, otherwise the first of the month. Example: today is the 20th
                // and the newest fill is on the 12th, so the range is the 12th to the 20th.
                if (Filtro == null)
                {
                    DateTime dti;
                  var oo = new { dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) };
                    if (Contexto.frota_abastecimento_veiculo_maquina.Any(p => p.data_abastecimento >= oo.dataInicial))
                    {
                        dti = Contexto.frota_abastecimento_veiculo_maquina.Max(p => p.data_abastecimento).Value;
                    }
                    else
                    {
                        dti = oo.dataInicial;
                    }
                    SelecaoFiltroAbastecimentoVeiculoMaquina.DataInicialAtual = dti;
                    // The end is the later of today and the start, so a fill dated in the future
                    // still falls inside the range.
                    SelecaoFiltroAbastecimentoVeiculoMaquina.DataFinalAtual = DateTime.Today < dti ? dti : DateTime.Today;
                }

                // Both bounds are inclusive; fills on the same date are ordered by their code,
                // newest first.
                var dm = Contexto.frota_abastecimento_veiculo_maquina.Where(p => p.data_abastecimento >= SelecaoFiltroAbastecimentoVeiculoMaquina.DataInicialAtual &&
                                                                                 p.data_abastecimento <= SelecaoFiltroAbastecimentoVeiculoMaquina.DataFinalAtual).OrderByDescending(p => p.data_abastecimento).ThenByDescending(p => p.codi_abastecimento_veiculo_maquina);

                // Without a filter the query runs at once into a list. With one, the Func
                // predicate makes this a LINQ to Objects Where: rows are fetched for the date
                // range and tested in memory each time the result is enumerated.
                IEnumerable<object> consulta = Filtro == null ? dm.ToList() : dm.Where(Filtro);

                return consulta;
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaAbastecimentoVeiculoMaquina()
        {
            // Contexto must be set before ListaBase is built, because passing Colecao runs its
            // getter and queries this context.
            Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

            var dgcs = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto", new Binding("codi_abastecimento_veiculo_maquina"), 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Data ", new Binding("data_abastecimento") { StringFormat = "{0:d}" }, 0.15),
                new ColunaTexto("Bomba", new Binding("frota_bomba_combustivel.nome_bomba_combustivel"), 0.2),
                new ColunaTexto("Veículo/Máquina", new Binding("geral_veiculo_maquina.desc_veiculo_maquina"),0.3),
                new ColunaTexto("Motorista/Operador", new Binding("geral_motorista_operador.nome_motorista_operador"),0.3),
                new ColunaTexto("NºDocumento", new Binding("nume_documento"), 0.2),
                new ColunaTexto(" Litros ", new Binding("qtde_litros") { StringFormat = "n3" }, 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Custo/Litro", new Binding("cust_unitario") { StringFormat = "n3" }, 0.2, AlinhamentoColuna.Direita),
                new ColunaTexto("Custo Total", new Binding("cust_total") { StringFormat = "n2" }, 0.2, AlinhamentoColuna.Direita),
                new ColunaTexto("Observação", new Binding("obse_abastecimento"), 0.2),
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, dgcs)
            {
                TipoJanelaRelatorio = typeof (Frota.Movimento.BombaCombustivel.AbastecimentoVeiculoMaquina.Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheAbastecimentoVeiculoMaquina),
                JanelaPesquisaComposta = new SelecaoFiltroAbastecimentoVeiculoMaquina()
            };

            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançto", "codi_outra_saida_combustivel");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_abastecimento");
            ListaBaseTela.AdicionaParametroPesquisa("Bomba", "frota_bomba_combustivel.nome_bomba_combustivel");
            ListaBaseTela.AdicionaParametroPesquisa("Veículo/Máquina", "geral_veiculo_maquina.desc_veiculo_maquina");
            ListaBaseTela.AdicionaParametroPesquisa("Nº Documento", "nume_requisição");
            ListaBaseTela.AdicionaParametroPesquisa("Motorista/Operador", "geral_motorista_operador.nome_motorista_operador");

            // The six labels form title and value pairs in this order; exibeFiltrosAtivos writes
            // the values into positions 1, 3 and 5, so adding or reordering labels shifts those
            // positions.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

            ListaBaseTela.AdicionaNovoTituloFiltro("Bomba de Combustível:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Veículo/Máquina:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            // Filtro must be assigned before the refresh, since a non-null Filtro also stops
            // Colecao from reseeding the dates.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) => 
            { 
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro; 
                exibeFiltrosAtivos(); 
                ListaBaseTela.AtualizaLista(false);
            };



            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            this.AddChild(ListaBaseTela);

            // Runs after the ListaBase is built, so the labels show the dates Colecao has just
            // seeded.
            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            string nomeVeiculoMaquina;
            if (SelecaoFiltroAbastecimentoVeiculoMaquina.VeiculoMaquinaAtual == 0)
                nomeVeiculoMaquina = "TODOS";
            else
                nomeVeiculoMaquina = Contexto.geral_veiculo_maquina.First(p => p.codi_veiculo_maquina == SelecaoFiltroAbastecimentoVeiculoMaquina.VeiculoMaquinaAtual).desc_veiculo_maquina;

            string nomeBombaCombustivel;
            if (SelecaoFiltroAbastecimentoVeiculoMaquina.BombaCombustivelAtual == 0)
                nomeBombaCombustivel = "TODAS";
            else
                nomeBombaCombustivel = Contexto.frota_bomba_combustivel.First(p => p.codi_bomba_combustivel == SelecaoFiltroAbastecimentoVeiculoMaquina.BombaCombustivelAtual).nome_bomba_combustivel;

            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroAbastecimentoVeiculoMaquina.DataInicialAtual.ToShortDateString();
            // A one-day period shows a single date; otherwise it reads "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroAbastecimentoVeiculoMaquina.DataInicialAtual == SelecaoFiltroAbastecimentoVeiculoMaquina.DataFinalAtual ? "" : " a " + SelecaoFiltroAbastecimentoVeiculoMaquina.DataFinalAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(3).Content = nomeBombaCombustivel;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroAbastecimentoVeiculoMaquina.BombaCombustivelAtual == 0 ? Brushes.DarkGray : Brushes.Green;
            ListaBaseTela.ObterTituloFiltro(5).Content = nomeVeiculoMaquina;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroAbastecimentoVeiculoMaquina.VeiculoMaquinaAtual == 0 ? Brushes.DarkGray : Brushes.Green;
        }
        /// <summary>
        /// Asks for confirmation, then calls the stock manager with the fill's pump, date and
        /// liters, a 0 and "SAIDA" before deleting the row. Both changes go through the list's
        /// context, which was built from Contexto, and one SaveChanges call stores them. The Value
        /// reads throw if the pump, date or liters are null.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var abastecimento = (frota_abastecimento_veiculo_maquina)ListaBaseTela.ItemSelecionado;
            if (!MensagemAlerta.ConfirmaExclusao("o Abastecimento nº " + abastecimento.codi_abastecimento_veiculo_maquina)) return;
            Movimento.BombaCombustivel.GerenciadorEstoqueCombustivel.AtualizaEstoque(Contexto, abastecimento.codi_bomba_combustivel.Value, abastecimento.data_abastecimento.Value, abastecimento.qtde_litros.Value, 0, "SAIDA");
            (ListaBaseTela.Contexto as FrotaEntidades).frota_abastecimento_veiculo_maquina.DeleteObject((frota_abastecimento_veiculo_maquina)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Ok. Abastecimento nº " + abastecimento.codi_abastecimento_veiculo_maquina + " excluído com sucesso");
        }

        /// <summary>
        /// Search predicate for the grid: empty or blank text matches every row. Accents are
        /// stripped from both sides, and the final Contains check is case-sensitive.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            var textoDigitado = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            var abastecimento = o as frota_abastecimento_veiculo_maquina;
            // The document number and the code form the base text, so most choices still match on
            // either of them.
            var textoPesquisa = abastecimento.nume_documento + "_" + abastecimento.codi_abastecimento_veiculo_maquina;
            int numeroDigitado;
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                // The index follows the order of the AdicionaParametroPesquisa calls. For index 0,
                // text that parses to a non-zero number is checked against the document and code
                // only. Example: typing "125" matches any row whose document or code contains
                // "125". Any other text is checked against the date, pump, vehicle, document and
                // driver.
                case 0:
                    int.TryParse(textoDigitado, out numeroDigitado);
                    if (numeroDigitado == 0)
                    {
                        textoPesquisa = abastecimento.data_abastecimento + "_" + abastecimento.frota_bomba_combustivel.nome_bomba_combustivel + "_"+
                                        abastecimento.geral_veiculo_maquina.desc_veiculo_maquina + "_" + abastecimento.nume_documento + "_" + abastecimento.geral_motorista_operador.nome_motorista_operador;
                    }
                    break;
                case 1:
                    textoPesquisa = textoPesquisa + "_" + abastecimento.data_abastecimento;
                    break;
                case 2:
                    textoPesquisa = textoPesquisa + "_" + abastecimento.frota_bomba_combustivel.nome_bomba_combustivel;
                    break;
                case 3:
                    textoPesquisa = textoPesquisa + "_" + abastecimento.geral_veiculo_maquina.desc_veiculo_maquina;
                    break;
                // Index 4 replaces the base text, so only the document number is searched.
                case 4:
                    textoPesquisa = abastecimento.nume_documento;
                    break;
                case 5:
                    textoPesquisa = textoPesquisa + "_" + abastecimento.geral_motorista_operador.nome_motorista_operador;
                    break;
            }

            return TrataString.RemoveAcentos(textoPesquisa, null).Contains(textoDigitado);
        }
    }
}
