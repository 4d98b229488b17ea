/*
 * Edit fields for a CFOP record, bound to fiscal_cfop and its default view through the
 * IDetalheGrid hooks. Only AoAlterarOuIncluir does any work; the other hooks accept
 * unconditionally.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Cadastro.TabelasFiscais.Cfop {
    public partial class GridDetalheCfop : IDetalheGrid {
        private BindingListCollectionView View;

        public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_SituacoesTributariasTL;

        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;
        public UIElement PrimeiroCampo => entradaSaidaTextBox;

        public GridDetalheCfop(RalritorEntidades contexto) {
            DataContext = contexto.fiscal_cfop;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        /// <summary>
        /// The added record gets no default values.
        /// </summary>
        public void InicializaNovo(object itemPrevio) {
            var novoItem = (fiscal_cfop)View.AddNew();
        }

        public bool AntesDeGravar() {
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item) {
            return true;
        }

        public bool AoCancelar() {
            return true;
        }

        public bool AoAlterarOuIncluir() {
            // IsAddingNew is true only for a record that has not been saved yet. When an existing
            // record is edited, description and information become read-only, while the other
            // fields stay editable.
            if (!View.IsAddingNew) {
                descricaoTextBox.defineEditavel(false);
                informacaoTextBox.defineEditavel(false);
            }

            return true;
        }

        public void AlteracaoEncerrada() {

        }
    }
}
