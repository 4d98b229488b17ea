/*
 * Holds Dest's identity fields with a nested enderDest address. Dest's constructor sets CPF, CNPJ
 * and idEstrangeiro to empty strings, sets indIEDest to inContribuinte and creates an enderDest,
 * so a new Dest never has a null address. IE, IM, ISUF, email and xNome stay null. enderDest's
 * constructor empties its string fields, while cMun, CEP and cPais stay zero.
 */
using System.Xml.Serialization;

namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
	public class Dest
	{
        public string CNPJ;
        public string CPF;
        public string xNome;
        public enderDest enderDest;
        public string IE;
        public string IM;
        public string ISUF;
        public string email;
        public TpcnindIEDest indIEDest;
        public string idEstrangeiro;

        public Dest()
        {
            CPF = CNPJ = idEstrangeiro = string.Empty;
            indIEDest = TpcnindIEDest.inContribuinte;
            enderDest = new enderDest();
        }

   	}

    public class enderDest
    {
        public string xLgr;
        public string nro;
        public string xCpl;
        public string xBairro;
        public int cMun;
        public string xMun;
        public string UF;
        public int CEP;
        public int cPais;
        public string xPais;
        public string fone;
        public enderDest()
        {
            xPais = xMun = xLgr = xCpl = xBairro = UF = nro = fone = "";
        }
    }
}
