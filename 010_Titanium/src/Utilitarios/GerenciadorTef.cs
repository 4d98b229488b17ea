using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Titanium.Controles;
using Titanium.Utilitarios.Tef;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Troca de arquivos com o gerenciador de TEF (provedor 1 do ponto de acesso): a requisição é gravada em
    /// PathArqRequisicao, o gerenciador responde em PathArqResposta. Sem resposta do gerenciador, ou com a
    /// transação negada (009-000 diferente de 0), a venda não é aprovada.
    /// </summary>
    public static class GerenciadorTef
    {
        public const string PathArqRequisicao = @"C:\Cliente\Req\IntPos.001";
        public const string PathArqResposta = @"C:\Cliente\Resp\IntPos.001";
        public const string PathArqSeqVenda = @"C:\Cliente\IntPos.seq";
        private const string PastaComprovantes = @"C:\Cliente\Resp\";
        private const int SegundosAguardaResposta = 60;

        public static string NsuRetorno = "";
        public static string NumeroAutorizacao = "";
        public static string BandeiraCartao = "";

        /// <summary>
        /// Pede a venda ao gerenciador e aguarda a resposta; verdadeiro só quando a transação foi aprovada
        /// </summary>
        public static bool GravaReqVendaElgin(string documento, decimal valor, TipoVendaTef tipoVenda, int parcelas = 1, int tentariQRCode = 0)
        {
            NsuRetorno = NumeroAutorizacao = BandeiraCartao = "";
            var id = ObterProximaVenda();
            var requisicao = new StringBuilder();
            requisicao.Append("000-000 = " + (tipoVenda == TipoVendaTef.Pix ? "PIX" : "CRT") + "\r\n");
            requisicao.Append("001-000 = " + id + "\r\n");
            requisicao.Append("002-000 = " + documento + "\r\n");
            requisicao.Append("003-000 = " + Math.Round(valor * 100).ToString("0") + "\r\n");
            requisicao.Append("004-000 = 0\r\n");
            switch (tipoVenda)
            {
                case TipoVendaTef.Debito:
                case TipoVendaTef.DebitoAVista:
                    requisicao.Append("011-000 = 20\r\n");
                    break;
                case TipoVendaTef.Parcelado:
                case TipoVendaTef.CreditoParcelado:
                    requisicao.Append("011-000 = 11\r\n");
                    requisicao.Append("018-000 = " + parcelas + "\r\n");
                    break;
                case TipoVendaTef.Pix:
                    break;
                default:
                    requisicao.Append("011-000 = 10\r\n");
                    break;
            }
            requisicao.Append("999-999 = 0\r\n");

            // Um pedido de Pix pode ser refeito tentariQRCode vezes quando o gerenciador não responde.
            for (var tentativa = 0; tentativa <= tentariQRCode; tentativa++)
            {
                GerenciadorArquivos.DeletarArquivo(PathArqResposta);
                GerenciadorArquivos.GravarArquivoTxt(requisicao.ToString(), PathArqRequisicao);
                GerenciadorArquivos.GravarArquivoTxt(id, PathArqSeqVenda);
                if (AguardaResposta()) break;
            }
            GerenciadorArquivos.DeletarArquivo(PathArqRequisicao);

            var resposta = LeResposta();
            if (resposta == null || ObterCampo(resposta, "001-000") != id)
                return false;
            LeDadosTransacao(resposta);
            return ObterCampo(resposta, "009-000") == "0";
        }

        /// <summary>
        /// Confirma ao gerenciador a transação da última resposta e guarda o comprovante como NSU.NSU
        /// </summary>
        public static void ConfirmaTransacaoTefElgin()
        {
            var resposta = LeResposta();
            if (resposta == null) return;
            LeDadosTransacao(resposta);

            var confirmacao = new StringBuilder();
            confirmacao.Append("000-000 = CNF\r\n");
            confirmacao.Append("001-000 = " + ObterCampo(resposta, "001-000") + "\r\n");
            confirmacao.Append("010-000 = " + ObterCampo(resposta, "010-000") + "\r\n");
            confirmacao.Append("012-000 = " + NsuRetorno + "\r\n");
            confirmacao.Append("027-000 = " + ObterCampo(resposta, "027-000") + "\r\n");
            confirmacao.Append("999-999 = 0\r\n");
            GerenciadorArquivos.GravarArquivoTxt(confirmacao.ToString(), PathArqRequisicao);

            if (!string.IsNullOrEmpty(NsuRetorno))
                GerenciadorArquivos.CopiarArquivo(PathArqResposta, PastaComprovantes + NsuRetorno + ".NSU", true);
            GerenciadorArquivos.DeletarArquivo(PathArqResposta);
        }

        /// <summary>
        /// Imprime o comprovante guardado como NSU.NSU, com o cabeçalho informado
        /// </summary>
        public static void ImprimirComprovanteMeioEletronico(string cabecalho, string nsu)
        {
            var arquivo = PastaComprovantes + nsu + ".NSU";
            if (string.IsNullOrEmpty(nsu) || !File.Exists(arquivo))
            {
                MensagemAlerta.Exibe("O comprovante do NSU " + nsu + " não foi encontrado.", CorFundo.LARANJA, 0);
                return;
            }
            var texto = new StringBuilder(cabecalho + "\n");
            foreach (var linha in File.ReadAllLines(arquivo, Encoding.Default).Where(p => p.StartsWith("029-")))
                texto.Append(ValorDaLinha(linha).Trim('"') + "\n");

            var relatorio = new RelatorioBase("Comprovante TEF", "", new ComprovanteTEF80mm());
            relatorio.DefineParametro("caminhoLogo", Login.PastaArquivoImagemLogotipo);
            relatorio.DefineParametro("enderecoEmpresa", Login.EmpresaRegistrada.nome_fantasia);
            relatorio.DefineParametro("versaoSistema", Login.VersaoSistema);
            relatorio.DefineParametro("textoComprovante", texto.ToString());
            new Report(relatorio, false);
        }

        public static string ObterProximaVenda()
        {
            int ultima;
            var gravada = File.Exists(PathArqSeqVenda) ? File.ReadAllText(PathArqSeqVenda).Trim() : "";
            return ((int.TryParse(gravada, out ultima) ? ultima : 0) + 1).ToString();
        }

        public static string ObterNsuUltimaVenda()
        {
            var resposta = LeResposta();
            return resposta == null ? "" : ObterCampo(resposta, "012-000");
        }

        private static bool AguardaResposta()
        {
            for (var segundos = 0; segundos < SegundosAguardaResposta && !File.Exists(PathArqResposta); segundos++)
                Thread.Sleep(1000);
            return File.Exists(PathArqResposta);
        }

        private static List<string> LeResposta()
        {
            return File.Exists(PathArqResposta) ? File.ReadAllLines(PathArqResposta, Encoding.Default).ToList() : null;
        }

        private static void LeDadosTransacao(List<string> resposta)
        {
            NsuRetorno = ObterCampo(resposta, "012-000");
            NumeroAutorizacao = ObterCampo(resposta, "013-000");
            BandeiraCartao = ObterCampo(resposta, "040-000");
        }

        private static string ObterCampo(List<string> resposta, string campo)
        {
            var linha = resposta.FirstOrDefault(p => p.StartsWith(campo));
            return linha == null ? "" : ValorDaLinha(linha);
        }

        private static string ValorDaLinha(string linha)
        {
            var igual = linha.IndexOf('=');
            return igual < 0 ? "" : linha.Substring(igual + 1).Trim();
        }
    }
}
