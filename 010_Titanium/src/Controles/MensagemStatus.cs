/*
 * Shows a status window after closing any message window already open. Null or empty text only
 * closes the open window, which is all LimpaMensagemStatus does.
 */
namespace Titanium.Controles
{
    public static class MensagemStatus
    {
        public static void ExibeStatus(string mensagem, CorFundo corFundoJanela = CorFundo.CINZA)
        {
            MensagemAlerta.FechaJanelaMensagemAberta();
            if (string.IsNullOrEmpty(mensagem)) return;

            new MensagemStatusWindow(mensagem, corFundoJanela).Show();
        }

        public static void LimpaMensagemStatus()
        {
            MensagemAlerta.FechaJanelaMensagemAberta();
        }
    }
}
