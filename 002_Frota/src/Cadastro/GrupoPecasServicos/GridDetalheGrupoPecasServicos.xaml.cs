/*
 * Holds the editable fields for a group of parts and services and supplies the hooks that the
 * detail host calls through IDetalheGrid. The constructor binds the control to the context's group
 * set and takes that set's default view, which ViewAtual exposes and the hooks read.
 * InicializaNovo adds a blank record and shows the next code. AntesDeGravar refuses a name already
 * used by another group. The remaining hooks return true without doing any other work.
 */
using Frota.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.GrupoPecasServicos
{
    public partial class GridDetalheGrupoPecaServico : UserControl, IDetalheGrid
    {
        #region Membros da Interface

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Frota_Cadastro_Grupo_PecasServicosTL;
            }
        }

        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;

        private FrotaEntidades Contexto;

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }


        public Panel ContainerCampos
        {
            get
            {
                return camposGrid;
            }
        }

        public UIElement PrimeiroCampo
        {
            get { return nomePecaServicoTextBox; }
        }

        public GridDetalheGrupoPecaServico(FrotaEntidades contexto)
        {
            this.DataContext = contexto.frota_grupo_peca_servico;
            this.Contexto = contexto;
            this.InitializeComponent();
            ErrosValidacao = new List<string>();
            View = CollectionViewSource.GetDefaultView(DataContext) as BindingListCollectionView;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends a new record to the view, and the code label then shows the highest
            // existing code plus one. The cast to int? lets Max return null on an empty table, so
            // the first group shows 1; with codes 1, 4 and 7 it shows 8.
            var novo = View.AddNew() as frota_grupo_peca_servico;
            this.codigoFuncionarioLabel.Content =
                (Contexto.frota_grupo_peca_servico.Select(p => (int?)p.codi_grupo_peca_servico)
                    .Max() ?? 0) + 1;
        }

        public bool AntesDeGravar()
        {
            {
                frota_grupo_peca_servico grupoPecaAtual = View.CurrentItem as frota_grupo_peca_servico;
                int codigoAtual = 0;

                
    
                // The current record's name is compared with every record that has a different
                // code. For example, if group 3 is named Freios and group 5 is renamed Freios,
                // saving group 5 shows the alert, moves focus to the name box and returns false.
                if (int.TryParse(grupoPecaAtual.codi_grupo_peca_servico.ToString(), out codigoAtual))
                {
                    if (Contexto.frota_grupo_peca_servico.Any(p => p.nome_grupo_peca_servico == grupoPecaAtual.nome_grupo_peca_servico && p.codi_grupo_peca_servico != codigoAtual))
                    {
                        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Grupo já CADASTRADRO.", CorFundo.Atencao);
                        nomePecaServicoTextBox.Focus();
                        return false;
                    }
                }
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

        public void AlteracaoEncerrada() { }

        #endregion
       
        private void tipoGrupoPecaServicoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
    } 
}
