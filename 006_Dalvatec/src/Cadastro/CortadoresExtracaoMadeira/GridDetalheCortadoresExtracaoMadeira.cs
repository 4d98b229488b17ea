/*
 * Supplies the fields and the save check for the dalvatec_cortador_tora detail screen through
 * IDetalheGrid. It works on the collection view built by DetalheCortadorExtracaoMadeira and shows
 * the next code when a new record starts. Before saving, it rejects a name already used by a
 * record with another code.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Cadastro.CortadoresExtracaoMadeira
{
    /// <summary>
    /// Interaction logic for CortadoresExtracaoMadeira.xaml
    /// </summary>
    public partial class GridDetalheCortadoresExtracaoMadeira : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor, which fills it
        /// from DetalheCortadorExtracaoMadeira.View.
        /// </summary>
        BindingListCollectionView View;

        #region ..:: IDetalheGrid ::..

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_CortadoresExtracaoMadeiraTL; } }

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
            get { return nomeCortadorTextBox; }
        }

        #endregion ..:: IDetalheGrid ::..
        DalvatecEntidades Contexto;

        public GridDetalheCortadoresExtracaoMadeira(DalvatecEntidades contexto)
        {
            DataContext = contexto.dalvatec_cortador_tora;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // Copies the static view, so DetalheCortadorExtracaoMadeira must have set it before
            // this constructor runs; otherwise View is null here.
            View = DetalheCortadorExtracaoMadeira.View;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew puts a blank entity into the shared view and makes it the current item the
            // fields edit.
            var novo = (dalvatec_cortador_tora)View.AddNew();
            // The label shows the highest stored code plus one. The int? cast makes Max return
            // null on an empty set, so the first cutter shows 1, and stored codes 3 and 7 give 8.
            codigoCortadoresExtacaoLabel.Content = (Contexto.dalvatec_cortador_tora.Select(p => (int?)p.codi_cortador_tora).Max() ?? 0) + 1;
        }

        public bool AntesDeGravar()
        {
            var cortadorAtual = View.CurrentItem as dalvatec_cortador_tora;

            int codigoAtual = 0;
            // If the code's text does not parse as an integer, the duplicate check is skipped and
            // the method returns true.
            if (Int32.TryParse(cortadorAtual.codi_cortador_tora.ToString(), out codigoAtual))
            {
                // A record with the same name but a different code counts as a duplicate.
                // Excluding the record's own code lets an edit keep its name: saving code 5 as "X"
                // fails only if another code, say 9, is already "X".
                if (Contexto.dalvatec_cortador_tora.Any(p => p.nome_cortador_tora == cortadorAtual.nome_cortador_tora && p.codi_cortador_tora != codigoAtual))
                {
                    MensagemAlerta.Exibe("ESSE CORTADOR JÁ FOI CADASTRADO.", CorFundo.Vermelha);
                    nomeCortadorTextBox.Focus();
                    // False reports the failed check to the caller after the red alert, with the
                    // cursor placed back in the name box.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The remaining hooks accept every step without extra work.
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
