namespace Titanium.Utilitarios
{
    /// <summary>
    /// What the client access monitor (SelecaoAcessoCliente) shows from the access logs: the
    /// version each client has installed, or the validity of their digital certificates.
    /// </summary>
    public enum TipoMonitorAcessoCli
    {
        dataVersaoInstalada,
        validadeCertificado
    }
}
