// Stand-in for Unimake.DFe: the NF-e and NFC-e web services (status, protocol query, events, voiding,
// distribution to the recipient). Each answers from the request by the authority's rules (see Sefaz.cs);
// nothing contacts a real authority. Written from the callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Unimake.Business.DFe.Xml.NFe;

namespace Unimake.Business.DFe.Servicos.NFe
{
    /// <summary>Authorises the NF-e of a batch (one per batch, synchronously): the Id must be "NFe" and the
    /// key built from the document's fields; a key already authorised is a duplicate.</summary>
    public class Autorizacao : ServicoBase
    {
        public Autorizacao(EnviNFe enviNFe, Configuracao configuracao) : base(configuracao)
        {
            EnviNFe = enviNFe;
        }

        protected virtual TipoDFe Tipo => TipoDFe.NFe;
        public EnviNFe EnviNFe { get; private set; }
        public RetEnviNFe Result { get; private set; }
        public List<RetConsSitNFe> RetConsSitNFe { get; } = new List<RetConsSitNFe>();

        public override void Executar()
        {
            Conectar();
            Result = new RetEnviNFe { Versao = EnviNFe.Versao, DhRecbtoField = Sefaz.FormataData(DateTimeOffset.Now) };
            if (EnviNFe.NFe.Count != 1 || EnviNFe.NFe[0]?.InfNFe == null)
            {
                Result.CStat = 225;
                Result.XMotivo = "Rejeicao: Falha no Schema XML do lote de NFe (o lote sincrono leva uma NF-e)";
                return;
            }
            var documento = EnviNFe.NFe[0];
            var grupos = documento.InfNFe.Grupos;
            Func<string, string> campo = c => Serializacao.Campo(grupos, c);
            var resposta = Documentos.Autoriza(Tipo, "NFe", documento.InfNFe.Id, grupos, "nNF", "cNF", Serializacao.ParaXml(documento),
                campo("dest/CNPJ") ?? campo("dest/CPF"));
            Result.TpAmb = campo("ide/tpAmb") == "2" ? TipoAmbiente.Homologacao : TipoAmbiente.Producao;
            Result.CStat = 104;
            Result.XMotivo = "Lote processado";
            Result.ProtNFe = new ProtNFe
            {
                Versao = EnviNFe.Versao,
                InfProt = new InfProt
                {
                    TpAmb = Result.TpAmb, ChNFe = (documento.InfNFe.Id ?? "").Replace("NFe", ""), DhRecbto = resposta.Dh,
                    NProt = resposta.NProt, DigVal = resposta.DigVal, CStat = resposta.CStat, XMotivo = resposta.XMotivo
                }
            };
        }

        /// <summary>Writes the authorised NF-e with its protocol (nfeProc), taken from the reply or from a protocol query added to RetConsSitNFe.</summary>
        public void GravarXmlDistribuicao(string pasta)
        {
            var protocolo = Result?.ProtNFe?.InfProt?.CStat == 100 ? Result.ProtNFe
                : RetConsSitNFe.Select(r => r.ProtNFe).LastOrDefault(p => p != null);
            if (protocolo == null)
                throw new Exception("A " + Sefaz.Nome(Tipo) + " não foi autorizada: não há protocolo para gerar o XML de distribuição.");
            Serializacao.Grava(new NfeProc { Versao = EnviNFe.Versao, NFe = EnviNFe.NFe[0], ProtNFe = protocolo },
                Path.Combine(pasta, protocolo.InfProt.ChNFe + "-procNFe.xml"));
        }
    }

    public class StatusServico : ServicoBase
    {
        public StatusServico(ConsStatServ consStatServ, Configuracao configuracao) : base(configuracao)
        {
            ConsStatServ = consStatServ;
        }

        public ConsStatServ ConsStatServ { get; private set; }
        public RetConsStatServ Result { get; private set; }

        public override void Executar()
        {
            Conectar();
            var versaoAceita = ConsStatServ.Versao == "4.00";
            Result = new RetConsStatServ
            {
                Versao = "4.00", TpAmb = ConsStatServ.TpAmb, CUF = ConsStatServ.CUF,
                CStat = versaoAceita ? 107 : 239,
                XMotivo = versaoAceita ? "Servico em Operacao" : "Rejeicao: Cabecalho - Versao do arquivo XML nao suportada",
                DhRecbtoField = Sefaz.FormataData(DateTimeOffset.Now)
            };
        }
    }

    public class ConsultaProtocolo : ServicoBase
    {
        public ConsultaProtocolo(ConsSitNFe consSitNFe, Configuracao configuracao) : base(configuracao)
        {
            ConsSitNFe = consSitNFe;
        }

        protected virtual TipoDFe Tipo => TipoDFe.NFe;
        public ConsSitNFe ConsSitNFe { get; private set; }
        public RetConsSitNFe Result { get; private set; }

        public override void Executar()
        {
            Conectar();
            Resposta resposta;
            var registro = Sefaz.Consulta(Tipo, ConsSitNFe.ChNFe, out resposta);
            Result = new RetConsSitNFe
            {
                Versao = ConsSitNFe.Versao, TpAmb = ConsSitNFe.TpAmb, CStat = resposta.CStat, XMotivo = resposta.XMotivo,
                ChNFe = ConsSitNFe.ChNFe
            };
            if (registro == null) return;
            Result.ProtNFe = new ProtNFe
            {
                Versao = ConsSitNFe.Versao,
                InfProt = new InfProt
                {
                    TpAmb = ConsSitNFe.TpAmb, ChNFe = registro.Chave, DhRecbto = registro.DhRecbto, NProt = registro.NProt,
                    DigVal = registro.DigVal, CStat = 100, XMotivo = "Autorizado o uso da " + Sefaz.Nome(Tipo)
                }
            };
            Result.ProcEventoNFe = registro.Eventos.Select(e => new ProcEventoNFe
            {
                Evento = Serializacao.DeXml<Evento>(e.Xml),
                RetEvento = RecepcaoEvento.Retorno(ConsSitNFe.TpAmb, registro.Chave, (TipoEventoNFe)e.TpEvento, e.NSeq,
                    new Resposta { CStat = 135, XMotivo = "Evento registrado e vinculado a " + Sefaz.Nome(Tipo), NProt = e.NProt, Dh = e.DhRegEvento })
            }).ToList();
        }
    }

    public class RecepcaoEvento : ServicoBase
    {
        public RecepcaoEvento(EnvEvento envEvento, Configuracao configuracao) : base(configuracao)
        {
            EnvEvento = envEvento;
        }

        protected virtual TipoDFe Tipo => TipoDFe.NFe;
        public EnvEvento EnvEvento { get; private set; }
        public RetEnvEvento Result { get; private set; }

        private static UFBrasil Orgao(string chave)
        {
            int codigo;
            return int.TryParse(chave.Substring(0, 2), out codigo) && Enum.IsDefined(typeof(UFBrasil), codigo) ? (UFBrasil)codigo : UFBrasil.AN;
        }

        internal static RetEvento Retorno(TipoAmbiente tpAmb, string chave, TipoEventoNFe tpEvento, int nSeq, Resposta resposta)
        {
            return new RetEvento
            {
                Versao = "1.00",
                InfEvento = new RetEventoInfEvento
                {
                    TpAmb = tpAmb, COrgao = Orgao(chave), CStat = resposta.CStat, XMotivo = resposta.XMotivo,
                    ChNFe = chave, TpEvento = tpEvento, NSeqEvento = nSeq, DhRegEvento = resposta.Dh, NProt = resposta.NProt
                }
            };
        }

        public override void Executar()
        {
            Conectar();
            Result = new RetEnvEvento { Versao = EnvEvento.Versao, IdLote = EnvEvento.IdLote, CStat = 128, XMotivo = "Lote de Evento Processado" };
            foreach (var evento in EnvEvento.Evento)
            {
                if (evento == null || evento.InfEvento == null)
                {
                    Result.CStat = 215;
                    Result.XMotivo = "Rejeicao: Falha no schema XML do lote de eventos";
                    Result.RetEvento.Clear();
                    return;
                }
                var inf = evento.InfEvento;
                Result.TpAmb = inf.TpAmb;
                Result.COrgao = inf.COrgao;
                var resposta = Sefaz.RegistraEvento(Tipo, inf.Id, inf.ChNFe, (int)inf.TpEvento, inf.NSeqEvento, ((int)inf.COrgao).ToString(),
                    inf.DetEvento?.NProt, Serializacao.ParaXml(evento));
                Result.RetEvento.Add(Retorno(inf.TpAmb, inf.ChNFe ?? "00", inf.TpEvento, inf.NSeqEvento, resposta));
            }
        }

        /// <summary>Writes each registered event with its reply (procEventoNFe) into the folder.</summary>
        public void GravarXmlDistribuicao(string pasta)
        {
            for (int i = 0; i < Result.RetEvento.Count; i++)
            {
                var ret = Result.RetEvento[i].InfEvento;
                if (ret.CStat != 135 && ret.CStat != 136 && ret.CStat != 155) continue;
                Serializacao.Grava(new ProcEventoNFe { Evento = EnvEvento.Evento[i], RetEvento = Result.RetEvento[i] },
                    Path.Combine(pasta, ret.ChNFe + "_" + (int)ret.TpEvento + "_" + ret.NSeqEvento.ToString("00") + "-procEventoNFe.xml"));
            }
        }
    }

    public class Inutilizacao : ServicoBase
    {
        public Inutilizacao(InutNFe inutNFe, Configuracao configuracao) : base(configuracao)
        {
            InutNFe = inutNFe;
        }

        public InutNFe InutNFe { get; private set; }
        public RetInutNFe Result { get; private set; }

        public override void Executar()
        {
            Conectar();
            var inf = InutNFe.InfInut;
            var cnpjCpf = !string.IsNullOrEmpty(inf.CNPJ) ? inf.CNPJ : inf.CPF ?? "";
            int serie;
            int.TryParse(inf.Serie, out serie);
            var id = "ID" + inf.CUF + inf.Ano + cnpjCpf.PadLeft(14, '0') + inf.Mod + serie.ToString("000") +
                     inf.NNFIni.ToString("000000000") + inf.NNFFin.ToString("000000000");
            var resposta = id == inf.Id
                ? Sefaz.Inutiliza(inf.CUF, cnpjCpf, inf.Mod, inf.Serie, inf.NNFIni, inf.NNFFin)
                : new Resposta { CStat = 499, XMotivo = "Rejeicao: Id da inutilizacao nao corresponde a concatenacao dos seus campos" };
            Result = new RetInutNFe
            {
                Versao = InutNFe.Versao,
                InfInut = new RetInutNFeInfInut
                {
                    TpAmb = inf.TpAmb, CStat = resposta.CStat, XMotivo = resposta.XMotivo, CUF = inf.CUF, Ano = inf.Ano, CNPJ = cnpjCpf,
                    Mod = inf.Mod, Serie = inf.Serie, NNFIni = inf.NNFIni, NNFFin = inf.NNFFin,
                    DhRecbtoField = Sefaz.FormataData(resposta.Dh), NProt = resposta.NProt
                }
            };
        }

        /// <summary>Writes the voiding with its reply (procInutNFe) into the folder, once the range was voided.</summary>
        public void GravarXmlDistribuicao(string pasta)
        {
            if (Result.InfInut.CStat != 102) return;
            Serializacao.Grava(new ProcInutNFe { Versao = InutNFe.Versao, InutNFe = InutNFe, RetInutNFe = Result },
                Path.Combine(pasta, InutNFe.InfInut.Id.Substring(2) + "-procInutNFe.xml"));
        }
    }

    public class DistribuicaoDFe : ServicoBase
    {
        public DistribuicaoDFe(DistDFeInt distDFeInt, Configuracao configuracao) : base(configuracao)
        {
            DistDFeInt = distDFeInt;
        }

        public DistDFeInt DistDFeInt { get; private set; }
        public RetDistDFeInt Result { get; private set; }

        public override void Executar()
        {
            Conectar();
            var destinatario = !string.IsNullOrEmpty(DistDFeInt.CNPJ) ? DistDFeInt.CNPJ : DistDFeInt.CPF;
            long ultNSU = 0;
            if (DistDFeInt.DistNSU != null) long.TryParse(DistDFeInt.DistNSU.UltNSU, out ultNSU);
            var documentos = Sefaz.Distribui(destinatario, ultNSU, DistDFeInt.ConsChNFe?.ChNFe);
            var maior = documentos.Count > 0 ? documentos.Max(d => d.NSU) : ultNSU;
            Result = new RetDistDFeInt
            {
                Versao = DistDFeInt.Versao, TpAmb = DistDFeInt.TpAmb, DhRespField = Sefaz.FormataData(DateTimeOffset.Now),
                CStat = documentos.Count > 0 ? 138 : 137,
                XMotivo = documentos.Count > 0 ? "Documento localizado" : "Nenhum documento localizado",
                UltNSU = maior.ToString("000000000000000"), MaxNSU = maior.ToString("000000000000000")
            };
            foreach (var documento in documentos)
            {
                var proc = Serializacao.ParaXml(new NfeProc
                {
                    Versao = "4.00", NFe = Serializacao.DeXml<Xml.NFe.NFe>(documento.Xml),
                    ProtNFe = new ProtNFe
                    {
                        Versao = "4.00",
                        InfProt = new InfProt
                        {
                            TpAmb = DistDFeInt.TpAmb, ChNFe = documento.Chave, DhRecbto = documento.DhRecbto, NProt = documento.NProt,
                            DigVal = documento.DigVal, CStat = 100, XMotivo = "Autorizado o uso da NF-e"
                        }
                    }
                });
                using (var memoria = new MemoryStream())
                {
                    using (var gzip = new GZipStream(memoria, CompressionMode.Compress))
                    {
                        var bytes = Encoding.UTF8.GetBytes(proc);
                        gzip.Write(bytes, 0, bytes.Length);
                    }
                    Result.LoteDistDFeInt.Add(new DocZip
                    {
                        NSU = documento.NSU.ToString("000000000000000"), Schema = "procNFe_v4.00.xsd",
                        Value = Convert.ToBase64String(memoria.ToArray())
                    });
                }
            }
        }

        /// <summary>Unpacks each distributed document into the folder, named by its access key.</summary>
        public void GravarXMLDocZIP(string pasta, bool nomePelaChave)
        {
            foreach (var doc in Result.LoteDistDFeInt)
            {
                string xml;
                using (var gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(doc.Value)), CompressionMode.Decompress))
                using (var leitor = new StreamReader(gzip, Encoding.UTF8))
                    xml = leitor.ReadToEnd();
                var inicio = xml.IndexOf("<chNFe>", StringComparison.Ordinal) + 7;
                var nome = nomePelaChave && inicio >= 7 ? xml.Substring(inicio, 44) : doc.NSU;
                Directory.CreateDirectory(pasta);
                File.WriteAllText(Path.Combine(pasta, nome + "-procNFe.xml"), xml, new UTF8Encoding(false));
            }
        }
    }
}

namespace Unimake.Business.DFe.Servicos.NFCe
{
    public class Autorizacao : NFe.Autorizacao
    {
        public Autorizacao(EnviNFe enviNFe, Configuracao configuracao) : base(enviNFe, configuracao) { }
        protected override TipoDFe Tipo => TipoDFe.NFCe;
    }

    public class StatusServico : NFe.StatusServico
    {
        public StatusServico(ConsStatServ consStatServ, Configuracao configuracao) : base(consStatServ, configuracao) { }
    }

    public class ConsultaProtocolo : NFe.ConsultaProtocolo
    {
        public ConsultaProtocolo(ConsSitNFe consSitNFe, Configuracao configuracao) : base(consSitNFe, configuracao) { }
        protected override TipoDFe Tipo => TipoDFe.NFCe;
    }

    public class RecepcaoEvento : NFe.RecepcaoEvento
    {
        public RecepcaoEvento(EnvEvento envEvento, Configuracao configuracao) : base(envEvento, configuracao) { }
        protected override TipoDFe Tipo => TipoDFe.NFCe;
    }

    public class Inutilizacao : NFe.Inutilizacao
    {
        public Inutilizacao(InutNFe inutNFe, Configuracao configuracao) : base(inutNFe, configuracao) { }
    }
}
