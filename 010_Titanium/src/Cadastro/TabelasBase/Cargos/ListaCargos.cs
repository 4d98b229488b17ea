using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.TabelasBase.Cargos
{
    /// <summary>
    /// Lista dos cargos e funções (tabela base)
    /// </summary>
    public class ListaCargos : UserControl, ILista
    {
        private const string Titulo = "Cargos / Funções";
        public TitaniumEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Ambiente_TabelasBasicasTL; }
        }

        private ListaBase _listaBase;
        public ListaBase ListaBaseTela
        {
            get { return _listaBase; }
            private set { _listaBase = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                var lista = Contexto.geral_cargo.OrderBy(p => p.desc_cargo).ToList();
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }

        private Func<object, bool> _filtro;
        public Func<object, bool> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        public ListaCargos()
        {
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_cargo"), 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Cargo / Função", new Binding("desc_cargo"), 0.85, AlinhamentoColuna.Esquerda)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheCargos),
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow)
            };
            ListaBaseTela.AdicionaParametroPesquisa("Cargo / Função", "desc_cargo");
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var cargo = (geral_cargo)ListaBaseTela.ItemSelecionado;
            if (Contexto.geral_funcionario.Any(p => p.codi_cargo == cargo.codi_cargo))
            {
                MensagemAlerta.Exibe("O Cargo selecionado está em uso no cadastro de Funcionários e não pode ser excluído.", CorFundo.VERMELHO);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("do Cargo selecionado ")) return;
            Contexto.geral_cargo.DeleteObject(cargo);
            Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Cargo excluído com sucesso", CorFundo.ROXO);
        }

        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;
            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa.Trim().ToUpper());
            return TrataString.RemoveAcentos((((geral_cargo)o).desc_cargo ?? "").ToUpper()).Contains(pesquisa);
        }
    }
}
