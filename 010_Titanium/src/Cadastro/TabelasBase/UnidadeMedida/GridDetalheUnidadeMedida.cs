/*
 * Supplies the editable fields and save hooks for a unit-of-measure record, plugged into the
 * generic detail frame through IDetalheGrid. The grid binds to the context's geral_unidade_medida
 * set and takes its default collection view. That is the same view object DetalheUnidadeMedida
 * positions, since WPF keeps one default view per collection. InicializaNovo adds a new row
 * through that view, and AntesDeGravar vetoes a save when the unit or the description already
 * belongs to another row. The remaining hooks always let the step go ahead.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Titanium.Controles;

namespace Titanium.Cadastro.TabelasBase.UnidadeMedida
{
    public partial class GridDetalheUnidadeMedida : IDetalheGrid
    {
        public Enum PermissaoTela => Permissoes.Titanium_Ambiente_TabelasBasicasTL;
        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor, and ViewAtual
        /// returns it.
        /// </summary>
        private BindingListCollectionView View;
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos { get { return camposGrid; } }

        public UIElement PrimeiroCampo { get { return nomeUnidadeMedidaTextBox; } }

        readonly TitaniumEntidades Contexto;

        /// <summary>
        /// DataContext is set before InitializeComponent, so the XAML bindings find the entity set
        /// as soon as they are created; the view is read afterwards from that same DataContext.
        /// </summary>
        public GridDetalheUnidadeMedida(TitaniumEntidades contexto)
        {
            DataContext = contexto.geral_unidade_medida;
            Contexto = contexto;

            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        public void InicializaNovo(Object itemPrevio)
        {
            // AddNew both creates the entity and makes it the view's current item, which is the
            // item AntesDeGravar later reads.
            var novoItem = (geral_unidade_medida)View.AddNew();
            var prevItem = itemPrevio as geral_unidade_medida;
            // Only when the previous item's description is exactly "UMNFEE" are its unit and
            // description copied. Both fields stay editable so a unit not yet in use can be entered.
            if (prevItem != null && prevItem.desc_unidade_medida == "UMNFEE")
            {
                novoItem.unid_medida = prevItem.unid_medida;
                novoItem.desc_unidade_medida = prevItem.desc_unidade_medida;
                nomeUnidadeMedidaTextBox.IsEnabled = true;
                nomeUnidadeMedidaTextBox.Focus();
            }
        }

        /// <summary>
        /// Runs two duplicate checks for the current item, first on unid_medida and then on
        /// desc_unidade_medida, leaving out the row that has its own code. Example: editing code 5
        /// with unit "KG" fails if code 7 already has "KG", but saving code 5 unchanged passes.
        /// Either hit shows the alert, refocuses the unit text box and returns false to stop the
        /// save.
        /// </summary>
        public bool AntesDeGravar()
        {
            var unidadeMedidaAtual = View.CurrentItem as geral_unidade_medida;
            int codigoAtual = 0;

            // The code goes through ToString and int.TryParse; when it does not parse, this check
            // is skipped entirely.
            if (int.TryParse(unidadeMedidaAtual.codi_unidade_medida.ToString(), out codigoAtual))
            {
                if (Contexto.geral_unidade_medida.Any(p => p.unid_medida == unidadeMedidaAtual.unid_medida && p.codi_unidade_medida != codigoAtual))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Unidade de Medida já Existente.", CorFundo.CINZA, 0);
                    nomeUnidadeMedidaTextBox.Focus();
                    return false;
                }

            }

            var descricaoUnidadeMedidaAtual = View.CurrentItem as geral_unidade_medida;
            codigoAtual = 0;

            // The description gets the same check and, on a hit, the same message as a unit clash.
            if (int.TryParse(descricaoUnidadeMedidaAtual.codi_unidade_medida.ToString(), out codigoAtual))
            {
                if (Contexto.geral_unidade_medida.Any(p => p.desc_unidade_medida == descricaoUnidadeMedidaAtual.desc_unidade_medida && p.codi_unidade_medida != codigoAtual))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Unidade de Medida já Existente.", CorFundo.CINZA, 0);
                    nomeUnidadeMedidaTextBox.Focus();
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// This hook and the ones below have no work for this table and return true, so post-save,
        /// cancel and edit-start steps go ahead.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, Object item)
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
