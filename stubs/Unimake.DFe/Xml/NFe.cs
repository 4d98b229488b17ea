// Stand-in for Unimake.DFe: the NF-e/NFC-e messages that the fiscal screens send and read (status query,
// protocol query, events, voiding, distribution to the recipient). They serialize for real with
// System.Xml.Serialization, in the layout's element names and namespace. Written from the callers.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Unimake.Business.DFe.Servicos;

namespace Unimake.Business.DFe.Xml.NFe
{
    internal static class Ns
    {
        public const string NFe = "http://www.portalfiscal.inf.br/nfe";
    }

    /// <summary>An NF-e or NFC-e as written: infNFe keeps its version, its Id and its groups in order.</summary>
    [XmlRoot("NFe", Namespace = Ns.NFe)]
    public class NFe
    {
        [XmlElement("infNFe")] public InfNFe InfNFe { get; set; }
        /// <summary>The groups after infNFe (infNFeSupl, the signature).</summary>
        [XmlAnyElement] public XmlElement[] Suplementos { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class InfNFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlAttribute("Id")] public string Id { get; set; }
        [XmlAnyElement] public XmlElement[] Grupos { get; set; }
    }

    public enum SimNao
    {
        [XmlEnum("0")] Nao = 0,
        [XmlEnum("1")] Sim = 1
    }

    [XmlRoot("enviNFe", Namespace = Ns.NFe)]
    public class EnviNFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("idLote")] public string IdLote { get; set; }
        [XmlElement("indSinc")] public SimNao IndSinc { get; set; }
        [XmlElement("NFe")] public List<NFe> NFe { get; set; } = new List<NFe>();
    }

    [XmlRoot("retEnviNFe", Namespace = Ns.NFe)]
    public class RetEnviNFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("dhRecbto")] public string DhRecbtoField { get; set; }
        [XmlElement("protNFe")] public ProtNFe ProtNFe { get; set; }
    }

    [XmlRoot("nfeProc", Namespace = Ns.NFe)]
    public class NfeProc
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("NFe")] public NFe NFe { get; set; }
        [XmlElement("protNFe")] public ProtNFe ProtNFe { get; set; }
    }

    [XmlRoot("consStatServ", Namespace = Ns.NFe)]
    public class ConsStatServ
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cUF")] public UFBrasil CUF { get; set; } = UFBrasil.AN;
    }

    [XmlRoot("retConsStatServ", Namespace = Ns.NFe)]
    public class RetConsStatServ
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("cUF")] public UFBrasil CUF { get; set; } = UFBrasil.AN;
        [XmlElement("dhRecbto")] public string DhRecbtoField { get; set; }
    }

    [XmlRoot("consSitNFe", Namespace = Ns.NFe)]
    public class ConsSitNFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("chNFe")] public string ChNFe { get; set; }
    }

    [XmlRoot("retConsSitNFe", Namespace = Ns.NFe)]
    public class RetConsSitNFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("chNFe")] public string ChNFe { get; set; }
        [XmlElement("protNFe")] public ProtNFe ProtNFe { get; set; }
        [XmlElement("procEventoNFe")] public List<ProcEventoNFe> ProcEventoNFe { get; set; } = new List<ProcEventoNFe>();
    }

    [XmlType(Namespace = Ns.NFe)]
    public class ProtNFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infProt")] public InfProt InfProt { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class InfProt
    {
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("chNFe")] public string ChNFe { get; set; }
        [XmlIgnore] public DateTimeOffset DhRecbto { get; set; }
        [XmlElement("dhRecbto")] public string DhRecbtoField { get => Sefaz.FormataData(DhRecbto); set => DhRecbto = Sefaz.LeData(value); }
        [XmlElement("nProt")] public string NProt { get; set; }
        [XmlElement("digVal")] public string DigVal { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
    }

    /// <summary>An event of an NF-e (cancellation, correction letter, the recipient's manifestation).</summary>
    [XmlRoot("evento", Namespace = Ns.NFe)]
    public class Evento
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infEvento")] public InfEvento InfEvento { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class InfEvento
    {
        private EventoDetalhe detEvento;

        [XmlAttribute("Id")] public string Id { get; set; }
        [XmlElement("cOrgao")] public UFBrasil COrgao { get; set; } = UFBrasil.AN;
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("CPF")] public string CPF { get; set; }
        [XmlElement("chNFe")] public string ChNFe { get; set; }
        [XmlElement("tpEvento")] public TipoEventoNFe TpEvento { get; set; }
        [XmlElement("nSeqEvento")] public int NSeqEvento { get; set; }

        /// <summary>The event's details; a correction letter's are a DetEventoCCE.</summary>
        [XmlIgnore]
        public EventoDetalhe DetEvento
        {
            get => detEvento;
            set => detEvento = value != null && TpEvento == TipoEventoNFe.CartaCorrecao && !(value is DetEventoCCE)
                ? value.Copia(new DetEventoCCE())
                : value;
        }

        [XmlElement("detEvento")]
        public EventoDetalhe DetEventoXml
        {
            get => detEvento?.Copia(new EventoDetalhe());
            set => DetEvento = value;
        }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class EventoDetalhe
    {
        internal T Copia<T>(T destino) where T : EventoDetalhe
        {
            destino.Versao = Versao; destino.NProt = NProt;
            destino.XJust = XJust; destino.XCorrecao = XCorrecao;
            return destino;
        }

        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("nProt")] public string NProt { get; set; }
        [XmlElement("xJust")] public string XJust { get; set; }
        [XmlElement("xCorrecao")] public string XCorrecao { get; set; }
    }

    [XmlType("DetEventoCCE", Namespace = Ns.NFe)]
    public class DetEventoCCE : EventoDetalhe
    {
    }

    [XmlRoot("envEvento", Namespace = Ns.NFe)]
    public class EnvEvento
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("idLote")] public string IdLote { get; set; }
        [XmlElement("evento")] public List<Evento> Evento { get; set; } = new List<Evento>();
    }

    [XmlRoot("retEnvEvento", Namespace = Ns.NFe)]
    public class RetEnvEvento
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("idLote")] public string IdLote { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cOrgao")] public UFBrasil COrgao { get; set; } = UFBrasil.AN;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("retEvento")] public List<RetEvento> RetEvento { get; set; } = new List<RetEvento>();
    }

    [XmlRoot("retEvento", Namespace = Ns.NFe)]
    public class RetEvento
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infEvento")] public RetEventoInfEvento InfEvento { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class RetEventoInfEvento
    {
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cOrgao")] public UFBrasil COrgao { get; set; } = UFBrasil.AN;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("chNFe")] public string ChNFe { get; set; }
        [XmlElement("tpEvento")] public TipoEventoNFe TpEvento { get; set; }
        [XmlElement("nSeqEvento")] public int NSeqEvento { get; set; }
        [XmlIgnore] public DateTimeOffset DhRegEvento { get; set; }
        [XmlElement("dhRegEvento")] public string DhRegEventoField { get => Sefaz.FormataData(DhRegEvento); set => DhRegEvento = Sefaz.LeData(value); }
        [XmlElement("nProt")] public string NProt { get; set; }
    }

    [XmlRoot("procEventoNFe", Namespace = Ns.NFe)]
    public class ProcEventoNFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; } = "1.00";
        [XmlElement("evento")] public Evento Evento { get; set; }
        [XmlElement("retEvento")] public RetEvento RetEvento { get; set; }
    }

    [XmlRoot("inutNFe", Namespace = Ns.NFe)]
    public class InutNFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infInut")] public InutNFeInfInut InfInut { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class InutNFeInfInut
    {
        [XmlAttribute("Id")] public string Id { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cUF")] public string CUF { get; set; }
        [XmlElement("ano")] public string Ano { get; set; }
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("CPF")] public string CPF { get; set; }
        [XmlElement("mod")] public string Mod { get; set; }
        [XmlElement("serie")] public string Serie { get; set; }
        [XmlElement("nNFIni")] public long NNFIni { get; set; }
        [XmlElement("nNFFin")] public long NNFFin { get; set; }
        [XmlElement("xJust")] public string XJust { get; set; }
    }

    [XmlRoot("retInutNFe", Namespace = Ns.NFe)]
    public class RetInutNFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infInut")] public RetInutNFeInfInut InfInut { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class RetInutNFeInfInut
    {
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("cUF")] public string CUF { get; set; }
        [XmlElement("ano")] public string Ano { get; set; }
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("mod")] public string Mod { get; set; }
        [XmlElement("serie")] public string Serie { get; set; }
        [XmlElement("nNFIni")] public long NNFIni { get; set; }
        [XmlElement("nNFFin")] public long NNFFin { get; set; }
        [XmlElement("dhRecbto")] public string DhRecbtoField { get; set; }
        [XmlElement("nProt")] public string NProt { get; set; }
    }

    [XmlRoot("procInutNFe", Namespace = Ns.NFe)]
    public class ProcInutNFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("inutNFe")] public InutNFe InutNFe { get; set; }
        [XmlElement("retInutNFe")] public RetInutNFe RetInutNFe { get; set; }
    }

    [XmlRoot("distDFeInt", Namespace = Ns.NFe)]
    public class DistDFeInt
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("CPF")] public string CPF { get; set; }
        [XmlElement("distNSU")] public DistNSU DistNSU { get; set; }
        [XmlElement("consChNFe")] public ConsChNFe ConsChNFe { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class DistNSU
    {
        [XmlElement("ultNSU")] public string UltNSU { get; set; }
    }

    [XmlType(Namespace = Ns.NFe)]
    public class ConsChNFe
    {
        [XmlElement("chNFe")] public string ChNFe { get; set; }
    }

    [XmlRoot("retDistDFeInt", Namespace = Ns.NFe)]
    public class RetDistDFeInt
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("dhResp")] public string DhRespField { get; set; }
        [XmlElement("ultNSU")] public string UltNSU { get; set; }
        [XmlElement("maxNSU")] public string MaxNSU { get; set; }
        [XmlArray("loteDistDFeInt")] [XmlArrayItem("docZip")] public List<DocZip> LoteDistDFeInt { get; set; } = new List<DocZip>();
    }

    [XmlType(Namespace = Ns.NFe)]
    public class DocZip
    {
        [XmlAttribute("NSU")] public string NSU { get; set; }
        [XmlAttribute("schema")] public string Schema { get; set; }
        /// <summary>The document, gzip-compressed and in base 64.</summary>
        [XmlText] public string Value { get; set; }
    }
}
