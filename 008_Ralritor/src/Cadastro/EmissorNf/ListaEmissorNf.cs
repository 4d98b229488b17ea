/*
 * Lists fiscal document issuers in a grid, sorted by the company's legal name, and handles
 * searching and deleting them. The constructor opens its own entity context, defines columns that
 * read through the related sistema_empresa, and passes context, rows and columns to ListaBase,
 * which opens DetalheEmissorNf for detail. Deletion comes back from ListaBase through its
 * ExcluiSelecionado event. AplicaPesquisa is the per-item predicate that matches the search text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.EmissorNf
{
    public class ListaEmissorNf : UserControl, ILista
    {
        private const string Titulo = "Emissores de Documentos Fiscais";

        public RalritorEntidades Contexto;
        private ListaBase _ListaBaseTela;
        private Func<object, bool> _Filtro;

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_EmissorNfTL; }
        }

        public ListaBase ListaBaseTela
        {
            get { return _ListaBaseTela; }
            private set { _ListaBaseTela = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // The query runs again on every read of Colecao. With a filter, Where(Filtro)
                // returns a deferred sequence that is evaluated when enumerated; without one,
                // ToList loads every row at once.
                var col = from p in Contexto.fiscal_emissor_nf
                          orderby p.sistema_empresa.nome_razao_social
                          select p;

                return Filtro != null ?
                    col.Where(Filtro) :
                    col.ToList();
            }
        }

        public Func<object, bool> Filtro
        {
            set { _Filtro = value; }
            get { return _Filtro; }
        }

        public ListaEmissorNf()
        {
            // One context per list instance. ListaBase receives the same object at construction,
            // so deletes and SaveChanges go through this connection.
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            var colunasGrid = new List<DataGridColumn>
            {
                new ColunaTexto("Cód.Empresa", new Binding("codi_empresa"), 0.2, AlinhamentoColuna.Direita),
                new ColunaTexto("Razão Social", new Binding("sistema_empresa.nome_razao_social"), 0.8, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nome de Fantasia", new Binding("sistema_empresa.nome_fantasia"), 0.8, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Inscr.Estadual", new Binding("sistema_empresa.nume_inscricao_estadual"), 0.8, AlinhamentoColuna.Esquerda),
                new ColunaTexto("CPF", new Binding("sistema_empresa.nume_cpf") { Converter = new ConversorCpf() }, 0.3, AlinhamentoColuna.Esquerda),
                new ColunaTexto("CNPJ", new Binding("sistema_empresa.nume_cnpj") { Converter = new ConversorCnpj() }, 0.5, AlinhamentoColuna.Esquerda)
            };

            // Colecao is read once, here in the constructor, before any object initializer could
            // set Filtro, so _Filtro is still null and the unfiltered ToList branch supplies the
            // rows.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasGrid) { TipoTelaDetalhe = typeof(DetalheEmissorNf) };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty message means something blocks the deletion, so it is shown in orange
            // and nothing is removed. An empty string allows deletion.
            var mensagemBloquearExclusao = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (mensagemBloquearExclusao != "")
            {
                MensagemAlerta.Exibe(mensagemBloquearExclusao, CorFundo.Laranja);
                return;
            }

            // If the user declines, the method returns with no change. Otherwise the row is
            // deleted from the context ListaBase holds and committed at once by SaveChanges.
            if (!MensagemAlerta.ConfirmaExclusao("o Emissor selecionado")) return;
            (ListaBaseTela.Contexto as RalritorEntidades).fiscal_emissor_nf.DeleteObject(ListaBaseTela.ItemSelecionado as fiscal_emissor_nf);
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            // The search term and the stored company name are both upper-cased, so the match
            // ignores case.
            var termoPesquisado = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // The cast assumes every searched item is a fiscal_emissor_nf. A blank or
            // whitespace-only term matches every item.
            var emissorNf = ((fiscal_emissor_nf)o);
            var nomeRazaoSocial = emissorNf.sistema_empresa.nome_razao_social;

            return string.IsNullOrWhiteSpace(termoPesquisado) ||
                   nomeRazaoSocial.ToUpper().Contains(termoPesquisado);
        }
    }
}
