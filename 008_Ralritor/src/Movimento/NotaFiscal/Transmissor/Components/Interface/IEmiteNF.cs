/*
 * Emission contract: a file path, a TpAmb value, a return path and a cancellation flag go in, and
 * a string comes out.
 */
namespace Ralritor.Movimento.NotaFiscal.Transmissor.Components.Interface
{
    public interface IEmiteNF
    {
        string EmitirNF(string file, TpAmb tpAmb, string caminhoretorno, bool cancelamento);

        string Usuario { get; set; }
        string Senha { get; set; }
    }
}
