/*
 * Collects messages from every registered rule and joins them into one text; an empty result means
 * nothing blocks the deletion.
 */
using System.Collections.Generic;
using System.Linq;

namespace Titanium.Utilitarios
{
  public static class GerenciadorExclusao
  {
    public static List<System.Func<object, string>> RegrasExclusao = new List<System.Func<object, string>>();

    public static string SolicitarExclusao(object item) //01-08-2019
    {
      var erros = "";
      foreach(var func in RegrasExclusao)
      {
        var str = func.Invoke(item);
        // Appending stops once the text reaches 65000 characters. The trailing newline is removed
        // before the header is added.
        if(!string.IsNullOrWhiteSpace(str) && erros.Length < 65000)
          erros += str + "\n";
      }

      if(!string.IsNullOrWhiteSpace(erros))
      {
        erros = erros.Substring(0, erros.Count() - 1);
        erros = $"As seguintes restrições impedem a exclusão do item:\n\n{erros}";
      }

      return erros;
    }
  }
}
