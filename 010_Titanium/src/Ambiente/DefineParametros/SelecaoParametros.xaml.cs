using System;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Titanium.Ambiente.DefineParametros
{
    /// <summary>
    /// Parâmetros de uma empresa ("E_"), usuário ("U_"), cliente ("C_") ou ponto de acesso ("P_"): um
    /// ParametroItem para cada parâmetro registrado desse tipo, com o valor gravado em sistema_ambiente
    /// </summary>
    public partial class SelecaoParametros : Window
    {
        public SelecaoParametros(sistema_empresa empresa)
            : this("E", empresa.codi_empresa, "Parâmetros da Empresa: " + empresa.nome_fantasia)
        {
        }

        public SelecaoParametros(sistema_usuario usuario)
            : this("U", usuario.codi_usuario, "Parâmetros do Usuário: " + usuario.nome_usuario)
        {
        }

        public SelecaoParametros(sistema_clientepacto cliente)
            : this("C", cliente.codi_clientepacto, "Parâmetros do Cliente: " + cliente.nome_fantasia)
        {
        }

        public SelecaoParametros(sistema_ponto_de_acesso pontoDeAcesso)
            : this("P", pontoDeAcesso.codi_ponto_de_acesso, "Parâmetros do Ponto de Acesso: " + pontoDeAcesso.nome_ponto_de_acesso)
        {
        }

        private SelecaoParametros(string tipoParametro, short codigo, string titulo)
        {
            InitializeComponent();
            tituloLabel.Content = titulo;

            using (var contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var gravados = contexto.sistema_ambiente.AsNoTracking().Where(p => p.tipo_parametro == tipoParametro).ToList()
                    .Where(p => CodigoDono(p, tipoParametro) == codigo).ToList();
                var nomes = (Login.NomeParametrosRegistrados ?? new System.Collections.Generic.List<string>())
                    .Where(p => p.StartsWith(tipoParametro + "_")).Distinct().OrderBy(p => p);
                foreach (var nome in nomes)
                {
                    var parametro = gravados.FirstOrDefault(p => p.nome_parametro == nome) ?? NovoParametro(tipoParametro, codigo, nome);
                    parametrosStackPanel.Children.Add(new ParametroItem(parametro, codigo));
                }
            }
        }

        private static short? CodigoDono(sistema_ambiente parametro, string tipoParametro)
        {
            switch (tipoParametro)
            {
                case "E": return parametro.codi_empresa;
                case "U": return parametro.codi_usuario;
                case "C": return parametro.codi_clientepacto;
                default: return parametro.codi_ponto_de_acesso;
            }
        }

        private static sistema_ambiente NovoParametro(string tipoParametro, short codigo, string nome)
        {
            var parametro = new sistema_ambiente { tipo_parametro = tipoParametro, nome_parametro = nome, desc_parametro = "" };
            if (tipoParametro == "P") parametro.codi_ponto_de_acesso = codigo;
            return parametro;
        }

        private void FecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Esc closes the window once no ParametroItem in editing took it first.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Escape) return;
            e.Handled = true;
            Close();
        }
    }
}
