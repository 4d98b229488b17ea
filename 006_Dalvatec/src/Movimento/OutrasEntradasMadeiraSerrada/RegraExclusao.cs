/*
 * Adds three rules to GerenciadorExclusao's shared list. Each rule receives an item about to be
 * deleted and checks whether it is a pátio, a wood species or a sawn-wood type. For a match, it
 * queries a new context for receipts or receipt items that reference the item and returns one
 * message line per reference. An empty string means this rule found nothing blocking; items of any
 * other type always get an empty string.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.OutrasEntradasMadeiraSerrada
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        /// <summary>
        /// Each instance created adds three more delegates to the shared list.
        /// </summary>
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                var mensagemValida = "";
                if (itemAVerificar is dalvatec_patio_estoque_madeira_serrada)
                {
                    var itemDoCadastro = itemAVerificar as dalvatec_patio_estoque_madeira_serrada;
                    // A new context is opened for each check, so the query reads current database
                    // rows rather than entities cached by an open screen.
                    var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                    mensagemValida = "";
                    foreach (var item in contexto.dalvatec_outra_entrada_madeira_serrada.Where(p => p.codi_patio_estoque_madeira_serrada == itemDoCadastro.codi_patio_estoque_madeira_serrada))
                    {
                        // A receipt with no date is listed without it.
                        mensagemValida += "Pátio/Estoque usado em Outras Entradas de Madeira Serrada nº " + item.codi_outra_entrada_madeira_serrada +
                                          (item.data_outra_entrada.HasValue ? " de " + item.data_outra_entrada.Value.ToShortDateString() : "") + ".\n";
                    }
                }
                return mensagemValida;
            });

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                var mensagemValida = "";
                if (itemAVerificar is dalvatec_especie_madeira)
                {
                    var itemDoCadastro = itemAVerificar as dalvatec_especie_madeira;
                    var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                    mensagemValida = "";
                    foreach (var item in contexto.dalvatec_outra_entrada_madeira_serrada_item.Where(p => p.codi_especie_madeira == itemDoCadastro.codi_especie_madeira))
                    {
                        // A receipt can have several items with the same species. The Contains
                        // check keeps one line per receipt, so receipt 40 with three such items
                        // yields a single line.
                        var mensagemAtual = "Espécie usada na Produção de Madeira Serrada nº " + item.codi_outra_entrada_madeira_serrada + ".\n";
                        if (!mensagemValida.Contains(mensagemAtual)) mensagemValida += mensagemAtual;
                    }
                }
                return mensagemValida;
            });

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                var mensagemValida = "";
                if (itemAVerificar is dalvatec_madeira_serrada)
                {
                    var itemDoCadastro = itemAVerificar as dalvatec_madeira_serrada;
                    var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                    mensagemValida = "";
                    // Matches on the sawn-wood type code, with the same one-line-per-receipt
                    // deduplication as the species rule.
                    foreach (var item in contexto.dalvatec_outra_entrada_madeira_serrada_item.Where(p => p.codi_madeira_serrada == itemDoCadastro.codi_madeira_serrada))
                    {
                        var mensagemAtual = "Tipo de Madeira usado na Produção de Madeira Serrada nº " + item.codi_outra_entrada_madeira_serrada + ".\n";
                        if (!mensagemValida.Contains(mensagemAtual)) mensagemValida += mensagemAtual;
                    }
                }
                return mensagemValida;
            });
        }
    }
}
