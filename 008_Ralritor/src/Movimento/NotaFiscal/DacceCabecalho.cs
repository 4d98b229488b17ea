/*
 * Holds the header values of a correction-letter document as plain string properties, with no
 * logic, defaults or validation. The fields are grouped by comment into issuer, recipient and
 * complement data, and none of them is checked against another.
 */
namespace Ralritor.Movimento.NotaFiscal
{
    public class DacceCabecalho {

        public string identreg { get; set; }
        // EMITENTE
        public string nomeemitente { get; set; }
        public string fantasiaemitente { get; set; }
        public string enderecoemitente { get; set; }
        public string numeroemitente { get; set; }
        public string bairroemitente { get; set; }
        public string cepemitente { get; set; }
        public string cidadeemitente { get; set; }
        public string ufemitente { get; set; }
        public string foneemitente { get; set; }
        
        // DESTINATARIO
        public string enderecodestinatario { get; set; }
        public string numerodestinatario { get; set; }
        public string bairrodestinatario { get; set; }
        public string cepdestinatario { get; set; }
        public string cidadedestinatario { get; set; }
        public string ufdestinatario { get; set; }
        public string fonedestinatario { get; set; }
        public string iedestinatario { get; set; }
        
        // COMPLEMENTO
        public string numeronfe { get; set; }
        public string serienfe { get; set; }
        public string modelonfe { get; set; }
        public string chaveacesso { get; set; }
        public string mesemissao { get; set; }
        public string numeroprotocolo { get; set; }
        /// <summary>
        /// The issuer's state registration and CNPJ and the recipient's name and CNPJ sit under
        /// COMPLEMENTO, not in their own party's group, so look here as well when adding or mapping
        /// party fields.
        /// </summary>
        public string ieemitente { get; set; }
        public string cnpjemitente { get; set; }
        public string nomedestinatario { get; set; }
        public string cnpjdestinatario { get; set; }
        public string pathlogotipo { get; set; }
        public string pathbarras { get; set; }

    }

}
