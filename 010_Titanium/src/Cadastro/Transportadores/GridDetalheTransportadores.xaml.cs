using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Cadastro.Transportadoras;
using Titanium.Controles;
using Titanium.Utilitarios;
using TextBox = Titanium.Controles.TextBox;
using ComboBox = Titanium.Controles.ComboBox;
using Label = System.Windows.Controls.Label;
using StackPanel = System.Windows.Controls.StackPanel;

namespace Titanium.Cadastro.Transportadores
{
    public partial class GridDetalheTransportadores : UserControl, IDetalheGrid, System.Windows.Markup.IComponentConnector
    {
        private BindingListCollectionView View;
        
        private readonly TitaniumEntidades Contexto;

        private List<string> _errosValidacao;

        public Enum PermissaoTela { get; } = Permissoes.Titanium_Cadastro_TransportadoresTL;

        public List<string> ErrosValidacao
        {
            get => _errosValidacao;
            set => _errosValidacao = value;
        }

        public UIElement PrimeiroCampo => nomeMotoristaTextBox;

        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public GridDetalheTransportadores(TitaniumEntidades contexto)
        {
            DataContext = contexto.geral_transportador;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(DataContext);
            Loaded += (o, args) =>
            {
                if (!View.IsAddingNew)
                {
                    var item = View.CurrentItem as geral_transportador;
                    var ufComboBox = this.ufComboBox;
                    var codiMunicipio = item.codi_municipio;
                    ufComboBox.SelectedValue = codiMunicipio.GetValueOrDefault() == -1 && codiMunicipio.HasValue ? "EXTERIOR" : item.sistema_municipio?.esta_municipio;
                    this.UfComboBox_OnLostFocus(null, null);
                }
                else
                {
                    exteriorLabel.Visibility = municipioSemUfLabel.Visibility = Visibility.Hidden;
                }
            };
            if (!string.IsNullOrEmpty(nomeProprietarioTextBox.Text)) return;
            nomeProprietarioTextBox.Text = nomeMotoristaTextBox.Text;
            numeroCpfProprietarioTextBox.Text = numeroCpfMotoristaTextBox.Text;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var sv = transportadoraComboBox.SelectedValue ?? 0;
            transportadoraComboBox.ItemsSource = new TransportadorasItem(p => p.codi_transportadora > 0, "Nenhuma").ListaItens;
            transportadoraComboBox.SelectedValue = sv;
        }
        
        public void InicializaNovo(object itemPrevio)
        {
            geral_transportador item;
            item = (geral_transportador)View.AddNew();
            item.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            item.codi_transportadora = 0;
            item.tipo_carroceria_veiculo = "00";
            item.tipo_rodado_veiculo = "01";
            ufComboBox.SelectedValue = "MT";
            try
            {
                item.codi_municipio = Contexto.geral_transportador.GroupBy(p => p.codi_municipio).OrderByDescending(p => p.Count()).Select(p => p.Key).ToList().First();
                item.ende_cep = Contexto.geral_transportador.First(p => p.codi_municipio == item.codi_municipio).ende_cep;
            }
            catch
            {
                if (Login.EmpresaRegistrada.sistema_municipio != null)
                    item.codi_municipio = Login.EmpresaRegistrada.codi_municipio.Value;
            }
            UfComboBox_OnLostFocus(null, null);
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as geral_transportador;
            if (string.IsNullOrEmpty(itemAtual.nume_cpf_proprietario) && string.IsNullOrEmpty(itemAtual.nume_cnpj_proprietario) && string.IsNullOrEmpty(itemAtual.nome_proprietario))
            {
                itemAtual.nume_cpf_proprietario = itemAtual.nume_cpf;
                itemAtual.nome_proprietario = itemAtual.nome_transportador;
            }
            if (string.IsNullOrEmpty(itemAtual.plac_veiculo) && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você quer realmente cadastrar o Veículo sem placa ?", CorFundo.LARANJA) == BotaoSelecao.NAO)
            {
                placaVeiculoTextBox.Focus();
                return false;
            }
            geral_transportador item = null;
            if (!string.IsNullOrEmpty(itemAtual.plac_veiculo))
            {
                if (itemAtual.plac_veiculo.Length < 6)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Placa do Veículo Transportador está incorreta.", CorFundo.LARANJA);
                    placaVeiculoTextBox.Focus();
                    return false;
                }
                if (itemAtual.plac_veiculo.Length == 6)
                {
                    if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", a Placa do Veículo Transportador está com 6 Posições apenas. Você quer mesmo gravar esta Placa ?", CorFundo.AMARELO) != BotaoSelecao.SIM)
                    {
                        placaVeiculoTextBox.Focus();
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(itemAtual.plac_uf_veiculo))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a UF da Placa do Veículo transportador não foi informada.", CorFundo.LARANJA);
                    ufPlacaVeiculoTextBox.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(itemAtual.tipo_carroceria_veiculo))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Tipo da Carroceria do Veículo não foi informado.", CorFundo.LARANJA);
                    carroceriaCaminhaoComboBox.Focus();
                    return false;
                }
                item = Contexto.geral_transportador.FirstOrDefault(p => p.codi_transportador != itemAtual.codi_transportador && p.nome_transportador == itemAtual.nome_transportador && p.plac_veiculo == itemAtual.plac_veiculo);
                if (item != null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Motorista e Placa já estão Cadastrados.", CorFundo.LARANJA);
                    return false;
                }
                item = Contexto.geral_transportador.FirstOrDefault(p => p.codi_transportador != itemAtual.codi_transportador && p.plac_veiculo == itemAtual.plac_veiculo);
                if (item != null && MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, essa Placa já está cadastrada no Caminhão\n{item.mode_veiculo} Motorista {item.nome_transportador}\nDeseja cadastrar a Placa para o Novo Motorista ?", CorFundo.AMARELO) == BotaoSelecao.NAO) return false;
            }
            item = Contexto.geral_transportador.FirstOrDefault(p => p.codi_transportador != itemAtual.codi_transportador && p.nume_cpf == itemAtual.nume_cpf);
            if (item != null && MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, o CPF desse Motorista já está cadastrado no Caminhão\n{item.mode_veiculo} Placa {item.plac_veiculo}\nDeseja cadastrá-lo com a nova Placa ?", CorFundo.AMARELO) == BotaoSelecao.NAO) return false;
            if (!string.IsNullOrEmpty(itemAtual.plac_carreta1))
            {
                if (string.IsNullOrEmpty(itemAtual.plac_uf_carreta1))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a UF da Placa da Carreta 1 não foi informada.", CorFundo.LARANJA);
                    ufPlacaCarreta1ComboBox.Focus();
                    return false;
                }
                if (itemAtual.plac_carreta1.Length < 6)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Placa da Carreta 1 está incorreta.", CorFundo.LARANJA);
                    placaCarreta1TextBox.Focus();
                    return false;
                }
                if (itemAtual.plac_carreta1.Length == 6)
                {
                    if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", a Placa da Carreta 1 está com 6 Posições apenas. Você quer mesmo gravar esta Placa ?", CorFundo.AMARELO) != BotaoSelecao.SIM)
                    {
                        placaCarreta1TextBox.Focus();
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(itemAtual.tipo_carroceria_carreta1))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Tipo da Carroceria da Carreta 1 não foi informado.", CorFundo.LARANJA);
                    carroceriaCarreta1ComboBox.Focus();
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(itemAtual.plac_carreta2))
            {
                if (string.IsNullOrEmpty(itemAtual.plac_uf_carreta2))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a UF da Placa da Carreta 2 não foi informada.", CorFundo.LARANJA);
                    ufPlacaCarreta2ComboBox.Focus();
                    return false;
                }
                if (itemAtual.plac_carreta2.Length < 6)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Placa da Carreta 2 está incorreta.", CorFundo.LARANJA);
                    placaCarreta2TextBox.Focus();
                    return false;
                }
                if (itemAtual.plac_carreta2.Length == 6)
                {
                    if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", a Placa da Carreta 2 está com 6 Posições apenas. Você quer mesmo gravar esta Placa ?", CorFundo.AMARELO) != BotaoSelecao.SIM)
                    {
                        placaCarreta2TextBox.Focus();
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(itemAtual.tipo_carroceria_carreta2))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Tipo da Carroceria da Carreta 2 não foi informado.", CorFundo.LARANJA);
                    carroceriaCarreta2ComboBox.Focus();
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(itemAtual.plac_carreta3))
            {
                if (string.IsNullOrEmpty(itemAtual.plac_uf_carreta3))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a UF da Placa da Carreta 3 não foi informada.", CorFundo.LARANJA);
                    ufPlacaCarreta3ComboBox.Focus();
                    return false;
                }
                if (itemAtual.plac_carreta3.Length < 6)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Placa da Carreta 3 está incorreta.", CorFundo.LARANJA);
                    placaCarreta3TextBox.Focus();
                    return false;
                }
                if (itemAtual.plac_carreta3.Length == 6)
                {
                    if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", a Placa da Carreta 3 está com 6 Posições apenas. Você quer mesmo gravar esta Placa ?", CorFundo.AMARELO) != BotaoSelecao.SIM)
                    {
                        placaCarreta3TextBox.Focus();
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(itemAtual.tipo_carroceria_carreta3))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Tipo da Carroceria da Carreta 3 não foi informado.", CorFundo.LARANJA);
                    carroceriaCarreta3ComboBox.Focus();
                    return false;
                }
            }
            if (View.IsAddingNew)
            {
                itemAtual.data_hora_cadastro = DateTime.Now;
                itemAtual.nome_usuario_cadastro = Login.UsuarioRegistrado.nome_usuario.Trunca(25);
            }
            else
            {
                itemAtual.data_hora_alteracao = DateTime.Now;
                itemAtual.nome_usuario_alteracao = Login.UsuarioRegistrado.nome_usuario.Trunca(25);
            }
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            if (!Contexto.geral_contato_grupo.ToList().Exists(p => p.nome_contato_grupo == "TRANSPORTADORES"))
            {
                Contexto.geral_contato_grupo.AddObject(new geral_contato_grupo {nome_contato_grupo = "TRANSPORTADORES", hexa_cor_grupo = "#FFFF4500"});
                Contexto.SaveChanges();
            }
                
            geral_contato contato = new geral_contato();
            geral_transportador transportador = item as geral_transportador;
            if (Contexto.geral_contato.ToList().Exists(p => p.tipo_pessoa == "T" && p.codi_pessoa == transportador.codi_transportador))
                contato = Contexto.geral_contato.First(p => p.tipo_pessoa == "T" && p.codi_pessoa == transportador.codi_transportador);
            contato.tipo_pessoa = "T";
            contato.codi_pessoa = transportador.codi_transportador;
            contato.sistema_municipio = transportador.sistema_municipio;
            contato.obse_contato = transportador.obse_transportador;
            contato.fone_primario = transportador.fone_primario;
            contato.fone_secundario = transportador.fone_secundario;
            contato.fone_celular = transportador.fone_celular;
            contato.ende_contato = transportador.ende_transportador;
            contato.nome_contato = transportador.nome_transportador.Trunca(45);
            contato.geral_contato_grupo = Contexto.geral_contato_grupo.First(p => p.nome_contato_grupo == "TRANSPORTADORES");
            if (contato.codi_contato == 0)
                Contexto.geral_contato.AddObject(contato);
            Contexto.SaveChanges();
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir() => true;

        public void AlteracaoEncerrada()
        {
        }

        private void transportadorasPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var transportador = new ListaTransportadoras(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = transportadoraComboBox,
                    TipoComboBoxItem = typeof(TransportadorasItem)
                }
            };
            new Popup(transportador, Window.GetWindow(this)).ShowDialog();
            var sv = transportadoraComboBox.SelectedValue;
            transportadoraComboBox.ItemsSource = new TransportadorasItem(p => p.codi_transportadora > 0, "Nenhuma").ListaItens;
            transportadoraComboBox.SelectedValue = sv;
        }
        
        private void UfComboBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (municipioComboBox != null && ufComboBox.SelectedValue != null)
            {
                switch (ufComboBox.Text)
                {
                    case "EXTERIOR":
                        (View.CurrentItem as geral_transportador).codi_municipio = -1;
                        exteriorLabel.Visibility = Visibility.Visible;
                        municipioComboBox.Visibility = municipioPesquisaButton.Visibility = municipioLabel.Visibility =
                            municipioSemUfLabel.Visibility = Visibility.Hidden;
                        this.obeservacoesTextBox.Focus();
                        break;
                    default:
                        municipioLabel.Visibility = municipioComboBox.Visibility = municipioPesquisaButton.Visibility = Visibility.Visible;
                        municipioSemUfLabel.Visibility = exteriorLabel.Visibility = Visibility.Hidden;
                        var sv = municipioComboBox.SelectedValue;
                        municipioComboBox.ItemsSource = new MunicipiosItem(ufComboBox.Text).ListaItens;
                        municipioComboBox.SelectedValue = sv;
                        if (!municipioComboBox.IsFocused)
                            PrimeiroCampo.Focus();
                        break;
                }
            }
            else
            {
                municipioLabel.Visibility = municipioComboBox.Visibility = municipioPesquisaButton.Visibility = Visibility.Hidden;
                municipioSemUfLabel.Visibility = Visibility.Visible;
                exteriorLabel.Visibility = Visibility.Hidden;
            }
        }
        
        private void MunicipioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var uf = ufComboBox.Text;
            if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf)) return;
            var municipios = new ListaMunicipios(uf)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = municipioComboBox,
                    TipoComboBoxItem = typeof(MunicipiosItem)
                }
            };
            new Popup(municipios, Window.GetWindow(this)).ShowDialog();
        }

        private void CepTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var pesquisa = PesquisaWeb.CEP((View.CurrentItem as geral_transportador).ende_cep);
            if (pesquisa == null) return;
            (View.CurrentItem as geral_transportador).ende_transportador = pesquisa.Logradouro;
            (View.CurrentItem as geral_transportador).ende_bairro = pesquisa.Bairro;
            ufComboBox.SelectedValue = pesquisa.Municipio.esta_municipio;
            this.UfComboBox_OnLostFocus(null, null);
            (View.CurrentItem as geral_transportador).codi_municipio = pesquisa.Municipio.codi_municipio;
        }

        private void nomeMotoristaTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(nomeProprietarioTextBox.Text)) return;
            nomeProprietarioTextBox.Text = nomeMotoristaTextBox.Text;
            numeroCpfProprietarioTextBox.Text = numeroCpfMotoristaTextBox.Text;
        }

        private void numeroCpfMotoristaTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty((View.CurrentItem as geral_transportador).nume_cpf_proprietario))
                numeroCpfProprietarioTextBox.Text = numeroCpfMotoristaTextBox.Text;
        }

        private void placaVeiculoTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
    }
}
