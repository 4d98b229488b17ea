/*
 * Field grid and save hooks for raffle coupons. InicializaNovo adds a blank coupon to the view and
 * starts an empty print list. AntesDeGravar validates the quantity typed in and numbers the
 * current coupon after the highest number already stored for its promotion. It then adds one copy
 * per extra coupon with consecutive numbers, and collects every coupon into the print list.
 * DepoisDeGravar reloads the set from the database and offers to print that list. InicializaNovo
 * must run before a save, since it is what creates the print list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Titanium.Controles;
using static Titanium.Login;
using Ralritor.Cadastro.PromocaoSorteio;
using Ralritor.Movimento.CupomSorteio.Relatorios;
using Ralritor.Utilitarios;

namespace Ralritor.Movimento.CupomSorteio
{
    public partial class GridDetalheCupomSorteio : UserControl, IDetalheGrid
    {
        public GridDetalheCupomSorteio(RalritorEntidades contexto)
        {
            // Sets the data context.
            Contexto = contexto;
            // DataContext is assigned before InitializeComponent so the bindings declared in XAML
            // find their source as soon as they are created.
            DataContext = contexto.ralritor_cupom_sorteio;
            // The InitializeComponents.
            InitializeComponent();

            ErrosValidacao = new List<string>();

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        /// <summary>
        /// Created in InicializaNovo, filled in AntesDeGravar and read in DepoisDeGravar and by the
        /// printer.
        /// </summary>
        private List<ralritor_cupom_sorteio> listaCuponsImprimir; 

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_CupomSorteioTL; }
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
            get { return promocaoSorteioComboBox; }
        }

        private BindingListCollectionView View;
        public RalritorEntidades Contexto;

        public void InicializaNovo(object itemPrevio)
        {
             // AddNew appends a new coupon and makes it the view's current item, which
             // AntesDeGravar later picks up through View.CurrentItem.
             var item = (ralritor_cupom_sorteio) View.AddNew();
            
            listaCuponsImprimir = new List<ralritor_cupom_sorteio>();
        }

        public bool AntesDeGravar()
        {
            // An empty box, non-numeric or out-of-range text, or zero is turned back with a
            // message.
            short qtdeInformada;
            // A negative count passes this check; the loop below then adds nothing, so only the
            // current coupon is kept.
            if (string.IsNullOrEmpty(qtdeCuponsTextBox.Text) || !short.TryParse(qtdeCuponsTextBox.Text, out qtdeInformada) || qtdeInformada == 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Você deve informar a quantidade de Cupons",
                    CorFundo.Laranja);
                qtdeCuponsTextBox.Focus();
                return false;
            }
            short qtdeCupons = short.Parse(qtdeCuponsTextBox.Text);
            var itemAtual = View.CurrentItem as ralritor_cupom_sorteio;

            // Highest coupon number already stored for the same promotion, or null when the
            // promotion has none yet.
            var NumeroMaiorCupom =
                Contexto.ralritor_cupom_sorteio.Where(p => p.codi_promocao_sorteio == itemAtual.codi_promocao_sorteio)
                    .OrderByDescending(p => p.nume_cupom_sorteio)
                    .Select(p => p.nume_cupom_sorteio)
                    .FirstOrDefault();

            // Example: if the highest number is 41 and the quantity is 3, this coupon gets 42 and
            // the loop below creates 43 and 44.
            itemAtual.nume_cupom_sorteio = NumeroMaiorCupom == null ? 1 : NumeroMaiorCupom + 1;
            var agora = DateTime.Now;

            // The round trip through a short date string drops the time part, keeping only the
            // date.
            itemAtual.data_cupom = DateTime.Parse(agora.ToShortDateString());
            // The time is kept to whole seconds, and every coupon of the batch shares this date
            // and time.
            itemAtual.hora_cupom = TimeSpan.Parse(agora.ToString("HH:mm:ss"));

            listaCuponsImprimir.Add(itemAtual);

            ralritor_cupom_sorteio sortCupom;
            // Starts at 1 because the current item is already the first coupon, so the batch
            // totals qtdeCupons.
            for (int i = 1; i < qtdeCupons; i++)
            {
                sortCupom = new ralritor_cupom_sorteio()
                {
                    codi_promocao_sorteio = itemAtual.codi_promocao_sorteio,
                    nome_participante = itemAtual.nome_participante,
                    nome_dependente = itemAtual.nome_dependente,
                    nume_cupom_sorteio = itemAtual.nume_cupom_sorteio + i,
                    data_cupom = itemAtual.data_cupom,
                    hora_cupom = itemAtual.hora_cupom,
                };
                listaCuponsImprimir.Add(sortCupom);
                // The copies are added straight to the context, unlike the first coupon, which
                // entered through the view's AddNew.
                Contexto.ralritor_cupom_sorteio.AddObject(sortCupom);
            }
            
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // StoreWins reloads the coupon set from the database, overwriting any local values
            // with what was saved.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.ralritor_cupom_sorteio);

            string texto = listaCuponsImprimir.Count() > 1 ? "Cupons" : "Cupom";
            if (MensagemAlerta.Pergunta($"Deseja imprimir {texto}?", CorFundo.Azul) == BotaoSelecao.Sim)
            {
                // A null layo_ticket counts as 0. The question is still asked, but printing
                // happens only when the value is 1.
                var conjugacao = PontoDeAcesso.layo_ticket ?? 0;
                if (conjugacao == 1)
                {
                    var gerador = new GeradorCupomSorteio(listaCuponsImprimir, Contexto);
                    gerador.ImprimeCupomSorteio(1);
                }    
            }
            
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

        private void promocaoSorteioPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the promotion list as a modal popup that returns the chosen promotion into the
            // combo box.
            var listaPromocao = new ListaPromocaoSorteio
            {
                ListaBaseTela = {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = promocaoSorteioComboBox,
                    TipoComboBoxItem = typeof (PromocaoSorteioItem)
                }
            };
            var popup = new Popup(listaPromocao, Window.GetWindow(this));
            popup.ShowDialog();

        }

        private void CupomSorteioButton_OnClick(object sender, RoutedEventArgs e)
        {
            var conjugacao = PontoDeAcesso.layo_ticket ?? 0;
            if (conjugacao == 1)
            {

                // Reprints only the coupon currently shown, wrapped in a one-item list.
                var lista = new List<ralritor_cupom_sorteio>() {View.CurrentItem as ralritor_cupom_sorteio};

                var gerador = new GeradorCupomSorteio(lista, Contexto);
                gerador.ImprimeCupomSorteio(1);
            }    
        }
    }
}
