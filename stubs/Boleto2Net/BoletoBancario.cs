// Stand-in for Boleto2Net's BoletoBancario: writes the validated slip as a plain HTML page (payer's receipt and
// payment slip with the digitable line and the barcode digits); no bank artwork.
using System.IO;
using System.Net;
using System.Text;

namespace Boleto2Net
{
    public class BoletoBancario
    {
        public Boleto Boleto { get; set; }
        public bool MostrarCodigoCarteira { get; set; }
        public bool MostrarEnderecoCedente { get; set; }
        public bool MostrarComprovanteEntrega { get; set; }

        public void MontaHtmlNoArquivoLocal(string caminhoArquivo)
        {
            File.WriteAllText(caminhoArquivo, MontaHtml(), Encoding.UTF8);
        }

        private string MontaHtml()
        {
            var b = Boleto;
            var cedente = b.Banco.Cedente;
            var conta = cedente.ContaBancaria;
            var nossoNumero = b.NossoNumero + (string.IsNullOrEmpty(b.NossoNumeroDV) ? "" : "-" + b.NossoNumeroDV);
            var html = new StringBuilder();
            html.Append("<html><head><meta charset=\"utf-8\"><title>Boleto</title></head><body>\r\n");
            foreach (var parte in new[] { "Recibo do Pagador", "Ficha de Compensação" })
            {
                html.Append("<h3>" + E(parte) + "</h3>\r\n<table border=\"1\" cellspacing=\"0\">\r\n");
                Linha(html, "Banco", b.Banco.Codigo.ToString("000") + " - " + b.Banco.Nome);
                Linha(html, "Linha Digitável", b.LinhaDigitavel);
                Linha(html, "Beneficiário", cedente.Nome + " - " + cedente.CPFCNPJ);
                if (MostrarEnderecoCedente && cedente.Endereco != null)
                    Linha(html, "Endereço do Beneficiário", cedente.Endereco.ToString());
                Linha(html, "Agência/Código do Beneficiário", conta.Agencia + "-" + conta.DigitoAgencia + " / " + cedente.Codigo +
                                                             (string.IsNullOrEmpty(cedente.CodigoDV) ? "" : "-" + cedente.CodigoDV));
                if (MostrarCodigoCarteira)
                    Linha(html, "Carteira", conta.CarteiraPadrao + (string.IsNullOrEmpty(conta.VariacaoCarteiraPadrao) ? "" : "/" + conta.VariacaoCarteiraPadrao));
                Linha(html, "Nosso Número", nossoNumero);
                Linha(html, "Nº do Documento", b.NumeroDocumento);
                Linha(html, "Espécie", b.EspecieDocumento + "  Aceite " + b.Aceite);
                Linha(html, "Data do Documento", b.DataEmissao.ToShortDateString());
                Linha(html, "Data processamento", b.DataProcessamento.ToShortDateString());
                Linha(html, "Vencimento", b.DataVencimento.ToShortDateString());
                Linha(html, "Valor do Documento", b.ValorTitulo.ToString("N2"));
                Linha(html, "Instruções", b.MensagemInstrucoesCaixa);
                Linha(html, "Pagador", b.Sacado.Nome + " - " + b.Sacado.CPFCNPJ +
                                       (b.Sacado.Endereco == null ? "" : "\r\n" + b.Sacado.Endereco));
                html.Append("</table>\r\n");
            }
            html.Append("<p>Código de Barras: " + b.CodigoDeBarras + "</p>\r\n");
            if (MostrarComprovanteEntrega)
                html.Append("<p>Comprovante de Entrega: " + E(b.Sacado.Nome) + " - Nosso Número " + nossoNumero + "</p>\r\n");
            html.Append("<p>Corte na linha pontilhada</p>\r\n</body></html>\r\n");
            return html.ToString();
        }

        private static void Linha(StringBuilder html, string rotulo, string valor)
        {
            html.Append("<tr><td>" + E(rotulo) + "</td><td>" + E(valor) + "</td></tr>\r\n");
        }

        private static string E(string texto)
        {
            return WebUtility.HtmlEncode(texto ?? "");
        }
    }
}
