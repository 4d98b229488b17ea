/*
 * Supplies the editable fields for a plant species record, bound to the context's farms_especie
 * set. The constructor binds that set as the data context and takes its default collection view,
 * whose current item is the record being edited. InicializaNovo adds a new record to that view,
 * and AntesDeGravar checks the current item's name against the other stored species before it is
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Titanium.Controles;

namespace Titanium.Cadastro.SafraEspecieSemente
{
    /// <summary>
    /// Interação lógica para GridDetalheEspecieSemente.xaml
    /// </summary>
    public partial class GridDetalheEspecieSemente : UserControl, IDetalheGrid
    {
        public GridDetalheEspecieSemente(TitaniumEntidades contexto)
        {
            //Prepara o DataContext. Sempre prepara, independentemente se será inserção ou visualização.
            this.DataContext = contexto.farms_especie;

            this.Contexto = contexto;
            InitializeComponent();

            ErrosValidacao = new List<string>();

            // GetDefaultView returns the one view shared for this source, so this is the same view
            // DetalheEspecies holds and positions on the edited item.
            View = CollectionViewSource.GetDefaultView(this.DataContext) as BindingListCollectionView;
        }
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_Safras_Especies_SementesTL; }
        }

        private BindingListCollectionView View;


        public System.Collections.Generic.List<string> ErrosValidacao
        {
            get;
            set;
        }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public System.Windows.Controls.Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return nomeEspecieTextBox; }
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends a new record to the set and makes it the view's current item;
            // itemPrevio is not used.
            farms_especie ListaPrecoNova = (farms_especie)View.AddNew();
        }

        private TitaniumEntidades Contexto;
        public bool AntesDeGravar()
        {
            //Garantir que não exista igual
            var grupoPecaAtual = View.CurrentItem as farms_especie;
            int codigoAtual = 0;
            // A code that parses as an integer is excluded from the match, so a record never
            // clashes with itself. For example, editing code 7 named Soja fails only if another
            // code, such as 3, is also named Soja.
            if (int.TryParse(grupoPecaAtual.codi_especie.ToString(), out codigoAtual))
            {
                var existe = Contexto.farms_especie.Any(p => p.nome_especie == grupoPecaAtual.nome_especie && p.codi_especie != codigoAtual);
                if (existe)
                {
                    // On a duplicate name the user is told, the name box gets focus and false is
                    // returned.
                    Microsoft.Windows.Controls.MessageBox.Show("Espécie já Existente.");
                    nomeEspecieTextBox.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// These hooks take no action and always return true.
        /// </summary>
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
