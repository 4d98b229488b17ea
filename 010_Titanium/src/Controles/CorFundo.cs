namespace Titanium.Controles
{
    /// <summary>
    /// Background colour of the message and status windows (MensagemAlertaWindow and
    /// MensagemStatusWindow pick their gradient from it; TRANSPARENTE keeps the window's own).
    /// </summary>
    public enum CorFundo
    {
        AMARELO,
        AZUL,
        BORDO,
        ROXO,
        VERDE,
        VERDECLARO,
        CINZA,
        CINZACLARO,
        LARANJA,
        VERMELHO,
        TRANSPARENTE,
        // The names the screens of the modules write for the same colours.
        Amarelo = AMARELO, Amarela = AMARELO, Advertencia = AMARELO, Alerta = AMARELO,
        Azul = AZUL, Verde = VERDE, Sucesso = VERDE, VerdeSucesso = VERDE, Confirmado = VERDE, Ok = VERDE,
        Cinza = CINZA, Almostblack = CINZA, Branco = CINZACLARO, Laranja = LARANJA, Âmbar = LARANJA, Bronze = LARANJA,
        Vermelho = VERMELHO, Vermelha = VERMELHO, Erro = VERMELHO, Negativo = VERMELHO, Vinho = BORDO
    }

    /// <summary>
    /// Background of the framework's buttons (GerenciadorCores.AplicaCorButton paints it);
    /// Transparente is the focused and hovered look.
    /// </summary>
    public enum TitaniumCorFundo
    {
        AzulNaval,
        Transparente
    }

    /// <summary>
    /// Which buttons MensagemAlertaWindow shows; NENHUM is only for a window that closes itself
    /// after its waiting time.
    /// </summary>
    public enum BotoesVisiveis
    {
        NENHUM,
        OK,
        SIM_NAO,
        CONTINUAR_CANCELAR,
        VISUALIZAR_IMPRIMIR,
        VISUALIZAR_IMPRIMIR_SAIR,
        // The names the screens of the modules write for the same sets of buttons.
        SIM = OK, Sim = OK, SimNao = SIM_NAO, SimOuNao = SIM_NAO, SimeNao = SIM_NAO
    }

    /// <summary>
    /// The answer MensagemAlerta.Pergunta returns: the button or shortcut chosen, or NENHUM when
    /// the waiting time closed the window.
    /// </summary>
    public enum BotaoSelecao
    {
        NENHUM,
        OK,
        SIM,
        NAO,
        CONTINUAR,
        CANCELAR,
        VISUALIZAR,
        IMPRIMIR,
        // The names the screens of the modules write for the same answers.
        Sim = SIM, Afirmacao = SIM, Botao1 = SIM, PrimeiroBotao = SIM,
        Nao = NAO, Botao2 = NAO, Segundo = NAO
    }
}
