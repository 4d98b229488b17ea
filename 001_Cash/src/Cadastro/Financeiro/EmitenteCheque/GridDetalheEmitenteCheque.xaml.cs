using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Cash.Cadastro.Financeiro.EmitenteCheque
{
    public partial class GridDetalheEmitenteCheque : UserControl, IDetalheGrid
    {
        private BindingListCollectionView View;
        private readonly CashEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Cash_Movimento_ChequesPropriosTL;

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public UIElement PrimeiroCampo => nomeEmitenteTextBox;

        public GridDetalheEmitenteCheque(CashEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.cash_cheque_proprio_emitente;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = DetalheEmitenteCheque.View;
        }

        /// <summary>A new issuer belongs to the company in use.</summary>
        public void InicializaNovo(object itemPrevio)
        {
            var novoEmitente = (cash_cheque_proprio_emitente)View.AddNew();
            novoEmitente.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            codigoEmitenteLabel.Content = "NOVO";
        }

        public bool AntesDeGravar()
        {
            var emitente = View.CurrentItem as cash_cheque_proprio_emitente;
            if (string.IsNullOrWhiteSpace(emitente.nome_emitente))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe o NOME do Emitente.");
                nomeEmitenteTextBox.Focus();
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
