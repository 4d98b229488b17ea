/*
 * Holds a single public, mutable string field and no other logic.
 */
namespace Gourmet
{
  public class Dados
  {
    public string TabelaAtual;
  }
}
