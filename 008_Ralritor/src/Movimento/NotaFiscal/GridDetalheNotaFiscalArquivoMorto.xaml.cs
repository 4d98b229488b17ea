using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    ///     Campos de uma nota fiscal do arquivo morto: a tela de detalhe só a exibe (DetalheNotaFiscalArquivoMorto esconde o botão Alterar).
    /// </summary>
    public partial class GridDetalheNotaFiscalArquivoMorto : UserControl, IDetalheGrid
    {
        private BindingListCollectionView View;
        public static RalritorEntidades Contexto;

        public GridDetalheNotaFiscalArquivoMorto(RalritorEntidades contexto)
        {
            InitializeComponent();
            Contexto = contexto;
            View = DetalheNotaFiscalArquivoMorto.View;
            DataContext = View.CurrentItem as fiscal_nfe_arquivo;
            ErrosValidacao = new List<string>();
        }

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_NotaFiscalTL; }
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
            get { return numeroTextBox; }
        }

        public void InicializaNovo(object itemPrevio)
        {
        }

        public bool AoAlterarOuIncluir()
        {
            return false;
        }

        public bool AntesDeGravar()
        {
            return false;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }
    }
}
