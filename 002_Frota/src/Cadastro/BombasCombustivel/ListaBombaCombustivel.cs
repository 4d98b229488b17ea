using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.BombasCombustivel
{
    /// <summary>
    /// List of the fuel pumps (frota_bomba_combustivel) that the fuel entries, fuellings, sales and
    /// other exits move; the fuel screens also open it as a search popup.
    /// </summary>
    public class ListaBombaCombustivel : UserControl, ILista
    {
        const string Titulo = "Bombas de Combustível";

        public Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_Bomba_CombustivelTL; } }
        public FrotaEntidades Contexto;

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<Object> Colecao
        {
            get
            {
                var todosOsItens = from p in Contexto.frota_bomba_combustivel orderby p.nome_bomba_combustivel select p;
                return (Filtro != null) ? todosOsItens.Where(Filtro) : todosOsItens.ToList();
            }
        }

        public Func<Object, Boolean> Filtro { get; set; }

        public ListaBombaCombustivel()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_bomba_combustivel"), 0.13, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Bomba de Combustível", new Binding("nome_bomba_combustivel"), 0.4, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Início de Atividade", new Binding("data_inicio_atividade") {StringFormat = "{0:d}"}, 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fim de Atividade", new Binding("data_final_atividade") {StringFormat = "{0:d}"}, 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Custo Médio", new Binding("cust_medio_atual") {StringFormat = "n3"}, 0.15, AlinhamentoColuna.Direita)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheBombaCombustivel)
            };

            ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (mensagem != "")
            {
                MensagemAlerta.Exibe(mensagem, corFundo: CorFundo.Vermelha);
                return;
            }

            var selecionado = (frota_bomba_combustivel)ListaBaseTela.ItemSelecionado;
            if (!MensagemAlerta.ConfirmaExclusao("a Bomba de Combustível " + selecionado.nome_bomba_combustivel)) return;

            Contexto.frota_bomba_combustivel.DeleteObject(selecionado);
            Contexto.SaveChanges();

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Bomba de Combustível " + selecionado.nome_bomba_combustivel + " excluída com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            var valorTextBox = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var bomba = (frota_bomba_combustivel)o;

            return (String.IsNullOrWhiteSpace(valorTextBox) || (bomba.nome_bomba_combustivel ?? "").ToUpper().Contains(valorTextBox));
        }
    }
}
