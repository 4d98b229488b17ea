/*
 * Registers four checks with GerenciadorExclusao, one for each of cortador, lote, espécie and
 * mato/extração. Each check lists the logs in dalvatec_cadastro_tora that still reference the item
 * being deleted. A check returns an empty string for items of other types, or when no log refers
 * to the item.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.EstoqueToras
{
  public class RegraExclusao : RegraExclusaoCreator
  {
    public RegraExclusao()
    {
      GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
      {
        // Every registered rule receives every item, so this type test lets the rule ignore items
        // it does not handle.
        if (!(itemAVerificar is dalvatec_cortador_tora)) return "";

        var itemDoCadastro = itemAVerificar as dalvatec_cortador_tora;

        var strMensagem = "";

        // Opens a fresh context against the database on each check. It adds one message line per
        // referencing log, so three logs yield three lines.
        foreach (var item in new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_cadastro_tora.Where(p => p.codi_cortador_tora == itemDoCadastro.codi_cortador_tora))
        {
          strMensagem += "Cortador usado no Cadastro da Tora nº " + item.nume_tora + ".\n";
        }
        return strMensagem;
      });

      GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
      {
        if (!(itemAVerificar is dalvatec_lote_extracao)) return "";

        var itemDoCadastro = itemAVerificar as dalvatec_lote_extracao;

        var strMensagem = "";

        foreach (var item in new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_cadastro_tora.Where(p => p.codi_lote_extracao == itemDoCadastro.codi_lote_extracao))
        {
          strMensagem += "Lote usado no Cadastro da Tora nº " + item.nume_tora + ".\n";
        }
        return strMensagem;
      });

      GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
      {
        if (!(itemAVerificar is dalvatec_especie_madeira)) return "";

        var itemDoCadastro = itemAVerificar as dalvatec_especie_madeira;

        var strMensagem = "";

        foreach (var item in new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_cadastro_tora.Where(p => p.codi_especie_madeira == itemDoCadastro.codi_especie_madeira))
        {
          strMensagem += "Espécie usada no Cadastro da Toras nº " + item.nume_tora + ".\n";
        }
        return strMensagem;
      });

      GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
      {
        if (!(itemAVerificar is dalvatec_mato_extracao)) return "";

        var itemDoCadastro = itemAVerificar as dalvatec_mato_extracao;

        var strMensagem = "";

        foreach (var item in new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_cadastro_tora.Where(p => p.codi_mato_extracao == itemDoCadastro.codi_mato_extracao))
        {
          strMensagem += "Mato/Extração usado no Cadastro da Toras nº " + item.nume_tora + ".\n";
        }
        return strMensagem;
      });
    }
  }
}
