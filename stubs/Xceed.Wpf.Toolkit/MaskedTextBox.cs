// Stand-in for Xceed's Extended WPF Toolkit MaskedTextBox: a WPF TextBox that keeps its text in the form of Mask
// (# a digit, literals kept, '_' for an empty position) through .NET's MaskedTextProvider, with insert or overwrite
// typing. Without a mask it is a plain TextBox.
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
[assembly: XmlnsPrefix("http://schemas.xceed.com/wpf/xaml/toolkit", "xctk")]

namespace Xceed.Wpf.Toolkit
{
    public enum InsertKeyMode
    {
        Default = 0,
        Insert = 1,
        Overwrite = 2
    }

    public class MaskedTextBox : TextBox
    {
        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register(
            "Mask", typeof(string), typeof(MaskedTextBox), new PropertyMetadata("", (o, e) => ((MaskedTextBox)o).MascaraAlterada()));

        public static readonly DependencyProperty InsertKeyModeProperty = DependencyProperty.Register(
            "InsertKeyMode", typeof(InsertKeyMode), typeof(MaskedTextBox), new PropertyMetadata(InsertKeyMode.Default));

        private MaskedTextProvider provedor;
        private bool formatando;

        public MaskedTextBox()
        {
            TextChanged += (s, e) => Formata();
        }

        public string Mask
        {
            get => (string)GetValue(MaskProperty);
            set => SetValue(MaskProperty, value);
        }

        public InsertKeyMode InsertKeyMode
        {
            get => (InsertKeyMode)GetValue(InsertKeyModeProperty);
            set => SetValue(InsertKeyModeProperty, value);
        }

        private void MascaraAlterada()
        {
            provedor = string.IsNullOrEmpty(Mask) ? null : new MaskedTextProvider(Mask) { PromptChar = '_' };
            Formata();
        }

        /// <summary>Brings text set from outside (binding or code) into the mask's form.</summary>
        private void Formata()
        {
            if (provedor == null || formatando) return;
            provedor.Set(Text ?? "");
            Mostra(CaretIndex);
        }

        private void Mostra(int posicao)
        {
            var texto = provedor.ToDisplayString();
            if (Text != texto)
            {
                formatando = true;
                SetCurrentValue(TextProperty, texto);
                formatando = false;
            }
            CaretIndex = System.Math.Max(0, System.Math.Min(posicao, texto.Length));
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (provedor == null || IsReadOnly)
            {
                base.OnPreviewTextInput(e);
                return;
            }
            e.Handled = true;
            var posicao = CaretIndex;
            if (SelectionLength > 0)
            {
                provedor.RemoveAt(SelectionStart, SelectionStart + SelectionLength - 1);
                posicao = SelectionStart;
            }
            foreach (var caractere in e.Text)
            {
                int testada;
                MaskedTextResultHint dica;
                var aceito = InsertKeyMode == InsertKeyMode.Overwrite
                    ? provedor.Replace(caractere, posicao, out testada, out dica)
                    : provedor.InsertAt(caractere, posicao, out testada, out dica);
                if (!aceito) break;
                posicao = testada + 1;
            }
            Mostra(posicao);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (provedor != null && !IsReadOnly && (e.Key == Key.Back || e.Key == Key.Delete))
            {
                e.Handled = true;
                int inicio = SelectionStart, fim = SelectionStart + SelectionLength - 1;
                if (SelectionLength == 0)
                {
                    inicio = fim = e.Key == Key.Back ? CaretIndex - 1 : CaretIndex;
                    if (inicio < 0 || inicio >= provedor.Length) return;
                }
                // Overwrite mode clears the positions in place; insert mode closes the gap.
                if (InsertKeyMode == InsertKeyMode.Overwrite)
                    for (var i = inicio; i <= fim; i++) { if (provedor.IsEditPosition(i)) provedor.Replace(provedor.PromptChar, i); }
                else
                    provedor.RemoveAt(inicio, fim);
                Mostra(inicio);
                return;
            }
            base.OnPreviewKeyDown(e);
        }
    }
}

// Named by a using in the code; nothing in it is called.
namespace Xceed.Wpf.Toolkit.Core.Converters
{
    internal static class NamespaceMarker { }
}
