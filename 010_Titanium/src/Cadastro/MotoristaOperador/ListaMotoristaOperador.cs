using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.MotoristaOperador
{
    /// <summary>
    /// Lista dos motoristas e operadores
    /// </summary>
    public class ListaMotoristaOperador : UserControl, ILista
    {
        private const string Titulo = "Motoristas e Operadores";
        public TitaniumEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_Motorista_OperadorTL; }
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
                var lista = Contexto.geral_motorista_operador.OrderBy(p => p.nome_motorista_operador).ToList();
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }

        private Func<object, bool> _filtro;
        public Func<object, bool> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        public ListaMotoristaOperador()
        {
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_motorista_operador"), 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Nome do Motorista/Operador", new Binding("nome_motorista_operador"), 0.5, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Início Atividade", new Binding("data_inicio_atividade") { StringFormat = "{0:d}" }, 0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Final Atividade", new Binding("data_final_atividade") { StringFormat = "{0:d}" }, 0.15, AlinhamentoColuna.Esquerda)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheMotoristaOperadorExtracaoMadeira)
            };
            ListaBaseTela.AdicionaParametroPesquisa("Nome", "nome_motorista_operador");
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var msgErro = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (msgErro != "")
            {
                MensagemAlerta.Exibe(msgErro, CorFundo.VERMELHO);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("do Motorista/Operador selecionado ")) return;
            Contexto.geral_motorista_operador.DeleteObject((geral_motorista_operador)ListaBaseTela.ItemSelecionado);
            Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Motorista/Operador excluído com sucesso", CorFundo.ROXO);
        }

        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;
            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa.Trim().ToUpper());
            var item = (geral_motorista_operador)o;
            return TrataString.RemoveAcentos((item.nome_motorista_operador ?? "").ToUpper()).Contains(pesquisa)
                || item.codi_motorista_operador.ToString() == pesquisa;
        }
    }
}
