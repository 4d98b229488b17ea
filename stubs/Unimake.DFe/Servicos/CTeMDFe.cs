// Stand-in for Unimake.DFe: the CT-e and MDF-e web services (status, synchronous authorisation, protocol
// query, events). Each answers from the request by the authority's rules (see Sefaz.cs); nothing contacts
// a real authority. Written from the callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using XmlCTe = Unimake.Business.DFe.Xml.CTe;
using XmlMDFe = Unimake.Business.DFe.Xml.MDFe;

namespace Unimake.Business.DFe.Servicos
{
    internal static class Documentos
    {
        /// <summary>The first element named so among the groups or their descendants (as the nProt of an event).</summary>
        public static string Elemento(IEnumerable<XmlElement> grupos, string nome)
        {
            foreach (var grupo in grupos ?? Enumerable.Empty<XmlElement>())
            {
                if (grupo.LocalName == nome) return grupo.InnerText;
                var achado = grupo.GetElementsByTagName(nome);
                if (achado.Count > 0) return achado[0].InnerText;
            }
            return null;
        }

        /// <summary>Authorises an NF-e, CT-e or MDF-e: the Id must be the prefix and the key built from the document's fields.</summary>
        public static Resposta Autoriza(TipoDFe tipo, string prefixo, string id, XmlElement[] grupos, string campoNumero, string campoCodigo, string xml,
            string destinatario = null)
        {
            id = id ?? "";
            var chave = id.StartsWith(prefixo) ? id.Substring(prefixo.Length) : id;
            Func<string, string> campo = c => Serializacao.Campo(grupos, c);
            var cnpjCpf = campo("emit/CNPJ") ?? campo("emit/CPF");
            var erro = id.StartsWith(prefixo)
                ? Sefaz.ConfereChave(chave, campo("ide/cUF"), campo("ide/dhEmi"), cnpjCpf, campo("ide/mod"), campo("ide/serie"),
                    campo("ide/" + campoNumero), campo("ide/tpEmis"), campo("ide/" + campoCodigo), campo("ide/cDV"))
                : "Rejeicao: Id do documento nao comeca com " + prefixo;
            return Sefaz.Autoriza(tipo, chave, erro, campo("ide/cUF"), cnpjCpf, campo("ide/mod"), campo("ide/serie"),
                campo("ide/" + campoNumero), destinatario, xml);
        }
    }
}

namespace Unimake.Business.DFe.Servicos.CTe
{
    public class AutorizacaoSinc : ServicoBase
    {
        public AutorizacaoSinc(XmlCTe.CTe cte, Configuracao configuracao) : base(configuracao)
        {
            CTe = cte;
        }

        public XmlCTe.CTe CTe { get; private set; }
        public XmlCTe.RetCTe Result { get; private set; }
        public List<XmlCTe.RetConsSitCTe> RetConsSitCTe { get; } = new List<XmlCTe.RetConsSitCTe>();

        public override void Executar()
        {
            Conectar();
            var resposta = Documentos.Autoriza(TipoDFe.CTe, "CTe", CTe.InfCTe?.Id, CTe.InfCTe?.Grupos, "nCT", "cCT", Serializacao.ParaXml(CTe));
            var chave = (CTe.InfCTe?.Id ?? "").Replace("CTe", "");
            Result = new XmlCTe.RetCTe { Versao = CTe.InfCTe?.Versao, CStat = resposta.CStat, XMotivo = resposta.XMotivo };
            if (resposta.CStat == 100)
                Result.ProtCTe = new XmlCTe.ProtCTe
                {
                    Versao = CTe.InfCTe.Versao,
                    InfProt = new XmlCTe.InfProt
                    {
                        ChCTe = chave, DhRecbto = resposta.Dh, NProt = resposta.NProt, DigVal = resposta.DigVal,
                        CStat = resposta.CStat, XMotivo = resposta.XMotivo
                    }
                };
        }

        /// <summary>Writes the authorised CT-e with its protocol (cteProc), taken from the reply or from a protocol query added to RetConsSitCTe.</summary>
        public void GravarXmlDistribuicao(string pasta)
        {
            var protocolo = Result?.ProtCTe ?? RetConsSitCTe.Select(r => r.ProtCTe).LastOrDefault(p => p != null);
            if (protocolo == null)
                throw new Exception("O CT-e não foi autorizado: não há protocolo para gerar o XML de distribuição.");
            Serializacao.Grava(new XmlCTe.CteProc { Versao = CTe.InfCTe.Versao, CTe = CTe, ProtCTe = protocolo },
                Path.Combine(pasta, protocolo.InfProt.ChCTe + "-procCTe.xml"));
        }
    }

    public class ConsultaProtocolo : ServicoBase
    {
        public ConsultaProtocolo(XmlCTe.ConsSitCTe consSitCTe, Configuracao configuracao) : base(configuracao)
        {
            ConsSitCTe = consSitCTe;
        }

        public XmlCTe.ConsSitCTe ConsSitCTe { get; private set; }
        public XmlCTe.RetConsSitCTe Result { get; private set; }

        public override void Executar()
        {
            Conectar();
            Resposta resposta;
            var registro = Sefaz.Consulta(TipoDFe.CTe, ConsSitCTe.ChCTe, out resposta);
            Result = new XmlCTe.RetConsSitCTe { Versao = ConsSitCTe.Versao, TpAmb = ConsSitCTe.TpAmb, CStat = resposta.CStat, XMotivo = resposta.XMotivo };
            if (registro == null) return;
            Result.ProtCTe = new XmlCTe.ProtCTe
            {
                Versao = ConsSitCTe.Versao,
                InfProt = new XmlCTe.InfProt
                {
                    TpAmb = ConsSitCTe.TpAmb, ChCTe = registro.Chave, DhRecbto = registro.DhRecbto, NProt = registro.NProt,
                    DigVal = registro.DigVal, CStat = 100, XMotivo = "Autorizado o uso do CT-e"
                }
            };
        }
    }

    public class RecepcaoEvento : ServicoBase
    {
        public RecepcaoEvento(XmlCTe.EventoCTe eventoCTe, Configuracao configuracao) : base(configuracao)
        {
            EventoCTe = eventoCTe;
        }

        public XmlCTe.EventoCTe EventoCTe { get; private set; }
        public XmlCTe.RetEventoCTe Result { get; private set; }

        internal static XmlCTe.RetEventoCTe Retorno(TipoAmbiente tpAmb, string chave, int tpEvento, int nSeq, Resposta resposta)
        {
            return new XmlCTe.RetEventoCTe
            {
                Versao = "4.00",
                InfEvento = new XmlCTe.RetInfEvento
                {
                    TpAmb = tpAmb, COrgao = chave.Substring(0, 2), CStat = resposta.CStat, XMotivo = resposta.XMotivo, ChCTe = chave,
                    TpEvento = tpEvento, NSeqEvento = nSeq, DhRegEvento = resposta.Dh, NProt = resposta.NProt
                }
            };
        }

        public override void Executar()
        {
            Conectar();
            var inf = EventoCTe.InfEvento;
            var resposta = Sefaz.RegistraEvento(TipoDFe.CTe, inf.Id, inf.ChCTe, inf.TpEvento, inf.NSeqEvento, inf.COrgao,
                Documentos.Elemento(inf.DetEvento?.Grupos, "nProt"), Serializacao.ParaXml(EventoCTe));
            Result = Retorno(inf.TpAmb, inf.ChCTe ?? "00", inf.TpEvento, inf.NSeqEvento, resposta);
        }
    }
}

namespace Unimake.Business.DFe.Servicos.MDFe
{
    public class StatusServico : ServicoBase
    {
        public StatusServico(XmlMDFe.ConsStatServMDFe consStatServ, Configuracao configuracao) : base(configuracao)
        {
            ConsStatServMDFe = consStatServ;
        }

        public XmlMDFe.ConsStatServMDFe ConsStatServMDFe { get; private set; }
        public XmlMDFe.RetConsStatServMDFe Result { get; private set; }

        public override void Executar()
        {
            Conectar();
            var versaoAceita = ConsStatServMDFe.Versao == "3.00";
            Result = new XmlMDFe.RetConsStatServMDFe
            {
                Versao = "3.00", TpAmb = ConsStatServMDFe.TpAmb, CUF = Configuracao.CodigoUF.ToString(),
                CStat = versaoAceita ? 107 : 239,
                XMotivo = versaoAceita ? "Servico em Operacao" : "Rejeicao: Cabecalho - Versao do arquivo XML nao suportada",
                DhRecbtoField = Sefaz.FormataData(DateTimeOffset.Now)
            };
        }
    }

    public class AutorizacaoSinc : ServicoBase
    {
        public AutorizacaoSinc(XmlMDFe.MDFe mdfe, Configuracao configuracao) : base(configuracao)
        {
            MDFe = mdfe;
        }

        public XmlMDFe.MDFe MDFe { get; private set; }
        public XmlMDFe.RetMDFe Result { get; private set; }
        public List<XmlMDFe.RetConsSitMDFe> RetConsSitMDFe { get; } = new List<XmlMDFe.RetConsSitMDFe>();

        public override void Executar()
        {
            Conectar();
            var resposta = Documentos.Autoriza(TipoDFe.MDFe, "MDFe", MDFe.InfMDFe?.Id, MDFe.InfMDFe?.Grupos, "nMDF", "cMDF", Serializacao.ParaXml(MDFe));
            var chave = (MDFe.InfMDFe?.Id ?? "").Replace("MDFe", "");
            Result = new XmlMDFe.RetMDFe { Versao = MDFe.InfMDFe?.Versao, CStat = resposta.CStat, XMotivo = resposta.XMotivo };
            if (resposta.CStat == 100)
                Result.ProtMDFe = new XmlMDFe.ProtMDFe
                {
                    Versao = MDFe.InfMDFe.Versao,
                    InfProt = new XmlMDFe.InfProt
                    {
                        ChMDFe = chave, DhRecbto = resposta.Dh, NProt = resposta.NProt, DigVal = resposta.DigVal,
                        CStat = resposta.CStat, XMotivo = resposta.XMotivo
                    }
                };
        }

        /// <summary>Writes the authorised MDF-e with its protocol (mdfeProc), taken from the reply or from a protocol query added to RetConsSitMDFe.</summary>
        public void GravarXmlDistribuicao(string pasta)
        {
            var protocolo = Result?.ProtMDFe ?? RetConsSitMDFe.Select(r => r.ProtMDFe).LastOrDefault(p => p != null);
            if (protocolo == null)
                throw new Exception("O MDF-e não foi autorizado: não há protocolo para gerar o XML de distribuição.");
            Serializacao.Grava(new XmlMDFe.MdfeProc { Versao = MDFe.InfMDFe.Versao, MDFe = MDFe, ProtMDFe = protocolo },
                Path.Combine(pasta, protocolo.InfProt.ChMDFe + "-procMDFe.xml"));
        }
    }

    public class ConsultaProtocolo : ServicoBase
    {
        public ConsultaProtocolo(XmlMDFe.ConsSitMDFe consSitMDFe, Configuracao configuracao) : base(configuracao)
        {
            ConsSitMDFe = consSitMDFe;
        }

        public XmlMDFe.ConsSitMDFe ConsSitMDFe { get; private set; }
        public XmlMDFe.RetConsSitMDFe Result { get; private set; }

        public override void Executar()
        {
            Conectar();
            Resposta resposta;
            var registro = Sefaz.Consulta(TipoDFe.MDFe, ConsSitMDFe.ChMDFe, out resposta);
            Result = new XmlMDFe.RetConsSitMDFe { Versao = ConsSitMDFe.Versao, TpAmb = ConsSitMDFe.TpAmb, CStat = resposta.CStat, XMotivo = resposta.XMotivo };
            if (registro == null) return;
            Result.ProtMDFe = new XmlMDFe.ProtMDFe
            {
                Versao = ConsSitMDFe.Versao,
                InfProt = new XmlMDFe.InfProt
                {
                    TpAmb = ConsSitMDFe.TpAmb, ChMDFe = registro.Chave, DhRecbto = registro.DhRecbto, NProt = registro.NProt,
                    DigVal = registro.DigVal, CStat = 100, XMotivo = "Autorizado o uso do MDF-e"
                }
            };
            Result.ProcEventoMDFe = registro.Eventos.Select(e => new XmlMDFe.ProcEventoMDFe
            {
                Versao = ConsSitMDFe.Versao,
                EventoMDFe = Serializacao.DeXml<XmlMDFe.EventoMDFe>(e.Xml),
                RetEventoMDFe = RecepcaoEvento.Retorno(ConsSitMDFe.TpAmb, registro.Chave, e.TpEvento, e.NSeq,
                    new Resposta { CStat = 135, XMotivo = "Evento registrado e vinculado a MDF-e", NProt = e.NProt, Dh = e.DhRegEvento })
            }).ToList();
        }
    }

    public class RecepcaoEvento : ServicoBase
    {
        public RecepcaoEvento(XmlMDFe.EventoMDFe eventoMDFe, Configuracao configuracao) : base(configuracao)
        {
            EventoMDFe = eventoMDFe;
        }

        public XmlMDFe.EventoMDFe EventoMDFe { get; private set; }
        public XmlMDFe.RetEventoMDFe Result { get; private set; }

        internal static XmlMDFe.RetEventoMDFe Retorno(TipoAmbiente tpAmb, string chave, int tpEvento, int nSeq, Resposta resposta)
        {
            return new XmlMDFe.RetEventoMDFe
            {
                Versao = "3.00",
                InfEvento = new XmlMDFe.RetInfEvento
                {
                    TpAmb = tpAmb, COrgao = chave.Substring(0, 2), CStat = resposta.CStat, XMotivo = resposta.XMotivo, ChMDFe = chave,
                    TpEvento = tpEvento, NSeqEvento = nSeq, DhRegEvento = resposta.Dh, NProt = resposta.NProt
                }
            };
        }

        public override void Executar()
        {
            Conectar();
            var inf = EventoMDFe.InfEvento;
            var resposta = Sefaz.RegistraEvento(TipoDFe.MDFe, inf.Id, inf.ChMDFe, inf.TpEvento, inf.NSeqEvento, inf.COrgao,
                Documentos.Elemento(inf.DetEvento?.Grupos, "nProt"), Serializacao.ParaXml(EventoMDFe));
            Result = Retorno(inf.TpAmb, inf.ChMDFe ?? "00", inf.TpEvento, inf.NSeqEvento, resposta);
        }
    }
}
