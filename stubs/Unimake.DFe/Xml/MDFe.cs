// Stand-in for Unimake.DFe: the MDF-e messages that the manifest screens send and read. They serialize for
// real with System.Xml.Serialization; the document and its events keep every group that was written, in
// order, so that the authorised file holds the whole document. Written from the callers.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Unimake.Business.DFe.Servicos;

namespace Unimake.Business.DFe.Xml.MDFe
{
    internal static class Ns
    {
        public const string MDFe = "http://www.portalfiscal.inf.br/mdfe";
    }

    [XmlRoot("MDFe", Namespace = Ns.MDFe)]
    public class MDFe
    {
        [XmlElement("infMDFe")] public InfDocumento InfMDFe { get; set; }
        /// <summary>The groups after infMDFe (infMDFeSupl, the signature).</summary>
        [XmlAnyElement] public XmlElement[] Suplementos { get; set; }
    }

    /// <summary>The information group of a document, with its version, its Id and its groups as written.</summary>
    [XmlType(Namespace = Ns.MDFe)]
    public class InfDocumento
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlAttribute("Id")] public string Id { get; set; }
        [XmlAnyElement] public XmlElement[] Grupos { get; set; }
    }

    [XmlRoot("consStatServMDFe", Namespace = Ns.MDFe)]
    public class ConsStatServMDFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
    }

    [XmlRoot("retConsStatServMDFe", Namespace = Ns.MDFe)]
    public class RetConsStatServMDFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("cUF")] public string CUF { get; set; }
        [XmlElement("dhRecbto")] public string DhRecbtoField { get; set; }
    }

    [XmlRoot("consSitMDFe", Namespace = Ns.MDFe)]
    public class ConsSitMDFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("chMDFe")] public string ChMDFe { get; set; }
    }

    [XmlRoot("retConsSitMDFe", Namespace = Ns.MDFe)]
    public class RetConsSitMDFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("protMDFe")] public ProtMDFe ProtMDFe { get; set; }
        [XmlElement("procEventoMDFe")] public List<ProcEventoMDFe> ProcEventoMDFe { get; set; } = new List<ProcEventoMDFe>();
    }

    [XmlRoot("retMDFe", Namespace = Ns.MDFe)]
    public class RetMDFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("protMDFe")] public ProtMDFe ProtMDFe { get; set; }
    }

    [XmlType(Namespace = Ns.MDFe)]
    public class ProtMDFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infProt")] public InfProt InfProt { get; set; }
    }

    [XmlType(Namespace = Ns.MDFe)]
    public class InfProt
    {
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("chMDFe")] public string ChMDFe { get; set; }
        [XmlIgnore] public DateTimeOffset DhRecbto { get; set; }
        [XmlElement("dhRecbto")] public string DhRecbtoField { get => Sefaz.FormataData(DhRecbto); set => DhRecbto = Sefaz.LeData(value); }
        [XmlElement("nProt")] public string NProt { get; set; }
        [XmlElement("digVal")] public string DigVal { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
    }

    [XmlRoot("mdfeProc", Namespace = Ns.MDFe)]
    public class MdfeProc
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("MDFe")] public MDFe MDFe { get; set; }
        [XmlElement("protMDFe")] public ProtMDFe ProtMDFe { get; set; }
    }

    [XmlRoot("eventoMDFe", Namespace = Ns.MDFe)]
    public class EventoMDFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infEvento")] public InfEventoMDFe InfEvento { get; set; }
        [XmlAnyElement] public XmlElement[] Assinatura { get; set; }
    }

    [XmlType(Namespace = Ns.MDFe)]
    public class InfEventoMDFe
    {
        [XmlAttribute("Id")] public string Id { get; set; }
        [XmlElement("cOrgao")] public string COrgao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("CPF")] public string CPF { get; set; }
        [XmlElement("chMDFe")] public string ChMDFe { get; set; }
        [XmlElement("tpEvento")] public int TpEvento { get; set; }
        [XmlElement("nSeqEvento")] public int NSeqEvento { get; set; }
        /// <summary>The event's own group (evCancMDFe, evEncMDFe) as written.</summary>
        [XmlElement("detEvento")] public DetalheEvento DetEvento { get; set; }
    }

    [XmlType(Namespace = Ns.MDFe)]
    public class DetalheEvento
    {
        [XmlAnyElement] public XmlElement[] Grupos { get; set; }
    }

    [XmlRoot("retEventoMDFe", Namespace = Ns.MDFe)]
    public class RetEventoMDFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infEvento")] public RetInfEvento InfEvento { get; set; }
    }

    [XmlType(Namespace = Ns.MDFe)]
    public class RetInfEvento
    {
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cOrgao")] public string COrgao { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("chMDFe")] public string ChMDFe { get; set; }
        [XmlElement("tpEvento")] public int TpEvento { get; set; }
        [XmlElement("nSeqEvento")] public int NSeqEvento { get; set; }
        [XmlIgnore] public DateTimeOffset DhRegEvento { get; set; }
        [XmlElement("dhRegEvento")] public string DhRegEventoField { get => Sefaz.FormataData(DhRegEvento); set => DhRegEvento = Sefaz.LeData(value); }
        [XmlElement("nProt")] public string NProt { get; set; }
    }

    [XmlRoot("procEventoMDFe", Namespace = Ns.MDFe)]
    public class ProcEventoMDFe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("eventoMDFe")] public EventoMDFe EventoMDFe { get; set; }
        [XmlElement("retEventoMDFe")] public RetEventoMDFe RetEventoMDFe { get; set; }
    }
}
