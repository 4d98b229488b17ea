/*
 * Declares PdfMerger, a public class in Titanium.Utilitarios with no members.
 */
namespace Titanium.Utilitarios {
    public class PdfMerger
    {
    }
}
