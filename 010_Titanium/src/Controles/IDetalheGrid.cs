using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Titanium.Controles
{
    /// <summary>
    /// The fields of a record screen, hosted in DetalheBase.GridDetalheDados. DetalheBase starts a
    /// new record through InicializaNovo, calls the hooks around editing, saving and cancelling
    /// (a hook returning false stops the step), and reads the record from ViewAtual.
    /// </summary>
    public interface IDetalheGrid
    {
        Enum PermissaoTela { get; }
        List<string> ErrosValidacao { get; set; }
        BindingListCollectionView ViewAtual { get; }
        Panel ContainerCampos { get; }
        UIElement PrimeiroCampo { get; }

        void InicializaNovo(object itemPrevio);
        bool AoAlterarOuIncluir();
        bool AntesDeGravar();
        bool DepoisDeGravar(bool isInsercao, object item);
        bool AoCancelar();
        void AlteracaoEncerrada();
    }
}
