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

        // The names the screens call the same colours by
        Vermelho = VERMELHO, Vermelha = VERMELHO, vermelho = VERMELHO, Vermelho1 = VERMELHO, Red = VERMELHO, Vermelho_Claro = VERMELHO, Erro = VERMELHO, Perigo = VERMELHO,
        Amarelo = AMARELO, Amarela = AMARELO, Aviso = AMARELO, Alerta = AMARELO, Atencao = AMARELO, Advertencia = AMARELO, PadraoAviso = AMARELO, Exclamacao = AMARELO,
        Laranja = LARANJA, LaranjaEscuro = LARANJA,
        Verde = VERDE, Sucesso = VERDE, Verde_Claro = VERDECLARO,
        Azul = AZUL, Informacao = AZUL,
        Cinza_Claro = CINZACLARO, Branca = CINZACLARO,
        Roxa = ROXO,
        Mensagem = CINZA, Fechar = CINZA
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

        // The names the screens call the same buttons by
        SimNao = SIM_NAO, BotaoSimNao = SIM_NAO, BotaoSim_BotaoNao = SIM_NAO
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

        // The names the screens call the same answers by
        Sim = SIM, botaoSim = SIM, BtnSim = SIM,
        Nao = NAO, Não = NAO, BotaoNao = NAO,
        Cancelar = CANCELAR
    }
}
