/*
 * Shows the detail form for one point-of-sale sale. The sales entity set is wrapped in its default
 * collection view, which is positioned on the chosen sale and shared with a DetalheBase frame that
 * holds a GridDetalheVendaPdv. The form opens in insert mode when no sale is given and in view
 * mode otherwise. ItemPromocaoProduto is a plain holder for product promotion values.
 */
using System;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Ralritor.Cadastro.Produto;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.VendaPdv
{
    public class ItemPromocaoProduto
    {
        private int _codigoProduto;
        private Int16 _codigoPromocaoVigente;
        private decimal _qtdeVendida;
        private string _tipoPromocao;
        private Int16 _qtdeInicial;
        private Int16 _qtdeFinal;
        private decimal _precoUnitarioPromocao;

        public int codigoProduto { get => _codigoProduto; set => _codigoProduto = value; }
        public Int16 codigoPromocaoVigente { get => _codigoPromocaoVigente; set => _codigoPromocaoVigente = value; }
        public decimal qtdeVendida { get => _qtdeVendida; set => _qtdeVendida = value; }
        public string tipoPromocao { get => _tipoPromocao; set => _tipoPromocao = value; }
        public Int16 qtdeInicial { get => _qtdeInicial; set => _qtdeInicial = value; }
        public Int16 qtdeFinal { get => _qtdeFinal; set => _qtdeFinal = value; }
        public decimal precoUnitarioPromocao { get => _precoUnitarioPromocao; set => _precoUnitarioPromocao = value; }
    }
    public class DetalheVendaPdv : UserControl
    {
        public GridDetalheVendaPdv detalhe;

        /// <summary>
        /// Read once, when the class is first used, so later changes to the registered company do
        /// not reach this title.
        /// </summary>
        private static readonly string Titulo = Login.EmpresaRegistrada.nome_fantasia;

        /// <summary>
        /// Static, so each new DetalheVendaPdv replaces the view that earlier instances hold.
        /// </summary>
        public static BindingListCollectionView View;

        public DetalheBase detalheBase;

        public DetalheVendaPdv(RalritorEntidades contexto, object ItemEdicao)
        {
            // Sets shared static state on ListaProduto before the detail grid is constructed.
            ListaProduto.TipoProdutoMercadoria = "*";
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_venda_base);
            // Moves the current position before the view goes to inicializaBanco. A null or absent
            // item leaves no current item.
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheVendaPdv(contexto);
            detalheBase = new DetalheBase();
            detalheBase.NotificaGravacaoSucesso = false;
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            detalheBase.gravarButton.Titulo = "Finalizar";
            detalheBase.FicaAbertoAposGravacao = true;
            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
            }
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                // The cast assumes a ralritor_venda_base. Sales with situation "F" lose the edit
                // button and stay view-only.
                if ((ItemEdicao as global::Ralritor.ralritor_venda_base).situ_venda == "F")
                    detalheBase.alterarButton.Visibility = Visibility.Collapsed;
            }
        }
    }
}
