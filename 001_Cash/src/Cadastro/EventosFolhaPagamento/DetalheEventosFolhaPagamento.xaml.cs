using Titanium;
using Titanium.Controles;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System;
using System.Windows.Data;

namespace Cash.Cadastro.EventosFolhaPagamento
{
    public class DetalheEventosFolhaPagamento : UserControl
    {
        private const string Titulo = "Eventos - Proventos e Descontos";
        private GridDetalheEventosFolhaPagamento detalhe;
        /// <summary>
        /// Static so the detail grid can reach it in its own constructor; each new detail screen
        /// replaces it.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheEventosFolhaPagamento(CashEntidades contexto, Object itemEdicao)
        {
            // Define a View, com o item de interesse carregado
            if (itemEdicao != null)
            {
                short codigoItemEdicao = (itemEdicao as cash_evento_folha_pagamento).codi_evento;
                // Filtering by the item's key gives the view exactly one record, and MoveCurrentTo
                // makes it current for the grid's DataContext.
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_evento_folha_pagamento.Where(p => p.codi_evento == codigoItemEdicao));
                View.MoveCurrentTo(itemEdicao);
            }
            else View = (BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.cash_evento_folha_pagamento.Where(p => p.codi_evento == 0));

            // Cria o control filho e o base
            detalhe = new GridDetalheEventosFolhaPagamento(contexto);
            detalheBase = new Titanium.Controles.DetalheBase();

            this.AddChild(detalheBase); // Torna o control base filho deste control

            // Envia os principais controles de contexto e View ao control base (injeção)
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            // The base control must receive the context and view before insert or view mode
            // starts.
            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null) detalheBase.iniciaInsercao(null); 
            else detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
