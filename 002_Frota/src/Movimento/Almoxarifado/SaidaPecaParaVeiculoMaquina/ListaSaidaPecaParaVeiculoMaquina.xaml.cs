/*
 * Lists the almoxarifado part-issue records (frota_manutencao) for vehicles and machines, and lets
 * the user search them and delete one. The list stays empty until the compound filter window
 * reports a successful selection. That selection copies its filter in, refreshes the list and
 * fills the filter labels. Deleting a record first hands each of its items to
 * GerenciadorEstoqueAlmoxarifado when the record is internal. A single SaveChanges then commits
 * the deletion.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina
{
    public class ListaSaidaPecaParaVeiculoMaquina: UserControl, ILista
    {
        private const string Titulo = "Saída de Peças do Almoxarifado para Veículos/Maquinário";

        /// <summary>
        /// Static, so every new instance replaces the context that other code reads through this
        /// field.
        /// </summary>
        public static FrotaEntidades Contexto;
        
        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Movimento_Saida_Peca_Para_VeiclosMaquinasTL; }
        }
        
        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// The filter is a Func rather than an Expression, so Where binds to Enumerable.Where. All
        /// frota_manutencao rows are fetched and filtered in memory, newest code first.
        /// </summary>
        public IEnumerable<Object> Colecao
        {
            get
            {
                // Filtro is null until the compound filter window succeeds, so the first read (the
                // one passed to ListaBase in the constructor) yields an empty list.
                if (Filtro == null) return new List<frota_manutencao>();
                var lista = Contexto.frota_manutencao.Where(Filtro).OrderByDescending(p => ((frota_manutencao)p).codi_manutencao);
                return lista;
            }
        }

        private Func<Object, bool> filtro;
        public Func<Object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }
        
        public ListaSaidaPecaParaVeiculoMaquina()
        {
            Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);
            
            var dataGridColunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto Nº", new Binding("codi_manutencao"), 0.10, AlinhamentoColuna.Centro),
                new ColunaTexto("Data"     , new Binding("data_manutencao") {StringFormat = "d"}, 0.10, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Documento/Nf"    , new Binding("nume_documento"), 0.10, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Veículo"    , new Binding("geral_veiculo_maquina.desc_veiculo_maquina"),0.40, AlinhamentoColuna.Esquerda),
                new ColunaTexto("valor total"    , new Binding("valo_manutencao"){StringFormat = "c2"},0.10, AlinhamentoColuna.Direita),
                new ColunaTexto("observação"    , new Binding("obse_manutencao"),0.40, AlinhamentoColuna.Esquerda)
            };

            ListaBaseTela = new ListaBase
            (
                Titulo,
                Contexto,
                Colecao, 
                dataGridColunas
            )
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheManutencaoVeiculoMaquina),
                JanelaPesquisaComposta = new SelecaoFiltroSaidaPecaVeiculoMaquina(),
                AbrePrimeiroJanelaPesquisaComposta = true
            };

            // Order matters: the filter is copied before AtualizaLista runs, and the labels are
            // refreshed from the filter window's static values after the list.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            // AplicaPesquisa's switch reads ParametroPesquisaComboBox.SelectedIndex 0–4 in the
            // same order as these five calls, so keep the two in step.
            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento"    , "codi_manutencao");
            ListaBaseTela.AdicionaParametroPesquisa("Data"     , "data_manutencao");
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf"    , "nume_documento");
            ListaBaseTela.AdicionaParametroPesquisa("Veículo/Máquina"    , "geral_veiculo_maquina.desc_veiculo_maquina");
            ListaBaseTela.AdicionaParametroPesquisa("Fornecedor", "geral_relacionamento.nome_razao_social");

            // Six title labels in pairs. Even indices are captions, and the blank ones at 1, 3 and
            // 5 are the value slots that exibeFiltrosAtivos fills.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Almoxarifado:", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, null);
            ListaBaseTela.AdicionaNovoTituloFiltro("Veículo/Máquina:", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, null);
                        
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void exibeFiltrosAtivos()
        { 
            // A single date is shown when start equals end; otherwise it shows "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroSaidaPecaVeiculoMaquina.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroSaidaPecaVeiculoMaquina.DataInicialAtual == SelecaoFiltroSaidaPecaVeiculoMaquina.DataFinalAtual
                ? ""
                : " a " + SelecaoFiltroSaidaPecaVeiculoMaquina.DataFinalAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(3).Content = Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroSaidaPecaVeiculoMaquina.AlmoxarifadoAtual).nome_almoxarifado;
            ListaBaseTela.ObterTituloFiltro(5).Content = SelecaoFiltroSaidaPecaVeiculoMaquina.VeiculoMaquinaAtual == 0? "TODOS" : Contexto.geral_veiculo_maquina.First(p => p.codi_veiculo_maquina == SelecaoFiltroSaidaPecaVeiculoMaquina.VeiculoMaquinaAtual).desc_veiculo_maquina;
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var itemSelecionado = (frota_manutencao)ListaBaseTela.ItemSelecionado;
            if (!MensagemAlerta.ConfirmaExclusao("a Saída do Almoxarifado nº " + itemSelecionado.codi_manutencao)) return;

            // The date and item collection are read before DeleteObject, while the entity is still
            // attached and intact.
            var data = itemSelecionado.data_manutencao;
            var itensManutencao = itemSelecionado.frota_manutencao_item;

            // Only internal ("I") records touch stock; for any other value the record is simply
            // deleted.
            if (itemSelecionado.tipo_interno_externo == "I")
            {
                foreach (var item in itensManutencao)
                {
                    // Each item's part, quantity and total value go to the stock manager with the
                    // same context. Whatever it stages there is committed by the SaveChanges below
                    // together with the deletion.
                    GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(Contexto, itemSelecionado.codi_almoxarifado.Value,
                        (short) item.codi_peca_reposicao.Value, data.Value, item.qtde_peca_servico.Value,
                        item.valo_total_manutencao_item.Value, "SAIDAMANUTENCAO");
                }
            }

            Contexto.frota_manutencao.DeleteObject((frota_manutencao)ListaBaseTela.ItemSelecionado);

            Contexto.SaveChanges();
            MensagemAlerta.Exibe(
                UsuarioRegistrado.nome_usuario + ", Lançamento de Saída do Almoxarifado nº " + itemSelecionado.codi_manutencao + " excluído com sucesso",
                CorFundo.Verde);
        }

        /// <summary>
        /// Aplica o texto de pesquisa da lista
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // A blank search text accepts every row.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            var textoPesquisa = ListaBaseTela.TextoPesquisa.RemoveAcentos();
            var frotaManutencao = o as frota_manutencao;

            // The record code is the base text for every case, so the code can always be matched.
            var texto = frotaManutencao.codi_manutencao.ToString();
            var valorTeste = 0;

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    // Example: "123" parses to 123, so only the code "123" is searched. "abc" or
                    // "0" leave valorTeste at 0, so the code is replaced by supplier, document,
                    // date, vehicle and observation joined with "_".
                    int.TryParse(textoPesquisa, out valorTeste);
                    if (valorTeste == 0)
                    {
                        texto = frotaManutencao.geral_relacionamento == null
                            ? ""
                            : frotaManutencao.geral_relacionamento.nome_razao_social;
                        texto += "_" + frotaManutencao.nume_documento;
                        texto += "_" + frotaManutencao.data_manutencao;
                        if (frotaManutencao.geral_veiculo_maquina != null) texto += "_" + frotaManutencao.geral_veiculo_maquina.desc_veiculo_maquina;
                        texto += "_" + frotaManutencao.obse_manutencao;
                    }
                    break;
                case 1:
                    texto += "_" + frotaManutencao.data_manutencao;
                    
                    if (frotaManutencao.geral_relacionamento != null) texto += "_" + frotaManutencao.geral_relacionamento.nome_razao_social;
                    texto += "_" + frotaManutencao.data_manutencao;
                    if (frotaManutencao.geral_veiculo_maquina != null) texto += "_" + frotaManutencao.geral_veiculo_maquina.desc_veiculo_maquina;
                    texto += "_" + frotaManutencao.obse_manutencao;
                    break;
                case 2:
                    texto += "_" + frotaManutencao.nume_documento;
                    break;
                case 3:
                    if (frotaManutencao.geral_veiculo_maquina != null) texto += "_" + frotaManutencao.geral_veiculo_maquina.desc_veiculo_maquina;
                    break;
                case 4:
                    if (frotaManutencao.geral_relacionamento != null) texto += "_" + frotaManutencao.geral_relacionamento.nome_razao_social;
                    break;
            }
            // Both sides are accent-stripped, but string.Contains is still case-sensitive and
            // ordinal.
            return texto.RemoveAcentos().Contains(textoPesquisa);
        }
    }
}
