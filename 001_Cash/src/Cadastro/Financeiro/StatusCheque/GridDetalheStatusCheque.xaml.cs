using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Cash.Cadastro.Financeiro.StatusCheque
{
    public partial class GridDetalheStatusCheque : UserControl, IDetalheGrid
    {
        private BindingListCollectionView View;
        private readonly CashEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Cash_Movimento_ChequesTL;

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public UIElement PrimeiroCampo => abreviaturaTextBox;

        public GridDetalheStatusCheque(CashEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.cash_cheque_recebido_status;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = DetalheStatusCheque.View;
        }

        public void InicializaNovo(object itemPrevio)
        {
            View.AddNew();
            codigoStatusChequeLabel.Content = "NOVO";
        }

        /// <summary>Sigla and description are required, and a sigla names one status only.</summary>
        public bool AntesDeGravar()
        {
            var status = View.CurrentItem as cash_cheque_recebido_status;
            if (string.IsNullOrWhiteSpace(status.abre_cheque_status))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe a SIGLA do Status.");
                abreviaturaTextBox.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(status.desc_cheque_status))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe a DESCRIÇÃO do Status.");
                descricaoTextBox.Focus();
                return false;
            }
            if (Contexto.cash_cheque_recebido_status.Any(p => p.abre_cheque_status == status.abre_cheque_status && p.codi_cheque_status != status.codi_cheque_status))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", já existe um Status com a sigla " + status.abre_cheque_status + ".");
                abreviaturaTextBox.Focus();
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
