/*
 * Extends IEmiteNfIPM with a city code, a web proxy and a return folder.
 */
using System.Net;

namespace Ralritor.Movimento.NotaFiscal.Transmissor.Components.Interface
{
    public interface IEmiteNFSeIPM : IEmiteNfIPM
    {
        int Cidade { get; set; }

        IWebProxy Proxy { get; set; }

        string PastaRetorno { get; set; }
    }
}
