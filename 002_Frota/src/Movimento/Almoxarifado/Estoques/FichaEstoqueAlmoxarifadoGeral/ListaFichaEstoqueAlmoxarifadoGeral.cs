using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoGeral.Relatorios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoGeral
{
    /// <summary>
    /// General warehouse stock, the twin of ListaFichaEstoqueAlmoxarifadoIndividual: one row per
    /// spare part with the balance of its latest day in frota_estoque_peca_reposicao (the daily
    /// balances GerenciadorEstoqueAlmoxarifado.AtualizaEstoque keeps), summed over the warehouses.
    /// </summary>
    public class ListaFichaEstoqueAlmoxarifadoGeral : UserControl, ILista
    {
        static string Titulo = "Estoque Geral do Almoxarifado";

        public Enum PermissaoTela { get { return Permissoes.Frota_Movimento_Estoque_AlmoxarifadoTL; } }

        public ListaBase ListaBaseTela { get; private set; }

        public FrotaEntidades Contexto;

        public IEnumerable<object> Colecao
        {
            get
            {
                var hoje = DateTime.Today;
                var saldos = Contexto.frota_estoque_peca_reposicao.Where(p => p.data_estoque <= hoje).ToList()
                    .GroupBy(p => new { p.codi_almoxarifado, p.codi_peca_reposicao })
                    .Select(g => g.OrderBy(p => p.data_estoque).Last())
                    .GroupBy(p => p.codi_peca_reposicao).ToList();
                var pecas = Contexto.frota_peca_reposicao.ToList().ToDictionary(p => p.codi_peca_reposicao);

                var lista = new List<ItemEstoqueAlmoxarifadoGeral>();
                foreach (var saldo in saldos)
                {
                    frota_peca_reposicao peca;
                    if (saldo.Key == null || !pecas.TryGetValue(saldo.Key.Value, out peca)) continue;
                    var item = new ItemEstoqueAlmoxarifadoGeral
                    {
                        codigoPeca = peca.codi_peca_reposicao,
                        nomePeca = peca.nome_peca_reposicao,
                        numeCodigoBarras = peca.codi_barras.ToString(),
                        qtdeEstoqueFinal = saldo.Sum(p => p.qtde_estoque ?? 0),
                        valorEstoqueFinal = saldo.Sum(p => p.valo_estoque ?? 0)
                    };
                    item.custoEstoque = item.valorEstoqueFinal;
                    if (item.qtdeEstoqueFinal > 0 && item.valorEstoqueFinal > 0)
                        item.custoMedio = Math.Round(item.valorEstoqueFinal / item.qtdeEstoqueFinal, 4);
                    lista.Add(item);
                }

                var ordenada = lista.OrderBy(p => p.nomePeca);
                return (Filtro != null) ? ordenada.Where(Filtro) : ordenada.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaFichaEstoqueAlmoxarifadoGeral()
        {
            Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código de Barras", new Binding("numeCodigoBarras"), 0.2, AlinhamentoColuna.Left),
                new ColunaTexto("Peça", new Binding("nomePeca"), 0.7, AlinhamentoColuna.Left),
                new ColunaTexto("Estoque", new Binding("qtdeEstoqueFinal") { StringFormat = "n3" }, 0.2, AlinhamentoColuna.Right),
                new ColunaTexto("Custo Médio", new Binding("custoMedio") { StringFormat = "n4" }, 0.2, AlinhamentoColuna.Right),
                new ColunaTexto("Custo Estoque(R$)", new Binding("custoEstoque") { StringFormat = "n2" }, 0.25, AlinhamentoColuna.Right),
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas);

            this.AddChild(ListaBaseTela);
        }

        public bool AplicaPesquisa(object o)
        {
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            var textoParaProcura = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            var item = o as ItemEstoqueAlmoxarifadoGeral;

            return TrataString.RemoveAcentos(item.nomePeca + "_" + item.numeCodigoBarras, null).ToUpper().Contains(textoParaProcura);
        }
    }
}
