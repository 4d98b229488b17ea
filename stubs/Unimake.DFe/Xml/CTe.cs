// Stand-in for Unimake.DFe: the CT-e messages that the transport screens send and read. They serialize for
// real with System.Xml.Serialization; the document and its events keep every group that was written, in
// order, so that the authorised file holds the whole document. Written from the callers.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Unimake.Business.DFe.Servicos;

namespace Unimake.Business.DFe.Xml.CTe
{
    internal static class Ns
    {
        public const string CTe = "http://www.portalfiscal.inf.br/cte";
    }

    [XmlRoot("CTe", Namespace = Ns.CTe)]
    public class CTe
    {
        [XmlElement("infCte")] public InfDocumento InfCTe { get; set; }
        /// <summary>The groups after infCte (infCTeSupl, the signature).</summary>
        [XmlAnyElement] public XmlElement[] Suplementos { get; set; }
    }

    /// <summary>The information group of a document, with its version, its Id and its groups as written.</summary>
    [XmlType(Namespace = Ns.CTe)]
    public class InfDocumento
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlAttribute("Id")] public string Id { get; set; }
        [XmlAnyElement] public XmlElement[] Grupos { get; set; }
    }

    [XmlRoot("consSitCTe", Namespace = Ns.CTe)]
    public class ConsSitCTe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("chCTe")] public string ChCTe { get; set; }
    }

    [XmlRoot("retConsSitCTe", Namespace = Ns.CTe)]
    public class RetConsSitCTe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("protCTe")] public ProtCTe ProtCTe { get; set; }
    }

    [XmlRoot("retCTe", Namespace = Ns.CTe)]
    public class RetCTe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("protCTe")] public ProtCTe ProtCTe { get; set; }
    }

    [XmlType(Namespace = Ns.CTe)]
    public class ProtCTe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infProt")] public InfProt InfProt { get; set; }
    }

    [XmlType(Namespace = Ns.CTe)]
    public class InfProt
    {
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("chCTe")] public string ChCTe { get; set; }
        [XmlIgnore] public DateTimeOffset DhRecbto { get; set; }
        [XmlElement("dhRecbto")] public string DhRecbtoField { get => Sefaz.FormataData(DhRecbto); set => DhRecbto = Sefaz.LeData(value); }
        [XmlElement("nProt")] public string NProt { get; set; }
        [XmlElement("digVal")] public string DigVal { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
    }

    [XmlRoot("cteProc", Namespace = Ns.CTe)]
    public class CteProc
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("CTe")] public CTe CTe { get; set; }
        [XmlElement("protCTe")] public ProtCTe ProtCTe { get; set; }
    }

    [XmlRoot("eventoCTe", Namespace = Ns.CTe)]
    public class EventoCTe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infEvento")] public InfEventoCTe InfEvento { get; set; }
        [XmlAnyElement] public XmlElement[] Assinatura { get; set; }
    }

    [XmlType(Namespace = Ns.CTe)]
    public class InfEventoCTe
    {
        [XmlAttribute("Id")] public string Id { get; set; }
        [XmlElement("cOrgao")] public string COrgao { get; set; }
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("CNPJ")] public string CNPJ { get; set; }
        [XmlElement("CPF")] public string CPF { get; set; }
        [XmlElement("chCTe")] public string ChCTe { get; set; }
        [XmlElement("tpEvento")] public int TpEvento { get; set; }
        [XmlElement("nSeqEvento")] public int NSeqEvento { get; set; }
        /// <summary>The event's own group (evCancCTe, evCCeCTe) as written.</summary>
        [XmlElement("detEvento")] public DetalheEvento DetEvento { get; set; }
    }

    [XmlType(Namespace = Ns.CTe)]
    public class DetalheEvento
    {
        [XmlAnyElement] public XmlElement[] Grupos { get; set; }
    }

    [XmlRoot("retEventoCTe", Namespace = Ns.CTe)]
    public class RetEventoCTe
    {
        [XmlAttribute("versao")] public string Versao { get; set; }
        [XmlElement("infEvento")] public RetInfEvento InfEvento { get; set; }
    }

    [XmlType(Namespace = Ns.CTe)]
    public class RetInfEvento
    {
        [XmlElement("tpAmb")] public TipoAmbiente TpAmb { get; set; } = TipoAmbiente.Producao;
        [XmlElement("cOrgao")] public string COrgao { get; set; }
        [XmlElement("cStat")] public int CStat { get; set; }
        [XmlElement("xMotivo")] public string XMotivo { get; set; }
        [XmlElement("chCTe")] public string ChCTe { get; set; }
        [XmlElement("tpEvento")] public int TpEvento { get; set; }
        [XmlElement("nSeqEvento")] public int NSeqEvento { get; set; }
        [XmlIgnore] public DateTimeOffset DhRegEvento { get; set; }
        [XmlElement("dhRegEvento")] public string DhRegEventoField { get => Sefaz.FormataData(DhRegEvento); set => DhRegEvento = Sefaz.LeData(value); }
        [XmlElement("nProt")] public string NProt { get; set; }
    }
}
