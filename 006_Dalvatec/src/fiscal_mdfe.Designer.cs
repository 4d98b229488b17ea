namespace Dalvatec
{

using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_mdfe")]
[Serializable()]
[DataContractAttribute(IsReference=true)]
public class fiscal_mdfe : EntityObject
{
    public static fiscal_mdfe Createfiscal_mdfe(global::System.Int32 codi_mdfe, global::System.Int32 veic_tracao_tara, global::System.Int32 veic_tracao_capacidade_kg, global::System.Decimal veic_tracao_capacidade_m3, global::System.Int16 tot_qNFe, global::System.Decimal tot_vCarga, global::System.Decimal tot_qCarga)
    {
        fiscal_mdfe fiscal_mdfe = new fiscal_mdfe();
        fiscal_mdfe.codi_mdfe = codi_mdfe;
        fiscal_mdfe.veic_tracao_tara = veic_tracao_tara;
        fiscal_mdfe.veic_tracao_capacidade_kg = veic_tracao_capacidade_kg;
        fiscal_mdfe.veic_tracao_capacidade_m3 = veic_tracao_capacidade_m3;
        fiscal_mdfe.tot_qNFe = tot_qNFe;
        fiscal_mdfe.tot_vCarga = tot_vCarga;
        fiscal_mdfe.tot_qCarga = tot_qCarga;
        return fiscal_mdfe;
    }
    #region Propriedades Primitivas

    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Int32 codi_mdfe
    {
        get
        {
            return _codi_mdfe;
        }
        set
        {
            if (_codi_mdfe != value)
            {
                ReportPropertyChanging("codi_mdfe");
                _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                ReportPropertyChanged("codi_mdfe");
            }
        }
    }
    private global::System.Int32 _codi_mdfe;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.Nullable<global::System.Int16> codi_empresa
    {
        get
        {
            return _codi_empresa;
        }
        set
        {
            ReportPropertyChanging("codi_empresa");
            _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
            ReportPropertyChanged("codi_empresa");
        }
    }
    private Nullable<global::System.Int16> _codi_empresa;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String situ_mdfe
    {
        get
        {
            return _situ_mdfe;
        }
        set
        {
            ReportPropertyChanging("situ_mdfe");
            _situ_mdfe = StructuralObject.SetValidValue(value, true, "situ_mdfe");
            ReportPropertyChanged("situ_mdfe");
        }
    }
    private global::System.String _situ_mdfe;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_cUF
    {
        get
        {
            return _ide_cUF;
        }
        set
        {
            ReportPropertyChanging("ide_cUF");
            _ide_cUF = StructuralObject.SetValidValue(value, true, "ide_cUF");
            ReportPropertyChanged("ide_cUF");
        }
    }
    private global::System.String _ide_cUF;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_tpAmb
    {
        get
        {
            return _ide_tpAmb;
        }
        set
        {
            ReportPropertyChanging("ide_tpAmb");
            _ide_tpAmb = StructuralObject.SetValidValue(value, true, "ide_tpAmb");
            ReportPropertyChanged("ide_tpAmb");
        }
    }
    private global::System.String _ide_tpAmb;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_tpEmit
    {
        get
        {
            return _ide_tpEmit;
        }
        set
        {
            ReportPropertyChanging("ide_tpEmit");
            _ide_tpEmit = StructuralObject.SetValidValue(value, true, "ide_tpEmit");
            ReportPropertyChanged("ide_tpEmit");
        }
    }
    private global::System.String _ide_tpEmit;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_mod
    {
        get
        {
            return _ide_mod;
        }
        set
        {
            ReportPropertyChanging("ide_mod");
            _ide_mod = StructuralObject.SetValidValue(value, true, "ide_mod");
            ReportPropertyChanged("ide_mod");
        }
    }
    private global::System.String _ide_mod;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_serie
    {
        get
        {
            return _ide_serie;
        }
        set
        {
            ReportPropertyChanging("ide_serie");
            _ide_serie = StructuralObject.SetValidValue(value, true, "ide_serie");
            ReportPropertyChanged("ide_serie");
        }
    }
    private global::System.String _ide_serie;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.Nullable<global::System.Int32> ide_nMDF
    {
        get
        {
            return _ide_nMDF;
        }
        set
        {
            ReportPropertyChanging("ide_nMDF");
            _ide_nMDF = StructuralObject.SetValidValue(value, "ide_nMDF");
            ReportPropertyChanged("ide_nMDF");
        }
    }
    private Nullable<global::System.Int32> _ide_nMDF;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_cMDF
    {
        get
        {
            return _ide_cMDF;
        }
        set
        {
            ReportPropertyChanging("ide_cMDF");
            _ide_cMDF = StructuralObject.SetValidValue(value, true, "ide_cMDF");
            ReportPropertyChanged("ide_cMDF");
        }
    }
    private global::System.String _ide_cMDF;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_cDV
    {
        get
        {
            return _ide_cDV;
        }
        set
        {
            ReportPropertyChanging("ide_cDV");
            _ide_cDV = StructuralObject.SetValidValue(value, true, "ide_cDV");
            ReportPropertyChanged("ide_cDV");
        }
    }
    private global::System.String _ide_cDV;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.Nullable<global::System.DateTime> ide_dEmi
    {
        get
        {
            return _ide_dEmi;
        }
        set
        {
            ReportPropertyChanging("ide_dEmi");
            _ide_dEmi = StructuralObject.SetValidValue(value, "ide_dEmi");
            ReportPropertyChanged("ide_dEmi");
        }
    }
    private Nullable<global::System.DateTime> _ide_dEmi;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.Nullable<global::System.TimeSpan> ide_hEmi
    {
        get
        {
            return _ide_hEmi;
        }
        set
        {
            ReportPropertyChanging("ide_hEmi");
            _ide_hEmi = StructuralObject.SetValidValue(value, "ide_hEmi");
            ReportPropertyChanged("ide_hEmi");
        }
    }
    private Nullable<global::System.TimeSpan> _ide_hEmi;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_tpEmis
    {
        get
        {
            return _ide_tpEmis;
        }
        set
        {
            ReportPropertyChanging("ide_tpEmis");
            _ide_tpEmis = StructuralObject.SetValidValue(value, true, "ide_tpEmis");
            ReportPropertyChanged("ide_tpEmis");
        }
    }
    private global::System.String _ide_tpEmis;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_procEmi
    {
        get
        {
            return _ide_procEmi;
        }
        set
        {
            ReportPropertyChanging("ide_procEmi");
            _ide_procEmi = StructuralObject.SetValidValue(value, true, "ide_procEmi");
            ReportPropertyChanged("ide_procEmi");
        }
    }
    private global::System.String _ide_procEmi;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_verProc
    {
        get
        {
            return _ide_verProc;
        }
        set
        {
            ReportPropertyChanging("ide_verProc");
            _ide_verProc = StructuralObject.SetValidValue(value, true, "ide_verProc");
            ReportPropertyChanged("ide_verProc");
        }
    }
    private global::System.String _ide_verProc;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_UFIni
    {
        get
        {
            return _ide_UFIni;
        }
        set
        {
            ReportPropertyChanging("ide_UFIni");
            _ide_UFIni = StructuralObject.SetValidValue(value, true, "ide_UFIni");
            ReportPropertyChanged("ide_UFIni");
        }
    }
    private global::System.String _ide_UFIni;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_UFFim
    {
        get
        {
            return _ide_UFFim;
        }
        set
        {
            ReportPropertyChanging("ide_UFFim");
            _ide_UFFim = StructuralObject.SetValidValue(value, true, "ide_UFFim");
            ReportPropertyChanged("ide_UFFim");
        }
    }
    private global::System.String _ide_UFFim;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String tipo_responsavel_seguro
    {
        get
        {
            return _tipo_responsavel_seguro;
        }
        set
        {
            ReportPropertyChanging("tipo_responsavel_seguro");
            _tipo_responsavel_seguro = StructuralObject.SetValidValue(value, true, "tipo_responsavel_seguro");
            ReportPropertyChanged("tipo_responsavel_seguro");
        }
    }
    private global::System.String _tipo_responsavel_seguro;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String nome_seguradora
    {
        get
        {
            return _nome_seguradora;
        }
        set
        {
            ReportPropertyChanging("nome_seguradora");
            _nome_seguradora = StructuralObject.SetValidValue(value, true, "nome_seguradora");
            ReportPropertyChanged("nome_seguradora");
        }
    }
    private global::System.String _nome_seguradora;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String cnpj_seguradora
    {
        get
        {
            return _cnpj_seguradora;
        }
        set
        {
            ReportPropertyChanging("cnpj_seguradora");
            _cnpj_seguradora = StructuralObject.SetValidValue(value, true, "cnpj_seguradora");
            ReportPropertyChanged("cnpj_seguradora");
        }
    }
    private global::System.String _cnpj_seguradora;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String nume_apolice
    {
        get
        {
            return _nume_apolice;
        }
        set
        {
            ReportPropertyChanging("nume_apolice");
            _nume_apolice = StructuralObject.SetValidValue(value, true, "nume_apolice");
            ReportPropertyChanged("nume_apolice");
        }
    }
    private global::System.String _nume_apolice;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String nume_averbacao
    {
        get
        {
            return _nume_averbacao;
        }
        set
        {
            ReportPropertyChanging("nume_averbacao");
            _nume_averbacao = StructuralObject.SetValidValue(value, true, "nume_averbacao");
            ReportPropertyChanged("nume_averbacao");
        }
    }
    private global::System.String _nume_averbacao;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.Nullable<global::System.Int16> codi_empresa_emitente
    {
        get
        {
            return _codi_empresa_emitente;
        }
        set
        {
            ReportPropertyChanging("codi_empresa_emitente");
            _codi_empresa_emitente = StructuralObject.SetValidValue(value, "codi_empresa_emitente");
            ReportPropertyChanged("codi_empresa_emitente");
        }
    }
    private Nullable<global::System.Int16> _codi_empresa_emitente;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_emit_CNPJ
    {
        get
        {
            return _ide_emit_CNPJ;
        }
        set
        {
            ReportPropertyChanging("ide_emit_CNPJ");
            _ide_emit_CNPJ = StructuralObject.SetValidValue(value, true, "ide_emit_CNPJ");
            ReportPropertyChanged("ide_emit_CNPJ");
        }
    }
    private global::System.String _ide_emit_CNPJ;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_emit_CPF
    {
        get
        {
            return _ide_emit_CPF;
        }
        set
        {
            ReportPropertyChanging("ide_emit_CPF");
            _ide_emit_CPF = StructuralObject.SetValidValue(value, true, "ide_emit_CPF");
            ReportPropertyChanged("ide_emit_CPF");
        }
    }
    private global::System.String _ide_emit_CPF;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_emit_IE
    {
        get
        {
            return _ide_emit_IE;
        }
        set
        {
            ReportPropertyChanging("ide_emit_IE");
            _ide_emit_IE = StructuralObject.SetValidValue(value, true, "ide_emit_IE");
            ReportPropertyChanged("ide_emit_IE");
        }
    }
    private global::System.String _ide_emit_IE;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_emit_xNome
    {
        get
        {
            return _ide_emit_xNome;
        }
        set
        {
            ReportPropertyChanging("ide_emit_xNome");
            _ide_emit_xNome = StructuralObject.SetValidValue(value, true, "ide_emit_xNome");
            ReportPropertyChanged("ide_emit_xNome");
        }
    }
    private global::System.String _ide_emit_xNome;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_emit_xFant
    {
        get
        {
            return _ide_emit_xFant;
        }
        set
        {
            ReportPropertyChanging("ide_emit_xFant");
            _ide_emit_xFant = StructuralObject.SetValidValue(value, true, "ide_emit_xFant");
            ReportPropertyChanged("ide_emit_xFant");
        }
    }
    private global::System.String _ide_emit_xFant;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_emit_xLgr
    {
        get
        {
            return _ide_emit_xLgr;
        }
        set
        {
            ReportPropertyChanging("ide_emit_xLgr");
            _ide_emit_xLgr = StructuralObject.SetValidValue(value, true, "ide_emit_xLgr");
            ReportPropertyChanged("ide_emit_xLgr");
        }
    }
    private global::System.String _ide_emit_xLgr;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_emit_nro
    {
        get
        {
            return _ide_emit_nro;
        }
        set
        {
            ReportPropertyChanging("ide_emit_nro");
            _ide_emit_nro = StructuralObject.SetValidValue(value, true, "ide_emit_nro");
            ReportPropertyChanged("ide_emit_nro");
        }
    }
    private global::System.String _ide_emit_nro;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_emit_xCpl
    {
        get
        {
            return _ide_emit_xCpl;
        }
        set
        {
            ReportPropertyChanging("ide_emit_xCpl");
            _ide_emit_xCpl = StructuralObject.SetValidValue(value, true, "ide_emit_xCpl");
            ReportPropertyChanged("ide_emit_xCpl");
        }
    }
    private global::System.String _ide_emit_xCpl;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_emit_xBairro
    {
        get
        {
            return _ide_emit_xBairro;
        }
        set
        {
            ReportPropertyChanging("ide_emit_xBairro");
            _ide_emit_xBairro = StructuralObject.SetValidValue(value, true, "ide_emit_xBairro");
            ReportPropertyChanged("ide_emit_xBairro");
        }
    }
    private global::System.String _ide_emit_xBairro;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.Nullable<global::System.Int16> ide_emit_codi_municipio
    {
        get
        {
            return _ide_emit_codi_municipio;
        }
        set
        {
            ReportPropertyChanging("ide_emit_codi_municipio");
            _ide_emit_codi_municipio = StructuralObject.SetValidValue(value, "ide_emit_codi_municipio");
            ReportPropertyChanged("ide_emit_codi_municipio");
        }
    }
    private Nullable<global::System.Int16> _ide_emit_codi_municipio;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_emit_CEP
    {
        get
        {
            return _ide_emit_CEP;
        }
        set
        {
            ReportPropertyChanging("ide_emit_CEP");
            _ide_emit_CEP = StructuralObject.SetValidValue(value, true, "ide_emit_CEP");
            ReportPropertyChanged("ide_emit_CEP");
        }
    }
    private global::System.String _ide_emit_CEP;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ide_emit_email
    {
        get
        {
            return _ide_emit_email;
        }
        set
        {
            ReportPropertyChanging("ide_emit_email");
            _ide_emit_email = StructuralObject.SetValidValue(value, true, "ide_emit_email");
            ReportPropertyChanged("ide_emit_email");
        }
    }
    private global::System.String _ide_emit_email;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String infModal_tpModal
    {
        get
        {
            return _infModal_tpModal;
        }
        set
        {
            ReportPropertyChanging("infModal_tpModal");
            _infModal_tpModal = StructuralObject.SetValidValue(value, true, "infModal_tpModal");
            ReportPropertyChanged("infModal_tpModal");
        }
    }
    private global::System.String _infModal_tpModal;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String infModal_versaoModal
    {
        get
        {
            return _infModal_versaoModal;
        }
        set
        {
            ReportPropertyChanging("infModal_versaoModal");
            _infModal_versaoModal = StructuralObject.SetValidValue(value, true, "infModal_versaoModal");
            ReportPropertyChanged("infModal_versaoModal");
        }
    }
    private global::System.String _infModal_versaoModal;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ncpf_contratante
    {
        get
        {
            return _ncpf_contratante;
        }
        set
        {
            ReportPropertyChanging("ncpf_contratante");
            _ncpf_contratante = StructuralObject.SetValidValue(value, true, "ncpf_contratante");
            ReportPropertyChanged("ncpf_contratante");
        }
    }
    private global::System.String _ncpf_contratante;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String cnpj_contratante
    {
        get
        {
            return _cnpj_contratante;
        }
        set
        {
            ReportPropertyChanging("cnpj_contratante");
            _cnpj_contratante = StructuralObject.SetValidValue(value, true, "cnpj_contratante");
            ReportPropertyChanged("cnpj_contratante");
        }
    }
    private global::System.String _cnpj_contratante;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.Nullable<global::System.Int16> codi_transportador
    {
        get
        {
            return _codi_transportador;
        }
        set
        {
            ReportPropertyChanging("codi_transportador");
            _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
            ReportPropertyChanged("codi_transportador");
        }
    }
    private Nullable<global::System.Int16> _codi_transportador;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String veic_tracao_rntrc
    {
        get
        {
            return _veic_tracao_rntrc;
        }
        set
        {
            ReportPropertyChanging("veic_tracao_rntrc");
            _veic_tracao_rntrc = StructuralObject.SetValidValue(value, true, "veic_tracao_rntrc");
            ReportPropertyChanged("veic_tracao_rntrc");
        }
    }
    private global::System.String _veic_tracao_rntrc;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String veic_tracao_renavam
    {
        get
        {
            return _veic_tracao_renavam;
        }
        set
        {
            ReportPropertyChanging("veic_tracao_renavam");
            _veic_tracao_renavam = StructuralObject.SetValidValue(value, true, "veic_tracao_renavam");
            ReportPropertyChanged("veic_tracao_renavam");
        }
    }
    private global::System.String _veic_tracao_renavam;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String veic_tracao_placa
    {
        get
        {
            return _veic_tracao_placa;
        }
        set
        {
            ReportPropertyChanging("veic_tracao_placa");
            _veic_tracao_placa = StructuralObject.SetValidValue(value, true, "veic_tracao_placa");
            ReportPropertyChanged("veic_tracao_placa");
        }
    }
    private global::System.String _veic_tracao_placa;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String veic_tracao_placa_uf
    {
        get
        {
            return _veic_tracao_placa_uf;
        }
        set
        {
            ReportPropertyChanging("veic_tracao_placa_uf");
            _veic_tracao_placa_uf = StructuralObject.SetValidValue(value, true, "veic_tracao_placa_uf");
            ReportPropertyChanged("veic_tracao_placa_uf");
        }
    }
    private global::System.String _veic_tracao_placa_uf;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Int32 veic_tracao_tara
    {
        get
        {
            return _veic_tracao_tara;
        }
        set
        {
            ReportPropertyChanging("veic_tracao_tara");
            _veic_tracao_tara = StructuralObject.SetValidValue(value, "veic_tracao_tara");
            ReportPropertyChanged("veic_tracao_tara");
        }
    }
    private global::System.Int32 _veic_tracao_tara;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Int32 veic_tracao_capacidade_kg
    {
        get
        {
            return _veic_tracao_capacidade_kg;
        }
        set
        {
            ReportPropertyChanging("veic_tracao_capacidade_kg");
            _veic_tracao_capacidade_kg = StructuralObject.SetValidValue(value, "veic_tracao_capacidade_kg");
            ReportPropertyChanged("veic_tracao_capacidade_kg");
        }
    }
    private global::System.Int32 _veic_tracao_capacidade_kg;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Decimal veic_tracao_capacidade_m3
    {
        get
        {
            return _veic_tracao_capacidade_m3;
        }
        set
        {
            ReportPropertyChanging("veic_tracao_capacidade_m3");
            _veic_tracao_capacidade_m3 = StructuralObject.SetValidValue(value, "veic_tracao_capacidade_m3");
            ReportPropertyChanged("veic_tracao_capacidade_m3");
        }
    }
    private global::System.Decimal _veic_tracao_capacidade_m3;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String veic_tracao_tpRod
    {
        get
        {
            return _veic_tracao_tpRod;
        }
        set
        {
            ReportPropertyChanging("veic_tracao_tpRod");
            _veic_tracao_tpRod = StructuralObject.SetValidValue(value, true, "veic_tracao_tpRod");
            ReportPropertyChanged("veic_tracao_tpRod");
        }
    }
    private global::System.String _veic_tracao_tpRod;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String veic_tracao_tpCar
    {
        get
        {
            return _veic_tracao_tpCar;
        }
        set
        {
            ReportPropertyChanging("veic_tracao_tpCar");
            _veic_tracao_tpCar = StructuralObject.SetValidValue(value, true, "veic_tracao_tpCar");
            ReportPropertyChanged("veic_tracao_tpCar");
        }
    }
    private global::System.String _veic_tracao_tpCar;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String tipo_carga
    {
        get
        {
            return _tipo_carga;
        }
        set
        {
            ReportPropertyChanging("tipo_carga");
            _tipo_carga = StructuralObject.SetValidValue(value, true, "tipo_carga");
            ReportPropertyChanged("tipo_carga");
        }
    }
    private global::System.String _tipo_carga;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String prod_predominante
    {
        get
        {
            return _prod_predominante;
        }
        set
        {
            ReportPropertyChanging("prod_predominante");
            _prod_predominante = StructuralObject.SetValidValue(value, true, "prod_predominante");
            ReportPropertyChanged("prod_predominante");
        }
    }
    private global::System.String _prod_predominante;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Int16 tot_qNFe
    {
        get
        {
            return _tot_qNFe;
        }
        set
        {
            ReportPropertyChanging("tot_qNFe");
            _tot_qNFe = StructuralObject.SetValidValue(value, "tot_qNFe");
            ReportPropertyChanged("tot_qNFe");
        }
    }
    private global::System.Int16 _tot_qNFe;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Decimal tot_vCarga
    {
        get
        {
            return _tot_vCarga;
        }
        set
        {
            ReportPropertyChanging("tot_vCarga");
            _tot_vCarga = StructuralObject.SetValidValue(value, "tot_vCarga");
            ReportPropertyChanged("tot_vCarga");
        }
    }
    private global::System.Decimal _tot_vCarga;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String tot_cUnid
    {
        get
        {
            return _tot_cUnid;
        }
        set
        {
            ReportPropertyChanging("tot_cUnid");
            _tot_cUnid = StructuralObject.SetValidValue(value, true, "tot_cUnid");
            ReportPropertyChanged("tot_cUnid");
        }
    }
    private global::System.String _tot_cUnid;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Decimal tot_qCarga
    {
        get
        {
            return _tot_qCarga;
        }
        set
        {
            ReportPropertyChanging("tot_qCarga");
            _tot_qCarga = StructuralObject.SetValidValue(value, "tot_qCarga");
            ReportPropertyChanged("tot_qCarga");
        }
    }
    private global::System.Decimal _tot_qCarga;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String infAdic_infCpl
    {
        get
        {
            return _infAdic_infCpl;
        }
        set
        {
            ReportPropertyChanging("infAdic_infCpl");
            _infAdic_infCpl = StructuralObject.SetValidValue(value, true, "infAdic_infCpl");
            ReportPropertyChanged("infAdic_infCpl");
        }
    }
    private global::System.String _infAdic_infCpl;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String infAdic_infAdFisco
    {
        get
        {
            return _infAdic_infAdFisco;
        }
        set
        {
            ReportPropertyChanging("infAdic_infAdFisco");
            _infAdic_infAdFisco = StructuralObject.SetValidValue(value, true, "infAdic_infAdFisco");
            ReportPropertyChanged("infAdic_infAdFisco");
        }
    }
    private global::System.String _infAdic_infAdFisco;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String protMDFe_infProt_chMDFe
    {
        get
        {
            return _protMDFe_infProt_chMDFe;
        }
        set
        {
            ReportPropertyChanging("protMDFe_infProt_chMDFe");
            _protMDFe_infProt_chMDFe = StructuralObject.SetValidValue(value, true, "protMDFe_infProt_chMDFe");
            ReportPropertyChanged("protMDFe_infProt_chMDFe");
        }
    }
    private global::System.String _protMDFe_infProt_chMDFe;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.Nullable<global::System.DateTime> protMDFe_infProt_dhRecbto
    {
        get
        {
            return _protMDFe_infProt_dhRecbto;
        }
        set
        {
            ReportPropertyChanging("protMDFe_infProt_dhRecbto");
            _protMDFe_infProt_dhRecbto = StructuralObject.SetValidValue(value, "protMDFe_infProt_dhRecbto");
            ReportPropertyChanged("protMDFe_infProt_dhRecbto");
        }
    }
    private Nullable<global::System.DateTime> _protMDFe_infProt_dhRecbto;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String protMDFe_infProt_nProt
    {
        get
        {
            return _protMDFe_infProt_nProt;
        }
        set
        {
            ReportPropertyChanging("protMDFe_infProt_nProt");
            _protMDFe_infProt_nProt = StructuralObject.SetValidValue(value, true, "protMDFe_infProt_nProt");
            ReportPropertyChanged("protMDFe_infProt_nProt");
        }
    }
    private global::System.String _protMDFe_infProt_nProt;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String protMDFe_infProt_digVal
    {
        get
        {
            return _protMDFe_infProt_digVal;
        }
        set
        {
            ReportPropertyChanging("protMDFe_infProt_digVal");
            _protMDFe_infProt_digVal = StructuralObject.SetValidValue(value, true, "protMDFe_infProt_digVal");
            ReportPropertyChanged("protMDFe_infProt_digVal");
        }
    }
    private global::System.String _protMDFe_infProt_digVal;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.Nullable<global::System.DateTime> cancMDFe_dhCanc
    {
        get
        {
            return _cancMDFe_dhCanc;
        }
        set
        {
            ReportPropertyChanging("cancMDFe_dhCanc");
            _cancMDFe_dhCanc = StructuralObject.SetValidValue(value, "cancMDFe_dhCanc");
            ReportPropertyChanged("cancMDFe_dhCanc");
        }
    }
    private Nullable<global::System.DateTime> _cancMDFe_dhCanc;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String cancMDFe_xJust
    {
        get
        {
            return _cancMDFe_xJust;
        }
        set
        {
            ReportPropertyChanging("cancMDFe_xJust");
            _cancMDFe_xJust = StructuralObject.SetValidValue(value, true, "cancMDFe_xJust");
            ReportPropertyChanged("cancMDFe_xJust");
        }
    }
    private global::System.String _cancMDFe_xJust;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String cancMDFe_nProt
    {
        get
        {
            return _cancMDFe_nProt;
        }
        set
        {
            ReportPropertyChanging("cancMDFe_nProt");
            _cancMDFe_nProt = StructuralObject.SetValidValue(value, true, "cancMDFe_nProt");
            ReportPropertyChanged("cancMDFe_nProt");
        }
    }
    private global::System.String _cancMDFe_nProt;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.Nullable<global::System.DateTime> encMDFe_dhEnc
    {
        get
        {
            return _encMDFe_dhEnc;
        }
        set
        {
            ReportPropertyChanging("encMDFe_dhEnc");
            _encMDFe_dhEnc = StructuralObject.SetValidValue(value, "encMDFe_dhEnc");
            ReportPropertyChanged("encMDFe_dhEnc");
        }
    }
    private Nullable<global::System.DateTime> _encMDFe_dhEnc;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String encMDFe_nProt
    {
        get
        {
            return _encMDFe_nProt;
        }
        set
        {
            ReportPropertyChanging("encMDFe_nProt");
            _encMDFe_nProt = StructuralObject.SetValidValue(value, true, "encMDFe_nProt");
            ReportPropertyChanged("encMDFe_nProt");
        }
    }
    private global::System.String _encMDFe_nProt;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String ncpf_responsavel_ciot
    {
        get
        {
            return _ncpf_responsavel_ciot;
        }
        set
        {
            ReportPropertyChanging("ncpf_responsavel_ciot");
            _ncpf_responsavel_ciot = StructuralObject.SetValidValue(value, true, "ncpf_responsavel_ciot");
            ReportPropertyChanged("ncpf_responsavel_ciot");
        }
    }
    private global::System.String _ncpf_responsavel_ciot;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String cnpj_responsavel_ciot
    {
        get
        {
            return _cnpj_responsavel_ciot;
        }
        set
        {
            ReportPropertyChanging("cnpj_responsavel_ciot");
            _cnpj_responsavel_ciot = StructuralObject.SetValidValue(value, true, "cnpj_responsavel_ciot");
            ReportPropertyChanged("cnpj_responsavel_ciot");
        }
    }
    private global::System.String _cnpj_responsavel_ciot;


    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String nume_ciot
    {
        get
        {
            return _nume_ciot;
        }
        set
        {
            ReportPropertyChanging("nume_ciot");
            _nume_ciot = StructuralObject.SetValidValue(value, true, "nume_ciot");
            ReportPropertyChanged("nume_ciot");
        }
    }
    private global::System.String _nume_ciot;


    #endregion
}

}
