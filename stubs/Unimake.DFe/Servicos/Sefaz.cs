// Stand-in for Unimake.DFe: the tax authority's side, which can't be reached here. It answers each request
// from what was sent, by the authority's rules (access key against the document's fields, duplicates,
// protocol of the authorised document for a cancellation, number ranges already used or voided), and keeps
// what it registered (authorised documents, their events, voided ranges) in a file of the user's
// application data, so that a later run finds them. Nothing contacts a real authority.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Unimake.Business.DFe.Servicos
{
    public abstract class ServicoBase
    {
        protected ServicoBase(Configuracao configuracao)
        {
            Configuracao = configuracao;
        }

        public Configuracao Configuracao { get; private set; }

        /// <summary>The connection to the authority is made with the client certificate; without one it can't be opened.</summary>
        protected void Conectar()
        {
            if (Configuracao == null || Configuracao.CertificadoDigital == null)
                throw new Exception("Certificado digital não informado na configuração: a conexão com a SEFAZ não pode ser aberta.");
        }

        public abstract void Executar();
    }

    internal class Resposta
    {
        public int CStat;
        public string XMotivo;
        public string NProt;
        public DateTimeOffset Dh = DateTimeOffset.Now;
        public string DigVal;
    }

    internal static class Sefaz
    {
        private static readonly object Trava = new object();

        internal static string Arquivo = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Unimake.DFe", "sefaz.xml");

        public static string Nome(TipoDFe tipo)
        {
            return tipo == TipoDFe.NFCe ? "NFC-e" : tipo == TipoDFe.CTe ? "CT-e" : tipo == TipoDFe.MDFe ? "MDF-e" : "NF-e";
        }

        public static string FormataData(DateTimeOffset data)
        {
            return data.ToString("yyyy-MM-ddTHH:mm:sszzz");
        }

        public static DateTimeOffset LeData(string texto)
        {
            DateTimeOffset data;
            return DateTimeOffset.TryParse(texto, out data) ? data : DateTimeOffset.MinValue;
        }

        /// <summary>The modulus 11 check digit of the first 43 digits of an access key (weights 2 to 9 from the right).</summary>
        public static int DigitoChave(string chave43)
        {
            int soma = 0, peso = 2;
            for (int i = chave43.Length - 1; i >= 0; i--)
            {
                soma += (chave43[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            var digito = 11 - soma % 11;
            return digito >= 10 ? 0 : digito;
        }

        public static bool ChaveValida(string chave)
        {
            return chave != null && chave.Length == 44 && chave.All(char.IsDigit) &&
                   DigitoChave(chave.Substring(0, 43)) == chave[43] - '0';
        }

        /// <summary>Compares the key of a document with the fields it is made of; null when they agree, else the reason.</summary>
        public static string ConfereChave(string chave, string cUF, string dhEmi, string cnpjCpf, string modelo, string serie,
            string numero, string tpEmis, string codigo, string cDV)
        {
            if (!ChaveValida(chave))
                return "Rejeicao: Chave de Acesso invalida (tamanho ou digito verificador)";
            long nSerie, nNumero, nCodigo;
            var data = LeData(dhEmi);
            if (!long.TryParse(serie, out nSerie) || !long.TryParse(numero, out nNumero) || !long.TryParse(codigo, out nCodigo) ||
                data == DateTimeOffset.MinValue)
                return "Rejeicao: Campos da identificacao do documento invalidos";
            var montada = (cUF ?? "").PadLeft(2, '0') + data.ToString("yyMM") + (cnpjCpf ?? "").PadLeft(14, '0') + (modelo ?? "") +
                          nSerie.ToString("000") + nNumero.ToString("000000000") + (tpEmis ?? "") + nCodigo.ToString("00000000") + (cDV ?? "");
            return montada == chave
                ? null
                : "Rejeicao: Erro na Chave de Acesso - Campo Id nao corresponde a concatenacao dos campos correspondentes";
        }

        public static string Digest(string xml)
        {
            using (var sha1 = SHA1.Create())
                return Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(xml ?? "")));
        }

        private static XDocument Carrega()
        {
            if (File.Exists(Arquivo))
            {
                try { return XDocument.Load(Arquivo); }
                catch (XmlException) { }
            }
            return new XDocument(new XElement("sefaz", new XAttribute("ultimoProtocolo", 0)));
        }

        private static void Grava(XDocument base_)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Arquivo));
            base_.Save(Arquivo);
        }

        private static string NovoProtocolo(XDocument base_, string cUF, DateTimeOffset dh)
        {
            var ultimo = (long)base_.Root.Attribute("ultimoProtocolo") + 1;
            base_.Root.SetAttributeValue("ultimoProtocolo", ultimo);
            return "1" + (cUF ?? "").PadLeft(2, '0').Substring(0, 2) + dh.ToString("yy") + ultimo.ToString("0000000000");
        }

        private static XElement Documento(XDocument base_, string chave)
        {
            return base_.Root.Elements("documento").FirstOrDefault(d => (string)d.Attribute("chave") == chave);
        }

        private static string Situacao(int cStat, TipoDFe tipo)
        {
            switch (cStat)
            {
                case 100: return "Autorizado o uso d" + (tipo == TipoDFe.NFe || tipo == TipoDFe.NFCe ? "a " : "o ") + Nome(tipo);
                case 101: return "Cancelamento de " + Nome(tipo) + " homologado";
                case 132: return "Encerramento de " + Nome(tipo) + " homologado";
                default: return "";
            }
        }

        /// <summary>Authorises a document whose key has been checked against its fields: a key already
        /// authorised is a duplicate; otherwise the document is registered with a new protocol.</summary>
        public static Resposta Autoriza(TipoDFe tipo, string chave, string erroChave, string cUF, string cnpjCpf, string modelo,
            string serie, string numero, string cnpjDestinatario, string xmlDocumento)
        {
            lock (Trava)
            {
                if (erroChave != null)
                    return new Resposta { CStat = 502, XMotivo = erroChave };
                var base_ = Carrega();
                var existente = Documento(base_, chave);
                if (existente != null)
                    return new Resposta
                    {
                        CStat = 204,
                        XMotivo = "Rejeicao: Duplicidade de " + Nome(tipo) + " [nProt:" + (string)existente.Attribute("nProt") +
                                  "][dhAut:" + (string)existente.Attribute("dhRecbto") + "]"
                    };
                var resposta = new Resposta { CStat = 100, XMotivo = Situacao(100, tipo), DigVal = Digest(xmlDocumento) };
                resposta.NProt = NovoProtocolo(base_, cUF, resposta.Dh);
                base_.Root.Add(new XElement("documento",
                    new XAttribute("chave", chave), new XAttribute("tipo", tipo), new XAttribute("cStat", 100),
                    new XAttribute("nProt", resposta.NProt), new XAttribute("dhRecbto", FormataData(resposta.Dh)),
                    new XAttribute("digVal", resposta.DigVal), new XAttribute("emitente", cnpjCpf ?? ""),
                    new XAttribute("modelo", modelo ?? ""), new XAttribute("serie", serie ?? ""), new XAttribute("numero", numero ?? ""),
                    new XAttribute("destinatario", cnpjDestinatario ?? ""), new XElement("xml", xmlDocumento)));
                Grava(base_);
                return resposta;
            }
        }

        /// <summary>The state of a document: null when the authority doesn't hold it (only its key's format is
        /// checked first); else its status, protocol and registered events.</summary>
        public static Registro Consulta(TipoDFe tipo, string chave, out Resposta resposta)
        {
            lock (Trava)
            {
                if (!ChaveValida(chave))
                {
                    resposta = new Resposta { CStat = 236, XMotivo = "Rejeicao: Chave de Acesso invalida (tamanho ou digito verificador)" };
                    return null;
                }
                var documento = Documento(Carrega(), chave);
                if (documento == null || (int)documento.Attribute("cStat") == 0)
                {
                    resposta = new Resposta { CStat = 217, XMotivo = "Rejeicao: " + Nome(tipo) + " nao consta na base de dados da SEFAZ" };
                    return null;
                }
                var registro = new Registro(documento);
                resposta = new Resposta { CStat = registro.CStat, XMotivo = Situacao(registro.CStat, tipo) };
                return registro;
            }
        }

        /// <summary>Registers an event (cancellation, correction letter, closing, the recipient's
        /// manifestation) by the authority's rules; the reply carries the event's protocol.</summary>
        public static Resposta RegistraEvento(TipoDFe tipo, string id, string chave, int tpEvento, int nSeq, string cOrgao,
            string nProtReferido, string xmlEvento)
        {
            lock (Trava)
            {
                var duplicidade = tipo == TipoDFe.NFe || tipo == TipoDFe.NFCe ? 573 : 631;
                if (!ChaveValida(chave))
                    return new Resposta { CStat = 236, XMotivo = "Rejeicao: Chave de Acesso invalida (tamanho ou digito verificador)" };
                if (id != "ID" + tpEvento + chave + nSeq.ToString("00"))
                    return new Resposta { CStat = 489, XMotivo = "Rejeicao: Id do evento nao corresponde a concatenacao dos campos tpEvento, chave e nSeqEvento" };
                var base_ = Carrega();
                var documento = Documento(base_, chave);
                var manifestacao = tpEvento / 1000 == 210;
                if (documento == null && manifestacao && cOrgao == "91")
                {
                    // The recipient's manifestation concerns another issuer's document, which the national
                    // environment keeps; it is registered beside the key alone.
                    documento = new XElement("documento", new XAttribute("chave", chave), new XAttribute("tipo", tipo), new XAttribute("cStat", 0));
                    base_.Root.Add(documento);
                }
                if (documento == null)
                    return new Resposta { CStat = 217, XMotivo = "Rejeicao: " + Nome(tipo) + " nao consta na base de dados da SEFAZ" };

                var anterior = documento.Elements("evento").FirstOrDefault(e => (int)e.Attribute("tpEvento") == tpEvento &&
                                                                               ((int)e.Attribute("nSeq") == nSeq || tpEvento != 110110));
                if (anterior != null)
                    return new Resposta
                    {
                        CStat = duplicidade,
                        XMotivo = "Rejeicao: Duplicidade de evento [nProt:" + (string)anterior.Attribute("nProt") + "][dhRegEvento:" +
                                  (string)anterior.Attribute("dhRegEvento") + "]"
                    };
                var situacao = (int)documento.Attribute("cStat");
                if (!manifestacao && situacao != 100)
                    return new Resposta { CStat = 580, XMotivo = "Rejeicao: O evento exige um(a) " + Nome(tipo) + " autorizado(a): " + Situacao(situacao, tipo) };
                if ((tpEvento == 110111 || tpEvento == 110112) && nProtReferido != (string)documento.Attribute("nProt"))
                    return new Resposta { CStat = 222, XMotivo = "Rejeicao: Protocolo de Autorizacao de Uso difere do cadastrado" };

                var resposta = new Resposta { CStat = 135, XMotivo = "Evento registrado e vinculado a " + Nome(tipo) };
                resposta.NProt = NovoProtocolo(base_, chave.Substring(0, 2), resposta.Dh);
                if (tpEvento == 110111) documento.SetAttributeValue("cStat", 101);
                if (tpEvento == 110112) documento.SetAttributeValue("cStat", 132);
                documento.Add(new XElement("evento", new XAttribute("tpEvento", tpEvento), new XAttribute("nSeq", nSeq),
                    new XAttribute("nProt", resposta.NProt), new XAttribute("dhRegEvento", FormataData(resposta.Dh)), xmlEvento));
                Grava(base_);
                return resposta;
            }
        }

        /// <summary>Voids a range of numbers of an issuer's series: the range must be in order, hold no number
        /// the authority authorised, and not overlap a range voided before.</summary>
        public static Resposta Inutiliza(string cUF, string cnpjCpf, string modelo, string serie, long inicio, long fim)
        {
            lock (Trava)
            {
                if (inicio <= 0 || fim < inicio)
                    return new Resposta { CStat = 453, XMotivo = "Rejeicao: Numero inicial maior que o numero final, ou faixa invalida" };
                var base_ = Carrega();
                long nSerie;
                long.TryParse(serie, out nSerie);
                Func<XElement, bool> mesmaSerie = e => (string)e.Attribute("emitente") == cnpjCpf && (string)e.Attribute("modelo") == modelo &&
                                                      long.TryParse((string)e.Attribute("serie"), out var s) && s == nSerie;
                if (base_.Root.Elements("documento").Where(mesmaSerie).Any(d => long.TryParse((string)d.Attribute("numero"), out var n) && n >= inicio && n <= fim))
                    return new Resposta { CStat = 241, XMotivo = "Rejeicao: Um numero da faixa ja foi utilizado" };
                if (base_.Root.Elements("inutilizacao").Where(mesmaSerie).Any(i => (long)i.Attribute("inicio") <= fim && (long)i.Attribute("fim") >= inicio))
                    return new Resposta { CStat = 256, XMotivo = "Rejeicao: Uma NF-e da faixa ja esta inutilizada na Base de dados da SEFAZ" };
                var resposta = new Resposta { CStat = 102, XMotivo = "Inutilizacao de numero homologado" };
                resposta.NProt = NovoProtocolo(base_, cUF, resposta.Dh);
                base_.Root.Add(new XElement("inutilizacao", new XAttribute("emitente", cnpjCpf ?? ""), new XAttribute("modelo", modelo ?? ""),
                    new XAttribute("serie", serie ?? ""), new XAttribute("inicio", inicio), new XAttribute("fim", fim),
                    new XAttribute("nProt", resposta.NProt)));
                Grava(base_);
                return resposta;
            }
        }

        /// <summary>The authorised NF-e addressed to a CNPJ/CPF, after a last NSU (the NSU is the order in which
        /// the authority registered them), or the one with the given key.</summary>
        public static List<Registro> Distribui(string destinatario, long ultNSU, string chave)
        {
            lock (Trava)
            {
                var documentos = Carrega().Root.Elements("documento").ToList();
                var lista = new List<Registro>();
                for (int i = 0; i < documentos.Count; i++)
                {
                    var d = documentos[i];
                    if ((string)d.Attribute("tipo") != "NFe" || (int)d.Attribute("cStat") == 0 || string.IsNullOrEmpty(destinatario) || (string)d.Attribute("destinatario") != destinatario)
                        continue;
                    if (chave != null ? (string)d.Attribute("chave") == chave : i + 1 > ultNSU)
                        lista.Add(new Registro(d) { NSU = i + 1 });
                }
                return lista;
            }
        }
    }

    /// <summary>What the authority holds of one document.</summary>
    internal class Registro
    {
        public Registro(XElement documento)
        {
            Chave = (string)documento.Attribute("chave");
            CStat = (int)documento.Attribute("cStat");
            NProt = (string)documento.Attribute("nProt");
            DhRecbto = Sefaz.LeData((string)documento.Attribute("dhRecbto"));
            DigVal = (string)documento.Attribute("digVal");
            Xml = (string)documento.Element("xml");
            Eventos = documento.Elements("evento").Select(e => new EventoRegistrado
            {
                TpEvento = (int)e.Attribute("tpEvento"),
                NSeq = (int)e.Attribute("nSeq"),
                NProt = (string)e.Attribute("nProt"),
                DhRegEvento = Sefaz.LeData((string)e.Attribute("dhRegEvento")),
                Xml = e.Value
            }).ToList();
        }

        public string Chave, NProt, DigVal, Xml;
        public int CStat;
        public long NSU;
        public DateTimeOffset DhRecbto;
        public List<EventoRegistrado> Eventos;
    }

    internal class EventoRegistrado
    {
        public int TpEvento, NSeq;
        public string NProt, Xml;
        public DateTimeOffset DhRegEvento;
    }

    internal static class Serializacao
    {
        public static string ParaXml<T>(T objeto)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (var escritor = new StringWriter())
            {
                serializer.Serialize(escritor, objeto, SemPrefixos(typeof(T)));
                return escritor.ToString();
            }
        }

        public static T DeXml<T>(string xml)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (var leitor = new StringReader(xml))
                return (T)serializer.Deserialize(leitor);
        }

        public static void Grava<T>(T objeto, string caminho)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(caminho)));
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (var escritor = new StreamWriter(caminho, false, new UTF8Encoding(false)))
                serializer.Serialize(escritor, objeto, SemPrefixos(typeof(T)));
        }

        /// <summary>No xsi/xsd declarations: the messages carry only the layout's namespace.</summary>
        private static System.Xml.Serialization.XmlSerializerNamespaces SemPrefixos(Type tipo)
        {
            var raiz = (System.Xml.Serialization.XmlRootAttribute)Attribute.GetCustomAttribute(tipo, typeof(System.Xml.Serialization.XmlRootAttribute));
            var prefixos = new System.Xml.Serialization.XmlSerializerNamespaces();
            prefixos.Add("", raiz?.Namespace ?? "");
            return prefixos;
        }

        /// <summary>The text of a child element (by local name) of a document group, as "ide/cUF".</summary>
        public static string Campo(IEnumerable<XmlElement> grupos, string caminho)
        {
            var partes = caminho.Split('/');
            XmlElement atual = grupos?.FirstOrDefault(g => g.LocalName == partes[0]);
            for (int i = 1; i < partes.Length && atual != null; i++)
                atual = atual.ChildNodes.OfType<XmlElement>().FirstOrDefault(c => c.LocalName == partes[i]);
            return atual?.InnerText;
        }
    }
}
