using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Ambiente.Usuarios
{
    /// <summary>
    /// Dados do usuário e suas permissões na empresa em uso: um PermissaoItem para cada permissão
    /// registrada pelos sistemas (Login.NomePermissoesRegistradas, "Nome;posição;sistema"), gravadas depois do usuário
    /// </summary>
    public partial class GridDetalheUsuarios : UserControl, IDetalheGrid
    {
        /// <summary>
        /// DetalheUsuarios sets its View only after building this grid, so it is read when first
        /// used and kept, so another user screen opened later does not replace it.
        /// </summary>
        private BindingListCollectionView view;
        private BindingListCollectionView View
        {
            get { return view ?? (view = DetalheUsuarios.View); }
        }

        private bool permissoesCarregadas;
        private readonly TitaniumEntidades Contexto;
        private readonly List<PermissaoItem> Permissoes = new List<PermissaoItem>();

        public Enum PermissaoTela
        {
            get { return Titanium.Permissoes.Titanium_Gerencial_GerenciamentoDeUsuariosTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return nomeUsuarioTextBox; }
        }

        public GridDetalheUsuarios(TitaniumEntidades contexto)
        {
            InitializeComponent();
            Contexto = contexto;
            ErrosValidacao = new List<string>();
            // The fields bind to the current user of the detail's view.
            Loaded += (sender, args) =>
            {
                DataContext = View;
                if (!permissoesCarregadas)
                    CarregaPermissoes(View.CurrentItem as sistema_usuario);
            };
        }

        /// <summary>
        /// Monta a lista de permissões com os níveis que o usuário informado tem na empresa em uso
        /// </summary>
        private void CarregaPermissoes(sistema_usuario usuario)
        {
            permissoesCarregadas = true;
            Permissoes.Clear();
            permissoesStackPanel.Children.Clear();
            var matrizes = new Dictionary<string, char[]>();
            foreach (var registrada in Login.NomePermissoesRegistradas ?? new List<string>())
            {
                var partes = registrada.Split(';');
                var posicao = int.Parse(partes[1]);
                var sistema = partes[2];
                // Outros nomes de uma mesma permissão (mesma posição da mesma matriz) não ganham um segundo item.
                if (Permissoes.Any(p => p.Sistema == sistema && p.Posicao == posicao))
                    continue;
                if (!matrizes.ContainsKey(sistema))
                    matrizes[sistema] = usuario == null || usuario.codi_usuario == 0
                        ? new char[0]
                        : GerenciadorPermissoes.MatrizPermissoes(Login.EmpresaRegistrada.codi_empresa, usuario, sistema);
                var matriz = matrizes[sistema];
                short valor = 0;
                if (posicao <= matriz.Length && char.IsDigit(matriz[posicao - 1]))
                    valor = (short)(matriz[posicao - 1] - '0');

                var item = new PermissaoItem(partes[0], posicao, valor) { Sistema = sistema };
                item.nivelPermissaoComboBox.ItemsSource = new NivelPermissaoItem().ListaItens;
                item.nivelPermissaoComboBox.DisplayMemberPath = "texto";
                item.nivelPermissaoComboBox.SelectedValuePath = "chaveNumerica";
                item.nivelPermissaoComboBox.SelectedValue = valor;
                item.possuiPermissaoCheckBox.IsChecked = valor != 0;
                item.possuiPermissaoCheckBox.Checked += (sender, args) => item.Valor = 1;
                item.possuiPermissaoCheckBox.Unchecked += (sender, args) => item.Valor = 0;
                Permissoes.Add(item);
                permissoesStackPanel.Children.Add(item);
            }
        }

        public void InicializaNovo(object itemPrevio)
        {
            var usuario = (sistema_usuario)View.AddNew();
            usuario.data_cadastro = DateTime.Now;
            usuario.codi_sistema_usuario_responsavel = Login.UsuarioRegistrado.codi_usuario;
            usuario.stat_usuario_registrado = false;
            CarregaPermissoes(null);
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public bool AntesDeGravar()
        {
            var usuario = View.CurrentItem as sistema_usuario;
            if (string.IsNullOrWhiteSpace(usuario.nome_usuario))
            {
                MensagemAlerta.Exibe("Informe o Nome do Usuário.", CorFundo.VERMELHO);
                nomeUsuarioTextBox.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(usuario.logi_usuario))
            {
                MensagemAlerta.Exibe("Informe o Login do Usuário.", CorFundo.VERMELHO);
                loginUsuarioTextBox.Focus();
                return false;
            }
            usuario.logi_usuario = usuario.logi_usuario.Trim().ToUpper();
            if (Contexto.sistema_usuario.Any(p => p.logi_usuario == usuario.logi_usuario && p.codi_usuario != usuario.codi_usuario))
            {
                MensagemAlerta.Exibe("O Login " + usuario.logi_usuario + " já pertence a outro usuário.", CorFundo.VERMELHO);
                loginUsuarioTextBox.Focus();
                return false;
            }
            // A new user starts with the login as password, stored as Login compares it.
            if (string.IsNullOrEmpty(usuario.senh_usuario))
                usuario.senh_usuario = new ValrazoCrypto(3637, 4515).Criptografa(usuario.logi_usuario);
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            var usuario = View.CurrentItem as sistema_usuario ?? item as sistema_usuario;
            if (usuario != null && Permissoes.Any())
                GerenciadorPermissoes.RegistraPermissao(Login.EmpresaRegistrada.codi_empresa, usuario, Permissoes);
            return true;
        }

        public bool AoCancelar()
        {
            CarregaPermissoes(View.CurrentItem as sistema_usuario);
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        private void CopiarPermissoesButton_OnClick(object sender, RoutedEventArgs e)
        {
            var usuarioAtual = View.CurrentItem as sistema_usuario;
            var popup = new PopupCopiaPermissaoUsuario(usuarioAtual == null ? (short)0 : usuarioAtual.codi_usuario) { Owner = Window.GetWindow(this) };
            // The copied levels are shown in place of the current ones and saved with the user.
            popup.SelecaoSucesso += (o, args) =>
                CarregaPermissoes(Contexto.sistema_usuario.First(p => p.codi_usuario == popup.CodigoUsuario));
            popup.ShowDialog();
        }
    }
}
