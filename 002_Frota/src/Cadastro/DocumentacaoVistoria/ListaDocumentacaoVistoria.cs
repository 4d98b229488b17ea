/*
 * Lists documents and inspections from its own FrotaEntidades context, highest code first, inside
 * a ListaBase that opens DetalheDocumentoVistoia for details. The constructor reads Colecao once,
 * before any Filtro is set, and passes the resulting list and the column set to ListaBase. A
 * delete goes through GerenciadorExclusao and a user confirmation before the entity is removed and
 * saved. AplicaPesquisa matches the search text against the description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.DocumentacaoVistoria
{
    public class ListaDocumentacaoVistoria : UserControl, ILista
    {
        const string Titulo = "Documentos e Vistorias";

        public Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_DocumentacaoVistoriaTL; } }
        public FrotaEntidades Contexto;

        Titanium.Controles.ListaBase listaBaseTela;
        public Titanium.Controles.ListaBase ListaBaseTela
        {
            get { return listaBaseTela; }
            private set { listaBaseTela = value; }
        }

        public IEnumerable<Object> Colecao
        {
            get
            {
                // Descending order by code puts the highest code first; for example, codes 3, 12
                // and 7 show as 12, 7 and 3.
                var todosOsItens = from p in Contexto.frota_documento_vistoria orderby p.codi_documento_vistoria descending, p.codi_documento_vistoria descending select p;
                return (Filtro != null) ? todosOsItens.Where(Filtro) : todosOsItens.ToList();
            }
        }

        Func<Object, Boolean> filtro;
        public Func<Object, Boolean> Filtro { get { return filtro; } set { filtro = value; } }

        public ListaDocumentacaoVistoria()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            var colunasTextoDetalhado = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_documento_vistoria"), 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Descrição", new Binding("desc_documento_vistoria"), 0.6, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Periodicidade", new Binding("peri_vencimento") {Converter = new ConversorPeriodicidade()}, 0.2, AlinhamentoColuna.Esquerda),
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasTextoDetalhado)
            {
                TipoTelaDetalhe = typeof(DetalheDocumentoVistoia)
            };

            ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Any non-empty message blocks the delete and is shown in red; only an empty one lets
            // the delete continue.
            var mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (mensagem != "")
            {
                MensagemAlerta.Exibe(mensagem, corFundo: CorFundo.Vermelha);
                return;
            }

            var selecionado = (frota_documento_vistoria)ListaBaseTela.ItemSelecionado;

            // The prompt names the record by its code, for example "o documento nº 12".
            if (!Titanium.Controles.MensagemAlerta.ConfirmaExclusao("o documento nº " + selecionado.codi_documento_vistoria)) return;

            (ListaBaseTela.Contexto as FrotaEntidades).frota_documento_vistoria.DeleteObject((frota_documento_vistoria)ListaBaseTela.ItemSelecionado);
            // SaveChanges writes the removal made through DeleteObject to the database.
            ListaBaseTela.Contexto.SaveChanges();

            Titanium.Controles.MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Documento nº " + selecionado.codi_documento_vistoria + " excluída com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            // Matching uses the trimmed, upper-cased text against the upper-cased description, so
            // it ignores case.
            var valorTextBox = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var frotasDestinos = (frota_documento_vistoria)o;

            // Blank search text keeps every row; otherwise " crlv " becomes "CRLV" and matches a
            // description such as "Licenciamento CRLV".
            return (System.String.IsNullOrWhiteSpace(valorTextBox) || frotasDestinos.desc_documento_vistoria.ToUpper().Contains(valorTextBox));
        }

        /// <summary>
        /// Does nothing, so this list offers no compound search.
        /// </summary>
        public void AbrePesquisaComposta()
        {
        }
    }
}
