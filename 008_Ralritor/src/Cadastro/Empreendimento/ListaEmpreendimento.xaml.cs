/*
 * Builds the empreendimento list screen on ListaBase. It supplies the records sorted by name, two
 * columns, the detail and report window types, and the search and delete logic. Deletion first
 * asks GerenciadorExclusao whether the record can be removed, then asks the user to confirm. It
 * then deletes the record and saves through the ListaBase's context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Ralritor.Cadastro.Empreendimento;
using Titanium;
using Titanium.Cadastro;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Empreendimento
{
  public class ListaEmpreendimento : UserControl, ILista
  {
    private const string Titulo = "Empreendimento Imobiliário";
    public RalritorEntidades Contexto;

    public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_EmpreendimentoTL;
    public ListaBase ListaBaseTela { get; private set; }
    /// <summary>
    /// Evaluated on every read. With a Filtro it returns a lazy filtered query. Without one it
    /// returns a materialized list. Filtro is still null when the constructor passes Colecao to
    /// ListaBase, so ListaBase receives a list.
    /// </summary>
    public IEnumerable<object> Colecao =>
        Filtro != null
        ? Contexto.ralritor_departamento_produto.OrderBy(p => p.nome_departamento_produto).Where(Filtro)
        : Contexto.ralritor_departamento_produto.OrderBy(p => p.nome_departamento_produto).ToList();
    public Func<object, bool> Filtro { get; set; }
    
    public ListaEmpreendimento(RalritorEntidades contexto)
    {
	    // A null context is replaced by a new one built from the login connection string.
	    Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);
      
      var TituloPesquisa = new List<DataGridColumn>
                             {
                               new ColunaTexto("Nome do Empreendimento",
                                               new Binding("nome_departamento_produto"), 0.2, AlinhamentoColuna.Esquerda),
                               new ColunaTexto("Grupo",
                                               new Binding("ralritor_grupo_produto.nome_grupo_produto"), 0.25, AlinhamentoColuna.Esquerda)
                             };
      
      ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, TituloPesquisa)
      {
        TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
        TipoTelaDetalhe = typeof(DetalheEmpreendimento)
      };

      ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
      AddChild(ListaBaseTela);
    }

    private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
    {
      // An empty string means deletion is allowed. Any other text is the reason it is not, and is
      // shown in a yellow alert.
      var permissaoExclusao = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

      if (permissaoExclusao != "")
      {
        MensagemAlerta.Exibe(permissaoExclusao, CorFundo.Amarelo);
        return;
      }

      if (!MensagemAlerta.ConfirmaExclusao("o Empreendimento selecionado")) return;

      (ListaBaseTela.Contexto as RalritorEntidades).ralritor_departamento_produto.DeleteObject((ListaBaseTela.ItemSelecionado as ralritor_departamento_produto));

      // Commits the deletion at once. Nothing else is pending in this flow.
      ListaBaseTela.Contexto.SaveChanges();

      MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Empreendimento excluído com sucesso", CorFundo.Verde);
    }
    /// <summary>
    /// Matches the upper-cased, trimmed search text against the upper-cased name, so the case
    /// of the stored name does not matter. An empty search matches everything.
    /// </summary>
    public bool AplicaPesquisa(object o)
    {
      var textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();

      var empreendimento = (o as ralritor_departamento_produto).nome_departamento_produto;

      return String.IsNullOrWhiteSpace(textoPesquisa) || (empreendimento.ToUpper().Contains(textoPesquisa));
    }
  }
}
