// Stand-in for two MouseKeyboardLibrary types that the code names only in using aliases
// (Dalvatec's EntradaToras report window and Ralritor's SelecaoValorApurado) and never uses.
namespace MouseKeyboardLibrary
{
    public enum MouseButtons
    {
    }

    public class KeyboardKey
    {
    }
}
