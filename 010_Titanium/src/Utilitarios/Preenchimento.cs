using System.Text.RegularExpressions;
using System.Windows.Controls;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Checks of what the user filled in before a job goes on.
    /// </summary>
    public static class Preenchimento
    {
        /// <summary>
        /// One address: a name, an @ and a domain with at least one dot, no spaces.
        /// </summary>
        public static bool ValidaEmail(string email)
        {
            return !string.IsNullOrEmpty(email) && Regex.IsMatch(email, @"^[^@\s;]+@[^@\s;]+\.[^@\s;]+$");
        }

        /// <summary>
        /// A choice must be made in the combo; otherwise the user is told what to choose and the
        /// combo takes the focus.
        /// </summary>
        public static bool ValidaComboBox(System.Windows.Controls.ComboBox comboBox, string descricao)
        {
            if (comboBox.SelectedValue != null || comboBox.SelectedItem != null) return true;
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione " + descricao + ".", CorFundo.AMARELO);
            comboBox.Focus();
            return false;
        }
    }
}
