/*
 * Like IEmiteNF's EmitirNF, but without a return path; credentials are settable properties.
 */
namespace Ralritor.Movimento.NotaFiscal.Transmissor.Components.Interface
{
    public interface IEmiteNfIPM
    {
        string EmitirNF(string file, TpAmb tpAmb, bool cancelamento);
        string Usuario { get; set; }
        string Senha { get; set; }
    }
}
