/*
 * Supplies the aircraft input fields that DetalheAeronaves places inside DetalheBase, exposing
 * them through IDetalheGrid: the shared view, the field panel, the first field and the hooks
 * around saving. Only AntesDeGravar carries checks; the other hooks return true or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Utilitarios;

using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Cadastro.Aeronaves
{
    public partial class GridDetalheAeronaves : IDetalheGrid
    {
        private BindingListCollectionView View;
        private RalritorEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_VeiculosClientesTL;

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
            get { return prefixoAeronaveTextBox; }
        }

        public GridDetalheAeronaves(RalritorEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.ralritor_aeronave;

            InitializeComponent();

            ErrosValidacao = new List<string>();

            // Reuses the static view assigned by the DetalheAeronaves constructor, so that
            // constructor must run first; otherwise View holds whatever was assigned last, or
            // null.
            View = DetalheAeronaves.View;

            //Preenche somente RELACIONAMENTOS ATIVOS
            clienteComboBox.ItemsSource = new RelacionamentosItem(w =>
                w.tipo_relacionamento.Contains("C") &&
                w.stat_ativo, null).ListaItens;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates the record in the view and makes it current; only the registration
            // date is filled in here.
            var novoItem = (ralritor_aeronave) View.AddNew();
            novoItem.data_cadastro = DateTime.Today;
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_aeronave;
            // Every underscore is stripped from the typed prefix, so "PTAB__" is stored as "PTAB",
            // four characters, which triggers the confirmation below.
            itemAtual.pref_aeronave = prefixoAeronaveTextBox.Text.Replace("_", "");
            // Prefixes shorter than six characters are kept only if the user confirms; the second
            // button aborts the save.
            if (itemAtual.pref_aeronave.Length < 6)
            {
                if (MensagemAlerta.Pergunta($"{UsuarioRegistrado.nome_usuario}, Confirma o PREFIXO da AERONAVE ?", CorFundo.Amarelo) ==
                    BotaoSelecao.Botao2) return false;
            }

            // The query excludes the record's own codi_aeronave, so saving an edited aircraft does
            // not collide with itself; any other record with the same prefix blocks the save.
            if (Contexto.ralritor_aeronave.Any(
                    p => p.pref_aeronave == itemAtual.pref_aeronave && p.codi_aeronave != itemAtual.codi_aeronave))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, este PREFIXO DE AERONAVE já está cadastrado.",
                    CorFundo.Amarelo, 0);
                return false;
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the relationship list for type 'C' as a modal popup owned by this window, with
            // clienteComboBox as the combo that receives the chosen item.
            var lista = new ListaRelacionamentos('C') {ListaBaseTela = {AbertaComoPopup = true,
                ComboBoxRetornoPesquisa = clienteComboBox, TipoComboBoxItem = typeof(RelacionamentosItem)}};
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }
    }
}
