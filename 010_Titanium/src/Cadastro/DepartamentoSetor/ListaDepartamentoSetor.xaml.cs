using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Cadastro.DepartamentoSetor.Relatorios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.DepartamentoSetor
{
    //Interface de cada lista de uma classe que respeite o Tema Definido no DII.
    public class ListaDepartamentoSetor : UserControl, ILista
    {
        /// <summary>
        /// Enumerador de Permissao adquirida da Tela para Regra de Acesso ao Sistema (Titanium)
        /// </summary>
        public Enum PermissaoTela { get { return Permissoes.Titanium_Cadastro_DepartamentoSetorTL; } }

        private const string Titulo = "Departamentos / Setores";
        public TitaniumEntidades Contexto;
        
        public ListaBase ListaBaseTela { get; private set; }

        //Este método deve retornar a coleção desejada de acordo com o contexto da tela.
        public IEnumerable<object> Colecao
        {
            get
            {
                var colecao = Contexto.geral_departamento_setor
                    .OrderBy(p => p.nome_departamento_setor);
                // With no filter the query runs at once into a list; with a filter, Where takes a
                // Func, so all rows are loaded and filtered in memory, lazily on each enumeration.
                return Filtro == null ? colecao.ToList() : colecao.Where(Filtro);
            }
        }

        //Padrao a todas as Telas do Sistema - Filtro de Acesso(TelaSelecao)
        public Func<object, bool> Filtro { get; set; }

        //Construtor desta lista, onde é criada o ListaBase e carrega o Cabeçalho da Tela (Campos de Preenchimento).
        public ListaDepartamentoSetor(TitaniumEntidades contexto)
        {
            // A null context makes the list open its own connection, so it does not share tracked
            // entities with the caller.
            Contexto = contexto ?? new TitaniumEntidades(Login.ConexaoStringTitanium);
            var columns = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_departamento_setor"), 0.2, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Departamento/Setor", new Binding("nome_departamento_setor"), 0.8, AlinhamentoColuna.ESQUERDA)
                ,
            };
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, columns)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheDepartamentoSetor)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        //Padrao a todas as Telas (Exclusão de Registro) do Sistema.
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Every registered deletion rule is consulted first; any non-empty text blocks the
            // delete and is shown as the reason.
            var mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (mensagem != "")
            {
                MensagemAlerta.Exibe(mensagem, CorFundo.VERMELHO);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("o Departamento/Setor selecionado")) return;
            (ListaBaseTela.Contexto as TitaniumEntidades).geral_departamento_setor.DeleteObject((geral_departamento_setor)this.ListaBaseTela.ItemSelecionado);
            // Deletion is saved immediately through the list's context, separate from any detail
            // form's pending edits.
            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.ROXO);
        }

        //Padrao a todas as Telas do Sistema - Pesquisa Simples
        public bool AplicaPesquisa(object o)
        {
            // Both sides drop accents and are upper-cased. Blank text matches everything.
            var textoDigitado = ListaBaseTela.TextoPesquisa.RemoveAcentos().Trim().ToUpper();
            var campoConsulta = (o as geral_departamento_setor).nome_departamento_setor.RemoveAcentos().ToUpper();
            return string.IsNullOrWhiteSpace(textoDigitado) || campoConsulta.Contains(textoDigitado);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
