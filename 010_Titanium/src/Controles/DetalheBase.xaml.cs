using System;
using System.ComponentModel;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Utilitarios;

namespace Titanium.Controles
{
    /// <summary>
    /// The frame of every record screen. A Detalhe class puts its IDetalheGrid in
    /// GridDetalheDados, hands over its context and view with inicializaBanco, then opens the
    /// record with iniciaVisualizacao or starts a new one with iniciaInsercao. From there the
    /// buttons (and Insert, F2, F9, Esc) include, switch to editing, save through the context's
    /// SaveChanges after the fields and the grid's AntesDeGravar pass, cancel by undoing the
    /// context's changes, and close the screen.
    /// </summary>
    public partial class DetalheBase : UserControl
    {
        /// <summary>
        /// The last record inserted by a detail screen. A caller that opens a screen to register
        /// a record reads it after the screen closes: it holds the saved record, or null when the
        /// screen closed without inserting one.
        /// </summary>
        public static object ItemInserido;

        public ObjectContext Contexto;
        public ICollectionView View;

        public bool EstaEditando { get; set; }
        public bool EstaInserindo { get; set; }
        /// <summary>Closes the screen after a new record is saved, instead of starting the next one.</summary>
        public bool FechaAposInsercao { get; set; }
        /// <summary>Keeps the screen open, showing the record, after it is saved.</summary>
        public bool FicaAbertoAposGravacao { get; set; }
        public bool NotificaGravacaoSucesso { get; set; }

        private bool incluirVisivel = true;
        private bool houveInsercao;
        private bool houveGravacao;
        private object itemAntesInsercao;

        public string Titulo
        {
            get { return tituloLabel.Content == null ? "" : tituloLabel.Content.ToString(); }
            set { tituloLabel.Content = value; }
        }

        /// <summary>
        /// The record's grid: a child of GridDetalheDados, or the first one inside it.
        /// </summary>
        public IDetalheGrid GridDetalhe
        {
            get
            {
                return GridDetalheDados.Children.OfType<IDetalheGrid>().FirstOrDefault()
                       ?? GridDetalheDados.FindChildren<DependencyObject>().OfType<IDetalheGrid>().FirstOrDefault();
            }
        }

        private IEditableCollectionView ViewEditavel
        {
            get { return View as IEditableCollectionView; }
        }

        public DetalheBase()
        {
            InitializeComponent();
            NotificaGravacaoSucesso = true;
        }

        public void TamanhoFonteTituloDetalheBase(double tamanho)
        {
            tituloLabel.FontSize = tamanho;
        }

        /// <summary>
        /// Takes the context that saves the record and the view whose current item is the record.
        /// With exibeBotaoIncluir false the screen offers no new record from here.
        /// </summary>
        public void inicializaBanco(ObjectContext contexto, ICollectionView view, bool exibeBotaoIncluir = true)
        {
            Contexto = contexto;
            View = view;
            if (!exibeBotaoIncluir)
            {
                incluirVisivel = false;
                incluirButton.Visibility = Visibility.Collapsed;
            }
        }

        public void iniciaVisualizacao(object item)
        {
            if (View != null && item != null && View.CurrentItem != item)
                View.MoveCurrentTo(item);

            EstaEditando = false;
            EstaInserindo = false;
            DefineCamposEditaveis(false);

            gravarButton.Visibility = Visibility.Collapsed;
            alterarButton.Visibility = Visibility.Visible;
            cancelarButton.Visibility = Visibility.Visible;
            incluirButton.Visibility = incluirVisivel ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Starts a new record through the grid's InicializaNovo; itemPrevio is the record entered
        /// before (or the one the caller wants copied), which the grid may use to fill the new one.
        /// </summary>
        public void iniciaInsercao(object itemPrevio = null)
        {
            var grid = GridDetalhe;
            if (grid == null) return;

            itemAntesInsercao = View != null && !(ViewEditavel != null && ViewEditavel.IsAddingNew) ? View.CurrentItem : null;
            EstaInserindo = true;
            grid.InicializaNovo(itemPrevio);
            IniciaEdicao(grid);
        }

        /// <summary>
        /// Switches the open record to editing. forcaEdicao skips the permission check, for a
        /// screen the program opens straight into editing.
        /// </summary>
        public void entraEdicao(bool forcaEdicao = false)
        {
            var grid = GridDetalhe;
            if (grid == null) return;

            if (!forcaEdicao && grid.PermissaoTela != null &&
                !GerenciadorPermissoes.UsuarioAtualPossui(grid.PermissaoTela, TipoPermissao.Alterar, Window.GetWindow(this), false, true))
                return;

            // Another user editing the same record holds its lock.
            if (View != null && !Trava.SolicitaTrava(View.CurrentItem)) return;

            IniciaEdicao(grid);
        }

        private void IniciaEdicao(IDetalheGrid grid)
        {
            // The include button comes back, as the screen had it, when editing ends.
            if (!EstaEditando) incluirVisivel = incluirButton.Visibility == Visibility.Visible;
            DefineCamposEditaveis(true);
            EstaEditando = true;

            alterarButton.Visibility = Visibility.Collapsed;
            incluirButton.Visibility = Visibility.Collapsed;
            gravarButton.Visibility = Visibility.Visible;
            cancelarButton.Visibility = Visibility.Visible;

            if (!grid.AoAlterarOuIncluir())
            {
                CancelaEdicao();
                return;
            }

            if (grid.PrimeiroCampo != null)
                grid.PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Validates the record: the binding errors the grid keeps in ErrosValidacao, and each of
        /// its fields, which redraws its border and reports whether it is valid. All the
        /// messages are shown together.
        /// </summary>
        public bool VerificaValidade()
        {
            var grid = GridDetalhe;
            if (grid == null) return true;

            var erros = new System.Collections.Generic.List<string>();
            if (grid.ErrosValidacao != null) erros.AddRange(grid.ErrosValidacao);

            foreach (var campo in Campos(grid))
            {
                campo.ModificaBordas(null, null);
                if (!campo.getValid())
                {
                    var mensagem = campo.getMensagemErro();
                    erros.Add(string.IsNullOrEmpty(mensagem) ? "Há um campo destacado com valor inválido." : mensagem);
                }
            }

            if (erros.Count == 0) return true;

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", verifique:\n" + string.Join("\n", erros.Distinct()), CorFundo.VERMELHO);
            return false;
        }

        /// <summary>
        /// Saves the record: the fields and the grid's AntesDeGravar must pass, then the context's
        /// SaveChanges runs and the grid's DepoisDeGravar follows; it notifies and goes on as
        /// FechaAposInsercao and FicaAbertoAposGravacao say, unless DepoisDeGravar started the
        /// next record itself. With permaneceEditando (a grid saving its items on the way, often
        /// from its own AntesDeGravar) only the fields pass and SaveChanges runs: the grid's
        /// AntesDeGravar and DepoisDeGravar are left to the final save, and the screen stays as it is.
        /// </summary>
        public bool GravaRegistro(bool permaneceEditando = false)
        {
            var grid = GridDetalhe;
            if (grid == null || Contexto == null) return false;

            if (!VerificaValidade()) return false;
            if (!permaneceEditando && !grid.AntesDeGravar()) return false;

            var editavel = ViewEditavel;
            var item = editavel != null && editavel.IsAddingNew ? editavel.CurrentAddItem : View != null ? View.CurrentItem : null;
            var insercao = EstaInserindo;

            try
            {
                if (editavel != null && editavel.IsAddingNew) editavel.CommitNew();
                if (editavel != null && editavel.IsEditingItem) editavel.CommitEdit();
                if (View != null && item != null && View.CurrentItem != item) View.MoveCurrentTo(item);

                Contexto.SaveChanges();
            }
            catch (Exception ex)
            {
                ExcecaoValrazo.mostrarMensagem("Falha ao gravar o registro.", null, ex);
                return false;
            }

            houveGravacao = true;
            if (insercao)
            {
                houveInsercao = true;
                ItemInserido = item;
            }

            if (permaneceEditando) return true;

            EstaInserindo = false;
            grid.DepoisDeGravar(insercao, item);
            Trava.LiberaTravas(item, Login.UsuarioRegistrado.codi_usuario);

            if (NotificaGravacaoSucesso)
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", registro gravado com sucesso.", CorFundo.VERDE);

            grid.AlteracaoEncerrada();

            // A grid whose DepoisDeGravar started the next record (the PDV's next sale) keeps it in insertion.
            if (EstaInserindo && !FechaAposInsercao) return true;
            if (insercao && FechaAposInsercao)
                Fecha();
            else if (FicaAbertoAposGravacao)
                iniciaVisualizacao(item);
            else if (insercao)
                iniciaInsercao(item);
            else
                Fecha();
            return true;
        }

        /// <summary>
        /// Gives up the changes: asks the grid's AoCancelar, undoes what the context holds and
        /// returns to the record that was shown, or closes when there is none.
        /// </summary>
        public void CancelaEdicao()
        {
            var grid = GridDetalhe;
            if (grid != null && !grid.AoCancelar()) return;

            var editavel = ViewEditavel;
            if (editavel != null && editavel.IsAddingNew) editavel.CancelNew();
            if (editavel != null && editavel.IsEditingItem && editavel.CanCancelEdit) editavel.CancelEdit();
            DesfazAlteracoes();

            var inserindo = EstaInserindo;
            EstaInserindo = false;
            if (!inserindo && View != null) Trava.LiberaTravas(View.CurrentItem, Login.UsuarioRegistrado.codi_usuario);
            if (grid != null) grid.AlteracaoEncerrada();

            if (inserindo)
            {
                if (itemAntesInsercao != null)
                    iniciaVisualizacao(itemAntesInsercao);
                else
                    Fecha();
            }
            else if (View != null && View.CurrentItem != null)
                iniciaVisualizacao(View.CurrentItem);
            else
                Fecha();
        }

        /// <summary>
        /// Brings the context back to what the database holds: new objects leave it, deleted
        /// ones come back and changed ones are read again.
        /// </summary>
        private void DesfazAlteracoes()
        {
            if (Contexto == null) return;
            var gerenciador = Contexto.ObjectStateManager;

            foreach (var entrada in gerenciador.GetObjectStateEntries(EntityState.Added).Where(p => !p.IsRelationship && p.Entity != null).ToList())
                Contexto.Detach(entrada.Entity);

            // A relationship whose other end has already left the context has nothing to undo.
            foreach (var entrada in gerenciador.GetObjectStateEntries(EntityState.Added).Where(p => p.IsRelationship).ToList())
                try { entrada.ChangeState(EntityState.Detached); } catch (InvalidOperationException) { }

            foreach (var entrada in gerenciador.GetObjectStateEntries(EntityState.Deleted).OrderBy(p => p.IsRelationship).ToList())
                try { entrada.ChangeState(EntityState.Unchanged); } catch (InvalidOperationException) { }

            var alterados = gerenciador.GetObjectStateEntries(EntityState.Modified)
                .Where(p => !p.IsRelationship && p.Entity != null).Select(p => p.Entity).ToList();
            if (alterados.Any())
                Contexto.Refresh(RefreshMode.StoreWins, alterados);
        }

        /// <summary>
        /// Leaves the screen. The list that opened it reloads when something was saved.
        /// </summary>
        public void Fecha()
        {
            if (!houveInsercao) ItemInserido = null;

            var janela = Window.GetWindow(this);
            if (janela == null) return;

            if (janela is Principal)
            {
                ((Principal)janela).PainelPrincipal.Visibility = Visibility.Collapsed;
                ((Principal)janela).PanoramaAtual.Visibility = Visibility.Visible;
                ((Principal)janela).PainelPrincipal.Children.Clear();
                return;
            }

            var lista = janela.Owner != null ? janela.Owner.FindChildren<ListaBase>().FirstOrDefault(p => p.IsVisible) : null;
            if (lista != null)
            {
                if (houveGravacao) lista.ForcaAtualizacaoLista = true;
                lista.Detalhe_TelaDetalheFechada(this, EventArgs.Empty);
            }
            else
                janela.Close();
        }

        private System.Collections.Generic.IEnumerable<IControleValrazo> Campos(IDetalheGrid grid)
        {
            var raiz = (DependencyObject)grid.ContainerCampos ?? grid as DependencyObject;
            return raiz == null ? Enumerable.Empty<IControleValrazo>() : raiz.FindChildren<DependencyObject>().OfType<IControleValrazo>();
        }

        private void DefineCamposEditaveis(bool editavel)
        {
            var grid = GridDetalhe;
            if (grid == null) return;
            foreach (var campo in Campos(grid))
                campo.defineEditavel(editavel);
        }

        /// <summary>
        /// A screen closed without inserting (its window's close box included) leaves no
        /// inserted record behind.
        /// </summary>
        private void DetalheBase_OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (!houveInsercao) ItemInserido = null;
        }

        private void DetalheBase_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (!EstaEditando && alterarButton.Visibility == Visibility.Visible)
                alterarButton.Focus();
        }

        private void DetalheBase_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9 && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                gravarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F2 && alterarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                alterarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Insert && incluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                incluirButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
        }

        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            var grid = GridDetalhe;
            if (grid == null) return;
            if (grid.PermissaoTela != null &&
                !GerenciadorPermissoes.UsuarioAtualPossui(grid.PermissaoTela, TipoPermissao.Incluir, Window.GetWindow(this), false, true))
                return;
            iniciaInsercao(View != null ? View.CurrentItem : null);
        }

        private void alterarButton_OnClick(object sender, RoutedEventArgs e)
        {
            entraEdicao();
        }

        private void gravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Moves focus off the field being typed so its binding writes the value first.
            gravarButton.Focus();
            GravaRegistro();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (EstaEditando)
                CancelaEdicao();
            else
                Fecha();
        }
    }
}
