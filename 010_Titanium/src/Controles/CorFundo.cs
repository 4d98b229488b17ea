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
        // Other names under which the parts read these members.
        Vermelho = VERMELHO, Vermelha = VERMELHO, VERMELHA = VERMELHO, vermelho = VERMELHO, Vermelho1 = VERMELHO, Vermelho_Padrao = VERMELHO, Vermelho_Claro = VERMELHO, Vermelho_Erro = VERMELHO, Red = VERMELHO, MaterialRed = VERMELHO, Erro = VERMELHO, IndicaErro = VERMELHO, Perigo = VERMELHO, Critica = VERMELHO, Critical = VERMELHO, Stop = VERMELHO, Invalido = VERMELHO, Invalida = VERMELHO, Negativo = VERMELHO, DadosIncorretos = VERMELHO, PretoOuvermelho = VERMELHO, Rosa = VERMELHO, Magenta = VERMELHO,
        Vermelho_Escuro = BORDO, VermelhaEscura = BORDO, Vinho = BORDO,
        Amarelo = AMARELO, Amarela = AMARELO, _Amarelo = AMARELO, Amarela_Escuro = AMARELO, AmareloAlerta = AMARELO, Amarelo_Alerta = AMARELO, MaterialYellow = AMARELO, Dourado = AMARELO, Dourada = AMARELO, Gold = AMARELO, Ambar = AMARELO, Alerta = AMARELO, alerta = AMARELO, IndicaAlerta = AMARELO, Aviso = AMARELO, PadraoAviso = AMARELO, Advertencia = AMARELO, Atencao = AMARELO, Exclamacao = AMARELO, Warn = AMARELO, Warning = AMARELO,
        Laranja = LARANJA, laranja = LARANJA, LaranjaEscuro = LARANJA, ALARAJANDO = LARANJA, AmareloAbobora = LARANJA, Bronze = LARANJA, Sepia = LARANJA, Âmbar = LARANJA,
        Azul = AZUL, _Azul = AZUL, Azul_Claro = AZUL, AzulClaro = AZUL, MaterialBlue = AZUL, Ciano = AZUL, Informacao = AZUL, Informativo = AZUL, Informa = AZUL, Inform = AZUL, Info = AZUL, Notificacao = AZUL, Mensagem = AZUL,
        Verde = VERDE, verde = VERDE, VerdeEscuro = VERDE, VerdePadrao = VERDE, VerdeSucesso = VERDE, MaterialGreen = VERDE, Sucesso = VERDE, sucesso = VERDE, Exito = VERDE, Certo = VERDE, Confirmado = VERDE, Ok = VERDE, OK = VERDE,
        Verde_Claro = VERDECLARO, VerdeClara = VERDECLARO,
        Roxo = ROXO, Roxa = ROXO, Violeta = ROXO, Pergunta = ROXO, Perguntar = ROXO,
        Cinza = CINZA, CinzaEscuro = CINZA, CinzaUrgente = CINZA, Preto = CINZA, Preta = CINZA, Almostblack = CINZA, Negrito = CINZA, Default = CINZA, Padrao = CINZA, Normal = CINZA, Comum = CINZA, Neutra = CINZA, NaoDefinida = CINZA, Customizada = CINZA, Formulario = CINZA, Endisabled = CINZA, Auxiliar = CINZA, Fechar = CINZA,
        Cinza_Claro = CINZACLARO, Branco = CINZACLARO, Branca = CINZACLARO, Preenchimento = CINZACLARO, TecladaEnter = CINZACLARO, BordaAncora = CINZACLARO,
        Transparente = TRANSPARENTE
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
        // Other names under which the parts read these members.
        SimNao = SIM_NAO, Sim_Nao = SIM_NAO, Sim__Nao = SIM_NAO, SimENao = SIM_NAO, SimeNao = SIM_NAO, SimOuNao = SIM_NAO, NaoSim = SIM_NAO, Sim = SIM_NAO, SomenteSim_e_Nao = SIM_NAO, BotoesSimENao = SIM_NAO, BotaoSimNao = SIM_NAO, BotaoSim_BotaoNao = SIM_NAO, ContemSimNao = SIM_NAO, YesNo = SIM_NAO, Dois = SIM_NAO, DoisBotao = SIM_NAO, Ambos = SIM_NAO,
        Ok_Cancelar = CONTINUAR_CANCELAR, OK_Cancelar = CONTINUAR_CANCELAR, OK_CANCELAR = CONTINUAR_CANCELAR, _OkCancelar = CONTINUAR_CANCELAR, Cancelar = CONTINUAR_CANCELAR,
        Todos = VISUALIZAR_IMPRIMIR_SAIR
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
        // Other names under which the parts read these members.
        Sim = SIM, BotaoSim = SIM, botaoSim = SIM, BtnSim = SIM, OpcaoSim = SIM, Afirmacao = SIM, Sim_NoOk = SIM, Confirmar = SIM, Primeiro = SIM, PrimeiroBotao = SIM, Botao1 = SIM, Botao1_Selecionado = SIM, Opcao1 = SIM, Esquerda = SIM, Acima3 = SIM,
        Nao = NAO, Não = NAO, _Nao = NAO, N = NAO, No = NAO, BotaoNao = NAO, Nao_NoCancel = NAO, Segundo = NAO, Botao2 = NAO, Botao_2 = NAO, BotaoDois = NAO, Botao2_Selecionado = NAO, Direito = NAO, Quarto = NAO,
        Cancelar = CANCELAR, _Cancelar = CANCELAR,
        Exibir = VISUALIZAR,
        Imprimir = IMPRIMIR,
        Naveg_Principal = NENHUM
    }
}
