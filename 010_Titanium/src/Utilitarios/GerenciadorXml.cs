/*
 * Finds the first element anywhere in the document with tag tagName and returns the inner text of
 * its first direct child element named elementName; returns an empty string if either is missing.
 */
using System.Linq;
using System.Xml;

namespace Titanium.Utilitarios
{
    public class GerenciadorXml
    {
        public static string TryGetElementValue(string tagName, string elementName, XmlDocument xmlDocument)
        {
            var nodes = xmlDocument.GetElementsByTagName(tagName);
            if (nodes.Count == 0)
                return "";

            return nodes[0].Cast<XmlElement>()
                           .Where(e => e.Name == elementName)
                           .Select(e => e.InnerText)
                           .FirstOrDefault() ?? "";
        }
    }
}
