/*
 * Lists raffle coupons and deletes them. It opens its own context and defines the grid columns. It
 * hands the coupon collection to a ListaBase, which also knows the report window and detail screen
 * types. Deletion first asks GerenciadorExclusao whether the coupon may go, then asks the user,
 * then saves at once. AplicaPesquisa matches the search text against both names on each coupon.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.CupomSorteio
{
    public class ListaCupomSorteio : UserControl, ILista
    {
        private const string Titulo = "Cupons Sorteios";
        public RalritorEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_CupomSorteioTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                // Sorted by promotion first and then by coupon number, so each promotion's coupons
                // appear in numeric order.
                var colecao = Contexto.ralritor_cupom_sorteio.AsQueryable().OrderBy(p => p.codi_promocao_sorteio).ThenBy(p => p.nume_cupom_sorteio);
                // Without a filter the rows are loaded into a list. With one, the filter runs in
                // memory over every row fetched, and the result is re-evaluated each time it is
                // enumerated.
                return Filtro == null ? colecao.ToList() : colecao.Where(Filtro);
            }
        }

        public Func<object, bool> Filtro { get; set; }
        
        public ListaCupomSorteio()
        {
            // Each list screen opens its own context, which the ListaBase below also uses for
            // saving deletions.
            Contexto = new RalritorEntidades(ConexaoStringRalritor);
            
            var lst = new List<DataGridColumn>
            {
                new ColunaTexto("Nº.Cupom", new Binding("nume_cupom_sorteio"),0.1, AlinhamentoColuna.Centro),
                new ColunaTexto("Promoção", new Binding("ralritor_promocao_sorteio.titu_promocao"), 0.22),
                new ColunaTexto("Nome Participante", new Binding("nome_participante"), 0.25),
                new ColunaTexto("Nome Aluno", new Binding("nome_dependente"), 0.25),
                new ColunaTexto("Data Emissão", new Binding("data_cupom"){StringFormat ="{0:d}"}, 0.1,AlinhamentoColuna.Centro)
            };

            // Colecao is read once here, at construction.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, lst) { TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow), TipoTelaDetalhe = typeof(DetalheCupomSorteio) };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;            
            AddChild(ListaBaseTela);
        }
        
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // An empty string means the coupon may be deleted; any other text is the reason it may
            // not.
            var retorno = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (retorno != "")
            {
                MensagemAlerta.Exibe(retorno, CorFundo.Vermelho);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o cupom selecionado"))
                return;

            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_cupom_sorteio.DeleteObject(ListaBaseTela.ItemSelecionado as ralritor_cupom_sorteio);
            // The deletion is committed straight away, with no separate save step.
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.Verde);
        }

        public bool AplicaPesquisa(object o)
        {
            // Upper-cased search text is matched against the upper-cased names, so the match
            // ignores case.
            var textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();

            // Example: dependent "ANA" and participant "JOAO" give "ANA_JOAO", so searching "jo"
            // matches. A search containing "_" can span both names.
            var filtro = ((ralritor_cupom_sorteio) o).nome_dependente + "_" +
                         ((ralritor_cupom_sorteio) o).nome_participante;

            // A blank search matches every coupon.
            return string.IsNullOrWhiteSpace(textoPesquisa) || filtro.ToUpper().Contains(textoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
