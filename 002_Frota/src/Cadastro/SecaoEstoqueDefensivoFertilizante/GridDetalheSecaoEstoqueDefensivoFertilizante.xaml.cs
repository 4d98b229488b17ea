using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium;

namespace Frota.Cadastro.SecaoEstoqueDefensivoFertilizante
{
    /// <summary>
    /// Interação lógica para GridDetalheSecaoEstoqueDefensivoFertilizante.xam
    /// </summary>
    public partial class GridDetalheSecaoEstoqueDefensivoFertilizante : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela // indica qual das permissoes de acesso a tela serao utilizadas pelo controle ListaBase para controlar habilitacao dos botoes
        {
            get
            {
                // This screen uses the permission of the parts location screen.
                return Permissoes.Frota_Cadastro_LocalizacaoPecaTL;
            }
        }

        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        BindingListCollectionView View;
        FrotaEntidades Contexto;

        //lista que retorna os erros de validacao
        public List<String> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        /// <summary>
        /// Essa propriedade indica qual o controle que recebera o foco inicial em edicao e insercao 
        /// </summary>
        public UIElement PrimeiroCampo
        {
            get { return localizacaoPecaTextBox; }
        }

        public GridDetalheSecaoEstoqueDefensivoFertilizante(FrotaEntidades contexto)
        {
            // DataContext is set before InitializeComponent, so the XAML bindings resolve against
            // this entity set from the start.
            this.DataContext = contexto.frota_secao_defensivo_fertilizante; ;
            Contexto = contexto;
            InitializeComponent();

            ErrosValidacao = new List<String>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        /// <summary>
        /// Deve ser chamado sempre ao inserir um novo item em modo de insercao
        /// </summary>
        public void InicializaNovo(Object itemPrevio)
        {
            var itemNovo = (frota_secao_defensivo_fertilizante)View.AddNew();
            // The next code is the largest stored code plus one, or 1 when the table is empty. For
            // example, codes 3 and 7 give 8. Only the label shows it, and it reads committed rows
            // only.
            this.codigoSecaoEstoqueDefensivoFertilizanteLabel.Content = (Contexto.frota_secao_defensivo_fertilizante.Select(p => (int?)p.codi_secao_defensivo_fertilizante).Max() ?? 0) + 1;
        }

        /// <summary>
        /// Essa propriedade e chamada no evendo de carregamento da controle casteado por IDetalheGrid, a situacao 
        /// aqui sempre sera verdadeira.
        /// </summary>
        public bool AntesDeGravar()
        {
            // Any name is accepted, duplicates included.
            return true;
        }

        /// <summary>
        /// Essa propriedade e chamada no evendo de carregamento da controle casteado por IDetalheGrid
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, Object item)
        {
            return true;
        }

        /// <summary>
        /// Essa propriedade e chamada no evendo de carregamento da controle casteado por IDetalheGrid
        /// </summary>
        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Essa propriedade deve retornar false quando nao for para o campo atual receber o foco.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        /// <summary>
        /// O conteudo neste metodo deve ser colocado no PropertyChanged do BindingListCollectionView que contem as modificacoes.
        /// </summary>
        public void AlteracaoEncerrada()
        {
         
        }
    }
}
