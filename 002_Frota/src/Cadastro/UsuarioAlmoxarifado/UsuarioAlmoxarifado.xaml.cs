/*
 * Holds the fields grid for frota_usuario_almoxarifado records, which DetalheBase drives through
 * IDetalheGrid. A new record gets default type and active status, and the label shows the next
 * code. AntesDeGravar applies two rules before a save: the user name must be unique, and an
 * inactive user needs a final activity date. The remaining hooks always allow the operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Cadastro.UsuarioAlmoxarifado
{
    public partial class UsuarioAlmoxarifado : IDetalheGrid
    {
        private System.Windows.Data.BindingListCollectionView View;

        private FrotaEntidades Contexto;
        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Movimento_Saida_Peca_Para_VeiclosMaquinasTL; }
        }

        private List<string> erros;
        public List<string> ErrosValidacao
        {
            get { return erros; }
            set { erros = value; }
        }

        public System.Windows.Data.BindingListCollectionView ViewAtual
        {
            get { return View; }
        }
        public Panel ContainerCampos
        {
            get { return this.camposGrid; }
        }
        public UIElement PrimeiroCampo
        {
            get { return this.nomeDestinacaoTextBox; }
        }
        /// <summary>
        /// DataContext comes before InitializeComponent so bindings attach to the set, and the view
        /// is read from that DataContext afterwards.
        /// </summary>
        public UsuarioAlmoxarifado(FrotaEntidades contexto)
        {
            this.DataContext = contexto.frota_usuario_almoxarifado;
            this.Contexto = contexto;

            this.InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(this.DataContext);
        }
        
        /// <summary>
        /// The new record starts with tipo_usuario "R" and active status.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            frota_usuario_almoxarifado novoRegistro = (frota_usuario_almoxarifado) View.AddNew();
            novoRegistro.tipo_usuario = "R";
            novoRegistro.stat_inativo = false;
            // The label shows the highest existing code plus one; only the label is set, not the
            // record. With codes 1, 4 and 9 it shows 10. On an empty set, the nullable Max returns
            // null, which becomes 0, so the label shows 1.
            this.codigoUsuarioAlmoxarifadoLabel.Content = (Contexto.frota_usuario_almoxarifado.Select(p => (int?)p.codi_usuario_almoxarifado).Max() ?? 0) + 1;
            // Focuses the first field whenever its visibility changes, including when the insert
            // form appears.
            this.PrimeiroCampo.IsVisibleChanged += (sender, args) => this.PrimeiroCampo.Focus();
        }

        /// <summary>
        /// The name check excludes the record's own code, as in the other detail grid. If the
        /// code's text fails to parse as an integer, the check is skipped. The second rule only
        /// rejects an inactive record whose data_final_atividade satisfies EstaNullOuMinValue. An
        /// active record that has a final date still passes.
        /// </summary>
        public bool AntesDeGravar()
        {
            frota_usuario_almoxarifado itemAtual = View.CurrentItem as frota_usuario_almoxarifado;
            int codigoAtual = 0;
            if (int.TryParse(itemAtual.codi_usuario_almoxarifado.ToString(), out codigoAtual) &&
                Contexto.frota_usuario_almoxarifado.Any(
                    p => p.nome_usuario_almoxarifado == itemAtual.nome_usuario_almoxarifado &&
                         p.codi_usuario_almoxarifado != codigoAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", este USUÁRIO já foi CADASTRADO.");
                this.nomeDestinacaoTextBox.Focus();
                return false;
            }
            if (TrataBooleano.EhVerdadeiro(itemAtual.stat_inativo) && GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_final_atividade))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", se está INATIVO o Final de Atividade deve ser informado e vice-versa.");
                this.dataFinalTextBox.Focus(); 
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
    }
}
