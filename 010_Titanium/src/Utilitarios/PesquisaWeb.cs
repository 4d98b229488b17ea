/*
 * Static helpers query web services for three lookups: an address by postal code, postal codes by
 * state and city, and company registration data by CNPJ. Each returns a RetornoPesquisaWeb. The
 * postal-code lookup reads XML. The other two flatten the text response by stripping braces,
 * quotes and, for CEP lists, brackets and spaces. They then split it on commas and read the
 * resulting "key:value" pieces. Municipalities are resolved against sistema_municipio in
 * Login.ContextoTitanium, by IBGE code or by name within the state. Every request uses a 5 second
 * timeout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using Titanium;
using Titanium.Utilitarios;

namespace Titanium.Utilitarios
{
    public class PesquisaWeb
    {
        public static RetornoPesquisaWeb CEP(String numeroCep)
        {
            // Only dots and hyphens are removed, so "12.345-678" becomes "12345678" and passes the
            // 8-character check. Any other separator leaves the length wrong and returns null.
            numeroCep = numeroCep.Replace(".", "").Replace("-", "");          
            if (numeroCep.Length != 8)
                return null;

            #region Web Service
            var retornoPesquisaWeb = new RetornoPesquisaWeb();
            var request = WebRequest.Create("http://viacep.com.br/ws/@cep/xml/".Replace("@cep", numeroCep)) as HttpWebRequest;
            request.Timeout = 5000;
            HttpWebResponse response;
            try
            {
                var wResponse = request.GetResponse();
                response = wResponse as HttpWebResponse;
            }
            catch (Exception)
            {
                // GetResponse throws on timeouts, connection failures and error HTTP statuses, and
                // any of these returns null.
                return null;
            }
            var xmlReader = new XmlTextReader(response.GetResponseStream());
            // With no resolver, the XML load does not fetch external resources referenced by the
            // document.
            xmlReader.XmlResolver = null;
            var doc = new XmlDocument();
            doc.Load(xmlReader);

            retornoPesquisaWeb.Bairro = GerenciadorXml.TryGetElementValue("xmlcep", "bairro", doc).ToUpper();      
            retornoPesquisaWeb.Logradouro = GerenciadorXml.TryGetElementValue("xmlcep", "logradouro", doc).ToUpper();
            var ibge = GerenciadorXml.TryGetElementValue("xmlcep", "ibge", doc);
            // The municipality is matched only by IBGE code. When no row matches, the whole lookup
            // returns null even though street and district were read.
            retornoPesquisaWeb.Municipio = Login.ContextoTitanium.sistema_municipio.FirstOrDefault(p => p.codi_ibge == ibge);

            if(retornoPesquisaWeb.Municipio == null)
                return null;
            #endregion

            return retornoPesquisaWeb;
        }

        public static RetornoPesquisaWeb CEP(String uf, String cidade)
        {
            #region Web Service
            var request = WebRequest.Create("http://viacep.com.br/ws/" + uf + "/" + TrataString.RemoveAcentos(cidade) + "/AJFLDJLASKFJKLASD/json/") as HttpWebRequest;
            request.Timeout = 5000;
            var retornoPesquisaWeb = new RetornoPesquisaWeb();
            try
            {
                var wResponse = request.GetResponse();
                var response = wResponse as HttpWebResponse;
                var streamOutput = response.GetResponseStream();
                var streamReader = new StreamReader(streamOutput);

                // The response is flattened, so a fragment like {"cep": "01001-000", ...} becomes
                // cep:01001-000,... before splitting on commas.
                var resposta = streamReader.ReadToEnd().Replace("{", "").Replace("}", "").Replace("\"", "").Replace("[", "").Replace("]", "").Replace("\n", "").Replace(" ", "");
                var result = resposta.Split(',');
                retornoPesquisaWeb.ListaCep = new List<string>();
                // Keeps only pieces containing "cep:", sorts them as strings and strips the key
                // and hyphen. For example, "cep:01001-000" becomes "01001000".
                result.Where(p => p.Contains("cep:")).OrderBy(q => q).ToList().ForEach(p => retornoPesquisaWeb.ListaCep.Add(p.Replace("cep:", "").Replace("-","")));
            }
            catch (Exception erro)
            {
                retornoPesquisaWeb.StatusErro = erro.Message;
                return null;
            }
            #endregion

            // Exactly one postal code means the city has a single code and is returned directly.
            // Otherwise a second search sends the city text as given, without accent removal.
            if (retornoPesquisaWeb.ListaCep.Count == 1)
                return retornoPesquisaWeb;

            #region Web Service
            request = WebRequest.Create("http://viacep.com.br/ws/" + uf + "/" + cidade + "/Rua/json/") as HttpWebRequest;
            request.Timeout = 5000;
            try
            {
                var wResponse = request.GetResponse();
                var response = wResponse as HttpWebResponse;
                var streamOutput = response.GetResponseStream();
                var streamReader = new StreamReader(streamOutput);
                string retorno = streamReader.ReadToEnd().Replace("{", "").Replace("}", "").Replace("\"", "").Replace("[", "").Replace("]", "").Replace("\n", "").Replace(" ", "");

                var result = retorno.Split(',');
                // The list is replaced, not appended, so first-query results are discarded. If
                // nothing matches, the result holds an empty list.
                retornoPesquisaWeb.ListaCep = new List<string>();
                result.Where(p => p.Contains("cep:")).OrderBy(q => q).ToList().ForEach(p => retornoPesquisaWeb.ListaCep.Add(p.Replace("cep:", "").Replace("-", "")));
            }
            catch (Exception erro)
            {
                retornoPesquisaWeb.StatusErro = erro.Message;
                return null;
            }
            #endregion

            return retornoPesquisaWeb;
        }

        public static RetornoPesquisaWeb CNPJ(String cnpjPesquisar)
        {
            // "12.345.678/0001-90" reduces to 14 digits and proceeds. Any other digit count
            // returns null without a request.
            cnpjPesquisar = TrataString.RemoveNaoNumeros(cnpjPesquisar);
            if (cnpjPesquisar.Length != 14)
                return null;

            #region Web Service
            // These ServicePointManager settings are process-wide and apply to every later request
            // in the application.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var request = WebRequest.Create("https://www.receitaws.com.br/v1/cnpj/" + cnpjPesquisar) as HttpWebRequest;
            request.Timeout = 5000;
            var retornoPesquisaWeb = new RetornoPesquisaWeb();
            try
            {
                var wResponse = request.GetResponse();
                var response = wResponse as HttpWebResponse;
                var streamOutput = response.GetResponseStream();
                var streamReader = new StreamReader(streamOutput);

                // Only braces and quotes are removed here. Spaces inside names and addresses
                // survive, and each value is trimmed when read.
                string retorno = streamReader.ReadToEnd().Replace("{", "").Replace("}", "").Replace("\"", "");

                // The error checks match the flattened form of the response, such as
                // status:ERROR,message:... Each check returns a non-null result carrying
                // StatusErro instead of data.
                if (retorno.Contains("status:ERROR,message:CNPJ inválido"))
                {
                    retornoPesquisaWeb.StatusErro = "esse CNPJ é inválido.";
                    return retornoPesquisaWeb;
                }
                else if (retorno.Contains("status:ERROR,message:CNPJ rejeitado pela Receita Federal"))
                {
                    retornoPesquisaWeb.StatusErro = "esse CNPJ NÃO ESTÁ CADASTRADO na Receita Federal.";
                    return retornoPesquisaWeb;
                }
                else if (retorno.Contains("motivo_situacao:EXTINÇÃO"))
                {
                    retornoPesquisaWeb.StatusErro = "ess CNPJ está INATIVO ou foi EXTINTO na Receita Federal.";
                    return retornoPesquisaWeb;
                }

                string uf = "";
                string municipio = "";

                var resultado = retorno.Split(',');

                foreach (var r in resultado)
                {
                    var dado = r.Replace("\n", "");
                    // Keys are tested in this else-if order, and the first one contained in a
                    // piece wins. Only the first "nome:" piece is kept as RazaoSocial.
                    if (dado.Contains("nome:") && String.IsNullOrEmpty(retornoPesquisaWeb.RazaoSocial))
                        retornoPesquisaWeb.RazaoSocial = dado.Replace("nome:", "").Trim();
                    else if (dado.Contains("fantasia:"))
                        retornoPesquisaWeb.NomeFantasia = dado.Replace("fantasia:", "").Trim();
                    else if (dado.Contains("logradouro:"))
                        retornoPesquisaWeb.Logradouro = dado.Replace("logradouro:", "").Trim();
                    else if (dado.Contains("numero:"))
                        retornoPesquisaWeb.Numero = dado.Replace("numero:", "").Trim();
                    else if (dado.Contains("complemento:"))
                        retornoPesquisaWeb.Complemento = dado.Replace("complemento:", "").Trim();
                    else if (dado.Contains("bairro:"))
                        retornoPesquisaWeb.Bairro = dado.Replace("bairro:", "").Trim();
                    else if (dado.Contains("municipio:") || dado.Contains("uf:"))
                    {
                        // The uf and municipio values may arrive in either order. The table is
                        // searched once both are known, and the search stops after a municipality
                        // is assigned.
                        if (retornoPesquisaWeb.Municipio == null)
                        {
                            if (dado.Contains("municipio:"))
                                municipio = TrataString.RemoveAcentos(dado.Replace("municipio:", "").ToUpper()).Trim();
                            if (dado.Contains("uf:"))
                                uf = dado.Replace("uf:", "").ToUpper().Trim();

                            if (!String.IsNullOrEmpty(uf) && !String.IsNullOrEmpty(municipio))
                            {
                                foreach (var m in Login.ContextoTitanium.sistema_municipio.Where(p => p.esta_municipio == uf).ToList())
                                {
                                    // Both sides go through RemoveAcentos and upper-casing, so the
                                    // names are compared in the same normalized form.
                                    if (TrataString.RemoveAcentos(m.nome_municipio.ToUpper()) == municipio)
                                    {
                                        retornoPesquisaWeb.Municipio = m;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (dado.Contains("telefone:"))
                    {
                        var telefone = TrataString.FormataTelefone(TrataString.RemoveNaoNumeros(dado.Replace("telefone:", "")));
                        // A formatted number of exactly 14 characters is stored as mobile, and any
                        // other length as landline.
                        if (telefone.Length == 14)
                            retornoPesquisaWeb.TelefoneCelular = telefone;
                        else
                            retornoPesquisaWeb.TelefoneFixo = telefone;
                    }
                    else if (dado.Contains("email:"))
                        retornoPesquisaWeb.Email = dado.Replace("email:", "").Trim();
                    else if (dado.Contains("abertura:"))
                    {
                        DateTime abertura;
                        // If parsing fails, TryParse outputs DateTime.MinValue, and that value is
                        // stored as Abertura.
                        DateTime.TryParse(dado.Replace("abertura:", "").Trim(), out abertura);
                        retornoPesquisaWeb.Abertura = abertura;
                    }
                    else if (dado.Contains("cep:"))
                        retornoPesquisaWeb.Cep = dado.Replace("cep:", "").Trim();
                    else if (dado.Contains("code:") && String.IsNullOrEmpty(retornoPesquisaWeb.Cnae))
                        retornoPesquisaWeb.Cnae = TrataString.RemoveNaoNumeros(dado.Replace("code:", ""));
                }
            }
            catch (Exception erro)
            {
                // On an exception, fields already parsed are kept and the message goes to
                // StatusErro. The result is still returned, not null.
                retornoPesquisaWeb.StatusErro = erro.Message;
            }
            #endregion

            return retornoPesquisaWeb;
        }
    }
}
