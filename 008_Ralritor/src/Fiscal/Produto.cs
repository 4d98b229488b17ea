using System.Linq;
using Titanium;

namespace Ralritor.Fiscal
{
    /// <summary>Product look-ups of the fiscal and sales reports.</summary>
    public static class Produto
    {
        /// <summary>The product of the company with this barcode or code, else the one with this description; null when none.</summary>
        public static ralritor_produto ObtemPelaDescricaoOuCodigo(Titanium.sistema_empresa empresa, string descricao, int codigo)
        {
            using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                return contexto.ralritor_produto.FirstOrDefault(p => p.codi_empresa == empresa.codi_empresa && (p.codi_barras == codigo || p.codi_produto == codigo))
                    ?? contexto.ralritor_produto.FirstOrDefault(p => p.codi_empresa == empresa.codi_empresa && p.nome_produto == descricao);
            }
        }
    }
}
