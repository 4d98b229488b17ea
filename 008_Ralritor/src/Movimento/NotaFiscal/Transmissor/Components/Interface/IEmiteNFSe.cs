/*
 * Groups the per-file operations for issuing, cancelling and querying, and each returns nothing.
 * GerarRetorno also takes a result string plus send and return extensions.
 */
namespace Ralritor.Movimento.NotaFiscal.Transmissor.Components.Interface
{
    public interface IEmiteNFSe
    {
        void EmiteNF(string file);

        void CancelarNfse(string file);

        void ConsultarLoteRps(string file);

        void ConsultarSituacaoLoteRps(string file);

        void ConsultarNfse(string file);

        void ConsultarNfsePorRps(string file);

        void GerarRetorno(string file, string result, string extEnvio, string extRetorno);

        /// <summary>
        /// These two services are typed as object, so callers must cast them before use.
        /// </summary>
        object WSGeracao { get; }

        object WSConsultas { get; }
    }
}
