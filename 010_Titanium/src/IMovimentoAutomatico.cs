namespace Titanium
{
    /// <summary>
    /// A module's automatic routine (its MovimentoAutomatico class), registered with
    /// Principal.AdicionaMovimentoAutomatico and run by Principal.ExecutaMovimentosAutomaticos;
    /// ExecutaMovimento returns "Sucesso" or what went wrong.
    /// </summary>
    public interface IMovimentoAutomatico
    {
        string ExecutaMovimento();
    }
}
