/*
 * Supplies the fields and save checks for the dalvatec_especie_madeira detail screen through
 * IDetalheGrid, working on the view shared by DetalheEspeciesMadeira. Starting a new record adds a
 * blank entity and shows the next code. Before saving, the common name, and the scientific name
 * when it is filled, must not belong to a record with another code.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Cadastro.EspeciesMadeira
{
    /// <summary>
    /// Interaction logic for EspeciesMadeira.xaml
    /// </summary>
    public partial class GridDetalheEspeciesMadeira : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor, which fills it
        /// from DetalheEspeciesMadeira.View.
        /// </summary>
        BindingListCollectionView View;
        #region ..:: IDetalheGrid ::..

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_EspeciesMadeiraTL; } }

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
            get { return nomeEspecieTextBox; }
        }

        #endregion ..:: IDetalheGrid ::..
        DalvatecEntidades Contexto;

        public GridDetalheEspeciesMadeira(DalvatecEntidades contexto)
        {
            DataContext = contexto.dalvatec_especie_madeira;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // Requires DetalheEspeciesMadeira to have set its static View before this grid is
            // built; otherwise View is null.
            View = DetalheEspeciesMadeira.View;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew puts a blank entity into the shared view as its current item.
            var novo = (dalvatec_especie_madeira)View.AddNew();
            // Shows the highest stored code plus one. The int? cast yields null on an empty set,
            // so the first species shows 1, and codes 2 and 4 give 5.
            codigoEspeciesMadeiraLabel.Content = (Contexto.dalvatec_especie_madeira.Select(p => (int?)p.codi_especie_madeira).Max() ?? 0) + 1;
        }

        public bool AntesDeGravar()
        {
            {
                var EspecieAtual = View.CurrentItem as dalvatec_especie_madeira;

                int CodigoAtual = 0;
                // When the code text fails to parse, the common-name check is skipped.
                if (Int32.TryParse(EspecieAtual.codi_especie_madeira.ToString(), out CodigoAtual))
                {
                    // The common name is compared as stored, with no change of case. The record's
                    // own code is excluded, so editing a species does not clash with itself.
                    if (Contexto.dalvatec_especie_madeira.Any(p => p.nome_especie_madeira == EspecieAtual.nome_especie_madeira && p.codi_especie_madeira != CodigoAtual))
                    {
                        MensagemAlerta.Exibe("O NOME da espécie já foi CADASTRADO.", CorFundo.Laranja);
                        nomeEspecieTextBox.Focus();
                        return false;
                    }
                }

                // Reads the same current item again for the scientific-name check.
                var NomeCientificoAtual = View.CurrentItem as dalvatec_especie_madeira;

                // A null or empty scientific name skips this check, so any number of species may
                // leave it blank.
                if (!string.IsNullOrEmpty(NomeCientificoAtual.nome_cientifico_madeira) && Int32.TryParse(NomeCientificoAtual.codi_especie_madeira.ToString(), out CodigoAtual))
                {
                    // Both sides are upper-cased, so "Cedrela fissilis" and "CEDRELA FISSILIS"
                    // count as the same name, unlike the common-name check above.
                    if (Contexto.dalvatec_especie_madeira.Any(p => p.nome_cientifico_madeira.ToUpper() == NomeCientificoAtual.nome_cientifico_madeira.ToUpper() && p.codi_especie_madeira != CodigoAtual))
                    {
                        MensagemAlerta.Exibe("O Nome ientífico já foi CADASTRADO.", CorFundo.Laranja);
                        nomeEspecieTextBox.Focus();
                        return false;
                    }
                }
            }


            // Reached when neither name is used by another code, or when the checks were skipped.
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
