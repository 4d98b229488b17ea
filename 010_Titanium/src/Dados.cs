using System;

namespace Titanium
{
    public partial class Dados
    {
        public string TabelaAtual;

        /// <summary>
        /// Static, so every Dados instance shares this one handler.
        /// </summary>
        private static Action<geral_relacionamento> relacionamentoHandler;

        private static Action<geral_relacionamento> relacionamentoHandlerSecundario;
    }
}
