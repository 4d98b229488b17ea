using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Ambiente.Empresa
{
    /// <summary>
    /// Lista das Empresas/Filiais do cliente. Uma empresa não se exclui: é inativada no detalhe
    /// </summary>
    public class ListaEmpresas : UserControl, ILista
    {
        private const string Titulo = "Empresas/Filiais";
        public TitaniumEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Ambiente_EmpresasTL; }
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
                var lista = Contexto.sistema_empresa.OrderBy(p => p.codi_empresa).ToList();
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }

        private Func<object, bool> _filtro;
        public Func<object, bool> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        public ListaEmpresas()
        {
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_empresa"), 0.08, AlinhamentoColuna.Direita),
                new ColunaTexto("Razão Social", new Binding("nome_razao_social"), 0.35, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nome Fantasia", new Binding("nome_fantasia"), 0.3, AlinhamentoColuna.Esquerda),
                new ColunaTexto("CNPJ", new Binding("nume_cnpj"), 0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Ativa", new Binding("stat_ativa"), 0.07, AlinhamentoColuna.Centro)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheEmpresa),
                OcultaBotaoExcluir = true
            };
            ListaBaseTela.AdicionaParametroPesquisa("Razão Social", "nome_razao_social");
            ListaBaseTela.AdicionaParametroPesquisa("Nome Fantasia", "nome_fantasia");
            AddChild(ListaBaseTela);
        }

        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;
            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa.Trim().ToUpper());
            var empresa = (sistema_empresa)o;
            return TrataString.RemoveAcentos((empresa.nome_razao_social ?? "").ToUpper()).Contains(pesquisa)
                || TrataString.RemoveAcentos((empresa.nome_fantasia ?? "").ToUpper()).Contains(pesquisa)
                || (empresa.nume_cnpj ?? "").Contains(pesquisa);
        }
    }
}
