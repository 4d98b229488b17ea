/*
 * Defines an Entity Framework entity, fiscal_nfe, bound to the entity type of that name in the
 * RalritorModelo conceptual model. Each scalar value lives in a private backing field and is
 * reached through a property whose setter reports the change to the framework before and after
 * storing the value. Related entities are never held in fields: every navigation property asks the
 * entity's RelationshipManager for a reference or a collection by association name and role.
 * Createfiscal_nfe fills the key and each property the model marks non-nullable, and the class can
 * be serialized both as a data contract and through [Serializable].
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    /// <summary>
    /// [Serializable] lets runtime serialization copy the fields. The EdmEntityType namespace and
    /// name must match the conceptual model, because the framework binds this CLR type to the model
    /// type through them. IsReference = true makes DataContractSerializer write each object once
    /// and refer back to it by id, so an entity reached twice through navigation properties is not
    /// duplicated and a loop between related entities ends instead of recursing.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "RalritorModelo", Name = "fiscal_nfe")]
    [DataContract(IsReference = true)]
    public class fiscal_nfe : EntityObject
    {
        /// <summary>
        /// Backing field of the entity key. It is a plain int, so a new instance starts with key 0
        /// until codi_nfe is assigned, either directly or through Createfiscal_nfe.
        /// </summary>
        private int _codi_nfe;
        /// <summary>
        /// A short? field: null stands for a missing value, and the property's attribute marks it
        /// nullable in the model, so a NULL read back from the store comes out as null, not 0.
        /// Being short, it holds at most 32767.
        /// </summary>
        private short? _codi_empresa;
        /// <summary>
        /// String fields get no length, trimming or format check in this class; the only rule
        /// applied on assignment is the nullability flag the setter passes to SetValidValue.
        /// </summary>
        private string _situ_nfe;
        private short? _codi_cfop;
        private string _tipo_nfe_entrada_saida;
        private string _tipo_nfe_origem;
        private string _ide_cUF;
        /// <summary>
        /// ide_cNF is kept as a string while ide_nNF further down is an int?, so leading zeros
        /// survive only in the string form: "007" stays "007", but 7 stored in the int reads back
        /// as 7.
        /// </summary>
        private string _ide_cNF;
        private string _ide_indPag;
        private string _ide_mod;
        private string _ide_serie;
        private int? _ide_nNF;
        /// <summary>
        /// Dates are stored as DateTime? and passed through unchanged; nothing here strips the time
        /// part or converts time zones, so whatever time of day the caller assigns is what is kept.
        /// </summary>
        private DateTime? _ide_dEmi;
        private DateTime? _ide_dSaiEnt;
        /// <summary>
        /// The time is kept apart from ide_dSaiEnt as a TimeSpan?, so a full moment needs both: a
        /// date at midnight plus a span of 14:30:00 gives 14:30 that day. Nothing in this class
        /// combines them, and either one can be set without the other.
        /// </summary>
        private TimeSpan? _ide_hSaiEnt;
        private string _ide_tpNF;
        private int? _ide_codi_cMunFG;
        private string _ide_tpImp;
        private string _ide_tpEmis;
        private string _ide_cDV;
        private string _ide_tpAmb;
        private string _ide_finNFe;
        private string _ide_procEmi;
        private string _ide_verProc;
        /// <summary>
        /// The total_ICMSTot_ amounts are independent decimal? fields. The class never sums, rounds
        /// or cross-checks them, so each one, total_ICMSTot_vNF included, holds only what a caller
        /// stored, not a value derived from the others.
        /// </summary>
        private decimal? _total_ICMSTot_vBC;
        private decimal? _total_ICMSTot_vICMS;
        private decimal? _total_ICMSTot_vBCST;
        private decimal? _total_ICMSTot_vST;
        private decimal? _total_ICMSTot_vProd;
        private decimal? _total_ICMSTot_vFrete;
        private decimal? _total_ICMSTot_vSeg;
        private decimal? _total_ICMSTot_vDesc;
        private decimal? _total_ICMSTot_vII;
        private decimal? _total_ICMSTot_vIPI;
        private decimal? _total_ICMSTot_vPIS;
        private decimal? _total_ICMSTot_vCOFINS;
        private decimal? _total_ICMSTot_vOutro;
        private decimal? _total_ICMSTot_vNF;
        private string _transp_modFrete;
        private decimal? _transp_qVol;
        private string _transp_esp;
        /// <summary>
        /// Both transp_cnpj and transp_cpf can hold a value at the same time; nothing here makes
        /// them exclusive. The same holds for the ide_emit_ and ide_dest_ cnpj and cpf pairs
        /// further down.
        /// </summary>
        private string _transp_cnpj;
        private string _transp_cpf;
        private string _transp_ie;
        private string _transp_xNome;
        private string _transp_xEnder;
        /// <summary>
        /// transp_pesoL and transp_pesoB are separate decimal? values; neither is derived from the
        /// other or from transp_qVol, and no ordering between them is enforced.
        /// </summary>
        private decimal? _transp_pesoL;
        private decimal? _transp_pesoB;
        private string _infAdic_infCpl;
        private string _protNFe_infProt_chNFe;
        private DateTime? _protNFe_infProt_dhRecbto;
        private string _protNFe_infProt_nProt;
        private string _cancNFe_xJust;
        /// <summary>
        /// A three-state flag: null, false and true are distinct. A test such as
        /// stat_danfe_impresso == true treats null like false, so code reading it decides for
        /// itself what null means.
        /// </summary>
        private bool? _stat_danfe_impresso;
        private short? _codi_empresa_destinatario;
        private short? _codi_relacionamento_destinatario;
        private short? _codi_transportador;
        private string _infAdic_infAdFisco;
        private decimal? _transp_vServ;
        private decimal? _transp_vBCRet;
        private decimal? _transp_pICMSRet;
        private decimal? _transp_vICMSRet;
        private string _transp_CFOP;
        private string _transp_placa;
        private string _transp_cMunFG;
        private string _ide_natOp;
        private short? _codi_empresa_emitente;
        private short? _codi_relacionamento_emitente;
        private string _ide_emit_cnpj;
        private string _ide_emit_cpf;
        private string _ide_emit_xNome;
        private string _ide_emit_xFant;
        private string _ide_emit_xLgr;
        private string _ide_emit_nro;
        private string _ide_emit_xCpl;
        private string _ide_emit_xBairro;
        private short? _ide_emit_codi_municipio;
        private string _ide_emit_cep;
        private string _ide_emit_ie;
        private string _ide_dest_cnpj;
        private string _ide_dest_cpf;
        private string _ide_dest_xNome;
        private string _ide_dest_xLgr;
        private string _ide_dest_nro;
        private string _ide_dest_xCpl;
        private string _ide_dest_xBairro;
        private short? _ide_dest_codi_municipio;
        private string _ide_dest_cep;
        private string _ide_dest_ie;
        private string _ide_emit_crt;
        private string _transp_ufPlaca;
        private short? _transp_codi_municipio;
        private DateTime? _cancNFe_dhEnvio;
        private DateTime? _cancNFe_dhRetorno;
        private string _protNFe_infProt_digVal;
        private DateTime? _ide_cont_dhCont;
        private string _ide_cont_xJust;
        private string _ide_refNFe;
        private string _transp_codigo_antt;
        private DateTime? _data_sped;
        private string _tipo_destinatario;
        private string _transp_marca;
        private string _nome_txt_importacao;
        /// <summary>
        /// Unlike the other total_ICMSTot_ amounts, this one and _total_ICMSTot_vCOFINSST are plain
        /// decimals that the model marks non-nullable; an instance built without Createfiscal_nfe
        /// leaves them at 0, never null.
        /// </summary>
        private decimal _total_ICMSTot_vPISST;
        private decimal _total_ICMSTot_vCOFINSST;
        /// <summary>
        /// Non-nullable int, so 0 is its default on a new instance and cannot be told apart from a
        /// value that was never assigned.
        /// </summary>
        private int _codi_embarque_grao_comercial;
        /// <summary>
        /// Non-nullable bools start as false on a new instance, the same state as an explicit
        /// false.
        /// </summary>
        private bool _stat_emissao_sefaz;
        private bool _stat_retirada_balcao;
        /// <summary>
        /// One of two string fields whose properties pass false to SetValidValue, so assigning null
        /// through the property throws. The field itself still starts out null on an instance made
        /// with new until a value is set.
        /// </summary>
        private string _tipo_ind_emit;
        private string _ide_xPag;
        private string _tipo_destino_mercadoria;
        /// <summary>
        /// Last backing field; like _tipo_ind_emit it sits behind a property that refuses null, and
        /// Createfiscal_nfe takes it as a required argument.
        /// </summary>
        private string _tipo_operacao_presencial;

        /// <summary>
        /// Builds an instance with the key and every property the model marks non-nullable, going
        /// through the public setters so each value passes SetValidValue and raises change
        /// notifications; nullable properties keep their defaults. A null tipo_ind_emit or
        /// tipo_operacao_presencial throws inside a setter, so no half-filled object reaches the
        /// caller: Createfiscal_nfe(1, 0m, 0m, 0, false, false, null, "x") fails at the
        /// tipo_ind_emit assignment after the first six values were set on an object that is then
        /// discarded.
        /// </summary>
        public static fiscal_nfe Createfiscal_nfe(int codi_nfe, decimal total_ICMSTot_vPISST, decimal total_ICMSTot_vCOFINSST, int codi_embarque_grao_comercial, bool stat_emissao_sefaz, bool stat_retirada_balcao, string tipo_ind_emit, string tipo_operacao_presencial)
        {
            // A freshly constructed entity belongs to no context, so the assignments below only
            // store values and fire notifications; persisting it still requires adding it to a
            // context.
            fiscal_nfe fiscal_nfe = new fiscal_nfe();
            fiscal_nfe.codi_nfe = codi_nfe;
            fiscal_nfe.total_ICMSTot_vPISST = total_ICMSTot_vPISST;
            fiscal_nfe.total_ICMSTot_vCOFINSST = total_ICMSTot_vCOFINSST;
            fiscal_nfe.codi_embarque_grao_comercial = codi_embarque_grao_comercial;
            fiscal_nfe.stat_emissao_sefaz = stat_emissao_sefaz;
            fiscal_nfe.stat_retirada_balcao = stat_retirada_balcao;
            // The two string arguments come last and tipo_ind_emit is set first, so when both are
            // null the exception names tipo_ind_emit; the numeric and bool values before them
            // cannot fail.
            fiscal_nfe.tipo_ind_emit = tipo_ind_emit;
            fiscal_nfe.tipo_operacao_presencial = tipo_operacao_presencial;
            return fiscal_nfe;
        }

        /// <summary>
        /// EntityKeyProperty = true makes codi_nfe the entity key: a context identifies this object
        /// by it, so two instances with the same codi_nfe cannot be tracked together in one
        /// context.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int codi_nfe
        {
            // Getters return the backing field directly and never call the tracker, so reading any
            // scalar property leaves the entity's state as it was.
            get
            {
                return _codi_nfe;
            }
            set
            {
                // Returns early when the value is unchanged. The framework rejects changing a key
                // property on an entity it tracks while the change is being reported, so this
                // check lets code assign the same key again, such as 42 onto an entity whose key
                // is already 42, without reaching that path; any different value still goes
                // through.
                if (_codi_nfe == value)
                    return;
                // ReportPropertyChanging has to run before the field is written, because that is
                // where the tracker records the current value as the original;
                // ReportPropertyChanged after the write marks the property modified. Writing the
                // field without this pair would bypass change tracking, and the new value would
                // not be saved as a change.
                ReportPropertyChanging("codi_nfe");
                // For an int, SetValidValue returns the value unchanged, so no range rule applies
                // here: 0 and negative keys are accepted as they are.
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                // The name string must match the property's name in the model exactly, since the
                // framework looks the property up by it; renaming the property without updating
                // all three strings breaks tracking for it.
                ReportPropertyChanged("codi_nfe");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // There is no equality check here, unlike codi_nfe: every assignment raises both
                // notifications, including codi_empresa = codi_empresa with the value unchanged.
                // The same holds for every scalar property after this one.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string situ_nfe
        {
            get
            {
                return _situ_nfe;
            }
            set
            {
                ReportPropertyChanging("situ_nfe");
                // Passing true selects the string overload that accepts null; with false, as for
                // tipo_ind_emit, a null would throw. An empty string passes either way, since only
                // null is checked.
                _situ_nfe = StructuralObject.SetValidValue(value, true, "situ_nfe");
                ReportPropertyChanged("situ_nfe");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? codi_cfop
        {
            get
            {
                return _codi_cfop;
            }
            set
            {
                ReportPropertyChanging("codi_cfop");
                // codi_cfop is stored on its own. This setter neither reads nor writes the
                // fiscal_cfop navigation property, and that property's setter does not touch this
                // field, so the two are kept in step by code outside this class or by the
                // framework, not here.
                _codi_cfop = StructuralObject.SetValidValue(value, "codi_cfop");
                ReportPropertyChanged("codi_cfop");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string tipo_nfe_entrada_saida
        {
            get
            {
                return _tipo_nfe_entrada_saida;
            }
            set
            {
                ReportPropertyChanging("tipo_nfe_entrada_saida");
                _tipo_nfe_entrada_saida = StructuralObject.SetValidValue(value, true, "tipo_nfe_entrada_saida");
                ReportPropertyChanged("tipo_nfe_entrada_saida");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string tipo_nfe_origem
        {
            get
            {
                return _tipo_nfe_origem;
            }
            set
            {
                ReportPropertyChanging("tipo_nfe_origem");
                _tipo_nfe_origem = StructuralObject.SetValidValue(value, true, "tipo_nfe_origem");
                ReportPropertyChanged("tipo_nfe_origem");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_cUF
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_cNF
        {
            get
            {
                return _ide_cNF;
            }
            set
            {
                ReportPropertyChanging("ide_cNF");
                _ide_cNF = StructuralObject.SetValidValue(value, true, "ide_cNF");
                ReportPropertyChanged("ide_cNF");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_indPag
        {
            get
            {
                return _ide_indPag;
            }
            set
            {
                ReportPropertyChanging("ide_indPag");
                _ide_indPag = StructuralObject.SetValidValue(value, true, "ide_indPag");
                ReportPropertyChanged("ide_indPag");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_mod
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_serie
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? ide_nNF
        {
            get
            {
                return _ide_nNF;
            }
            set
            {
                ReportPropertyChanging("ide_nNF");
                // The nullable overload of SetValidValue passes null through, so clearing ide_nNF
                // stores null rather than 0.
                _ide_nNF = StructuralObject.SetValidValue(value, "ide_nNF");
                ReportPropertyChanged("ide_nNF");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? ide_dEmi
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? ide_dSaiEnt
        {
            get
            {
                return _ide_dSaiEnt;
            }
            set
            {
                ReportPropertyChanging("ide_dSaiEnt");
                _ide_dSaiEnt = StructuralObject.SetValidValue(value, "ide_dSaiEnt");
                ReportPropertyChanged("ide_dSaiEnt");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public TimeSpan? ide_hSaiEnt
        {
            get
            {
                return _ide_hSaiEnt;
            }
            set
            {
                ReportPropertyChanging("ide_hSaiEnt");
                _ide_hSaiEnt = StructuralObject.SetValidValue(value, "ide_hSaiEnt");
                ReportPropertyChanged("ide_hSaiEnt");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_tpNF
        {
            get
            {
                return _ide_tpNF;
            }
            set
            {
                ReportPropertyChanging("ide_tpNF");
                _ide_tpNF = StructuralObject.SetValidValue(value, true, "ide_tpNF");
                ReportPropertyChanged("ide_tpNF");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public int? ide_codi_cMunFG
        {
            get
            {
                return _ide_codi_cMunFG;
            }
            set
            {
                ReportPropertyChanging("ide_codi_cMunFG");
                _ide_codi_cMunFG = StructuralObject.SetValidValue(value, "ide_codi_cMunFG");
                ReportPropertyChanged("ide_codi_cMunFG");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_tpImp
        {
            get
            {
                return _ide_tpImp;
            }
            set
            {
                ReportPropertyChanging("ide_tpImp");
                _ide_tpImp = StructuralObject.SetValidValue(value, true, "ide_tpImp");
                ReportPropertyChanged("ide_tpImp");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_tpEmis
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_cDV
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_tpAmb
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_finNFe
        {
            get
            {
                return _ide_finNFe;
            }
            set
            {
                ReportPropertyChanging("ide_finNFe");
                _ide_finNFe = StructuralObject.SetValidValue(value, true, "ide_finNFe");
                ReportPropertyChanged("ide_finNFe");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_procEmi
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_verProc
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vBC
        {
            get
            {
                return _total_ICMSTot_vBC;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vBC");
                _total_ICMSTot_vBC = StructuralObject.SetValidValue(value, "total_ICMSTot_vBC");
                ReportPropertyChanged("total_ICMSTot_vBC");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vICMS
        {
            get
            {
                return _total_ICMSTot_vICMS;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vICMS");
                _total_ICMSTot_vICMS = StructuralObject.SetValidValue(value, "total_ICMSTot_vICMS");
                ReportPropertyChanged("total_ICMSTot_vICMS");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vBCST
        {
            get
            {
                return _total_ICMSTot_vBCST;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vBCST");
                _total_ICMSTot_vBCST = StructuralObject.SetValidValue(value, "total_ICMSTot_vBCST");
                ReportPropertyChanged("total_ICMSTot_vBCST");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vST
        {
            get
            {
                return _total_ICMSTot_vST;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vST");
                _total_ICMSTot_vST = StructuralObject.SetValidValue(value, "total_ICMSTot_vST");
                ReportPropertyChanged("total_ICMSTot_vST");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vProd
        {
            get
            {
                return _total_ICMSTot_vProd;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vProd");
                _total_ICMSTot_vProd = StructuralObject.SetValidValue(value, "total_ICMSTot_vProd");
                ReportPropertyChanged("total_ICMSTot_vProd");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vFrete
        {
            get
            {
                return _total_ICMSTot_vFrete;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vFrete");
                _total_ICMSTot_vFrete = StructuralObject.SetValidValue(value, "total_ICMSTot_vFrete");
                ReportPropertyChanged("total_ICMSTot_vFrete");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vSeg
        {
            get
            {
                return _total_ICMSTot_vSeg;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vSeg");
                _total_ICMSTot_vSeg = StructuralObject.SetValidValue(value, "total_ICMSTot_vSeg");
                ReportPropertyChanged("total_ICMSTot_vSeg");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vDesc
        {
            get
            {
                return _total_ICMSTot_vDesc;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vDesc");
                _total_ICMSTot_vDesc = StructuralObject.SetValidValue(value, "total_ICMSTot_vDesc");
                ReportPropertyChanged("total_ICMSTot_vDesc");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vII
        {
            get
            {
                return _total_ICMSTot_vII;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vII");
                _total_ICMSTot_vII = StructuralObject.SetValidValue(value, "total_ICMSTot_vII");
                ReportPropertyChanged("total_ICMSTot_vII");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vIPI
        {
            get
            {
                return _total_ICMSTot_vIPI;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vIPI");
                _total_ICMSTot_vIPI = StructuralObject.SetValidValue(value, "total_ICMSTot_vIPI");
                ReportPropertyChanged("total_ICMSTot_vIPI");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vPIS
        {
            get
            {
                return _total_ICMSTot_vPIS;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vPIS");
                _total_ICMSTot_vPIS = StructuralObject.SetValidValue(value, "total_ICMSTot_vPIS");
                ReportPropertyChanged("total_ICMSTot_vPIS");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vCOFINS
        {
            get
            {
                return _total_ICMSTot_vCOFINS;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vCOFINS");
                _total_ICMSTot_vCOFINS = StructuralObject.SetValidValue(value, "total_ICMSTot_vCOFINS");
                ReportPropertyChanged("total_ICMSTot_vCOFINS");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vOutro
        {
            get
            {
                return _total_ICMSTot_vOutro;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vOutro");
                _total_ICMSTot_vOutro = StructuralObject.SetValidValue(value, "total_ICMSTot_vOutro");
                ReportPropertyChanged("total_ICMSTot_vOutro");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? total_ICMSTot_vNF
        {
            get
            {
                return _total_ICMSTot_vNF;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vNF");
                // Stored exactly as given. Setting total_ICMSTot_vProd to 100 and
                // total_ICMSTot_vDesc to 10 leaves total_ICMSTot_vNF at null, or at its previous
                // value, until a caller assigns it.
                _total_ICMSTot_vNF = StructuralObject.SetValidValue(value, "total_ICMSTot_vNF");
                ReportPropertyChanged("total_ICMSTot_vNF");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_modFrete
        {
            get
            {
                return _transp_modFrete;
            }
            set
            {
                ReportPropertyChanging("transp_modFrete");
                _transp_modFrete = StructuralObject.SetValidValue(value, true, "transp_modFrete");
                ReportPropertyChanged("transp_modFrete");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? transp_qVol
        {
            get
            {
                return _transp_qVol;
            }
            set
            {
                ReportPropertyChanging("transp_qVol");
                _transp_qVol = StructuralObject.SetValidValue(value, "transp_qVol");
                ReportPropertyChanged("transp_qVol");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_esp
        {
            get
            {
                return _transp_esp;
            }
            set
            {
                ReportPropertyChanging("transp_esp");
                _transp_esp = StructuralObject.SetValidValue(value, true, "transp_esp");
                ReportPropertyChanged("transp_esp");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_cnpj
        {
            get
            {
                return _transp_cnpj;
            }
            set
            {
                ReportPropertyChanging("transp_cnpj");
                _transp_cnpj = StructuralObject.SetValidValue(value, true, "transp_cnpj");
                ReportPropertyChanged("transp_cnpj");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_cpf
        {
            get
            {
                return _transp_cpf;
            }
            set
            {
                ReportPropertyChanging("transp_cpf");
                _transp_cpf = StructuralObject.SetValidValue(value, true, "transp_cpf");
                ReportPropertyChanged("transp_cpf");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_ie
        {
            get
            {
                return _transp_ie;
            }
            set
            {
                ReportPropertyChanging("transp_ie");
                _transp_ie = StructuralObject.SetValidValue(value, true, "transp_ie");
                ReportPropertyChanged("transp_ie");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_xNome
        {
            get
            {
                return _transp_xNome;
            }
            set
            {
                ReportPropertyChanging("transp_xNome");
                _transp_xNome = StructuralObject.SetValidValue(value, true, "transp_xNome");
                ReportPropertyChanged("transp_xNome");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_xEnder
        {
            get
            {
                return _transp_xEnder;
            }
            set
            {
                ReportPropertyChanging("transp_xEnder");
                _transp_xEnder = StructuralObject.SetValidValue(value, true, "transp_xEnder");
                ReportPropertyChanged("transp_xEnder");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? transp_pesoL
        {
            get
            {
                return _transp_pesoL;
            }
            set
            {
                ReportPropertyChanging("transp_pesoL");
                _transp_pesoL = StructuralObject.SetValidValue(value, "transp_pesoL");
                ReportPropertyChanged("transp_pesoL");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? transp_pesoB
        {
            get
            {
                return _transp_pesoB;
            }
            set
            {
                ReportPropertyChanging("transp_pesoB");
                _transp_pesoB = StructuralObject.SetValidValue(value, "transp_pesoB");
                ReportPropertyChanged("transp_pesoB");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string infAdic_infCpl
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string protNFe_infProt_chNFe
        {
            get
            {
                return _protNFe_infProt_chNFe;
            }
            set
            {
                ReportPropertyChanging("protNFe_infProt_chNFe");
                _protNFe_infProt_chNFe = StructuralObject.SetValidValue(value, true, "protNFe_infProt_chNFe");
                ReportPropertyChanged("protNFe_infProt_chNFe");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? protNFe_infProt_dhRecbto
        {
            get
            {
                return _protNFe_infProt_dhRecbto;
            }
            set
            {
                ReportPropertyChanging("protNFe_infProt_dhRecbto");
                _protNFe_infProt_dhRecbto = StructuralObject.SetValidValue(value, "protNFe_infProt_dhRecbto");
                ReportPropertyChanged("protNFe_infProt_dhRecbto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string protNFe_infProt_nProt
        {
            get
            {
                return _protNFe_infProt_nProt;
            }
            set
            {
                ReportPropertyChanging("protNFe_infProt_nProt");
                _protNFe_infProt_nProt = StructuralObject.SetValidValue(value, true, "protNFe_infProt_nProt");
                ReportPropertyChanged("protNFe_infProt_nProt");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string cancNFe_xJust
        {
            get
            {
                return _cancNFe_xJust;
            }
            set
            {
                ReportPropertyChanging("cancNFe_xJust");
                _cancNFe_xJust = StructuralObject.SetValidValue(value, true, "cancNFe_xJust");
                ReportPropertyChanged("cancNFe_xJust");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public bool? stat_danfe_impresso
        {
            get
            {
                return _stat_danfe_impresso;
            }
            set
            {
                ReportPropertyChanging("stat_danfe_impresso");
                // SetValidValue on a bool? keeps null as null; nothing coerces it to false.
                _stat_danfe_impresso = StructuralObject.SetValidValue(value, "stat_danfe_impresso");
                ReportPropertyChanged("stat_danfe_impresso");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? codi_empresa_destinatario
        {
            get
            {
                return _codi_empresa_destinatario;
            }
            set
            {
                ReportPropertyChanging("codi_empresa_destinatario");
                // codi_empresa_destinatario and codi_relacionamento_destinatario are scalars next
                // to the sistema_empresa_destinatario and geral_relacionamento_destinatario
                // navigation properties; none of these setters updates the others, so assigning
                // one side leaves the other as it was.
                _codi_empresa_destinatario = StructuralObject.SetValidValue(value, "codi_empresa_destinatario");
                ReportPropertyChanged("codi_empresa_destinatario");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? codi_relacionamento_destinatario
        {
            get
            {
                return _codi_relacionamento_destinatario;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento_destinatario");
                _codi_relacionamento_destinatario = StructuralObject.SetValidValue(value, "codi_relacionamento_destinatario");
                ReportPropertyChanged("codi_relacionamento_destinatario");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                ReportPropertyChanging("codi_transportador");
                // codi_transportador and the geral_transportador navigation property are likewise
                // separate members; assigning one does not change the other.
                _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string infAdic_infAdFisco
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? transp_vServ
        {
            get
            {
                return _transp_vServ;
            }
            set
            {
                ReportPropertyChanging("transp_vServ");
                // The transp_ amounts are stored independently: transp_vBCRet 1000 and
                // transp_pICMSRet 12 leave transp_vICMSRet at whatever was assigned, since nothing
                // here computes it.
                _transp_vServ = StructuralObject.SetValidValue(value, "transp_vServ");
                ReportPropertyChanged("transp_vServ");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? transp_vBCRet
        {
            get
            {
                return _transp_vBCRet;
            }
            set
            {
                ReportPropertyChanging("transp_vBCRet");
                _transp_vBCRet = StructuralObject.SetValidValue(value, "transp_vBCRet");
                ReportPropertyChanged("transp_vBCRet");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? transp_pICMSRet
        {
            get
            {
                return _transp_pICMSRet;
            }
            set
            {
                ReportPropertyChanging("transp_pICMSRet");
                _transp_pICMSRet = StructuralObject.SetValidValue(value, "transp_pICMSRet");
                ReportPropertyChanged("transp_pICMSRet");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public decimal? transp_vICMSRet
        {
            get
            {
                return _transp_vICMSRet;
            }
            set
            {
                ReportPropertyChanging("transp_vICMSRet");
                _transp_vICMSRet = StructuralObject.SetValidValue(value, "transp_vICMSRet");
                ReportPropertyChanged("transp_vICMSRet");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_CFOP
        {
            get
            {
                return _transp_CFOP;
            }
            set
            {
                ReportPropertyChanging("transp_CFOP");
                // transp_CFOP is a string while codi_cfop is a short?; they are separate values
                // and nothing converts between them. The same split exists between transp_cMunFG,
                // a string, and ide_codi_cMunFG, an int?.
                _transp_CFOP = StructuralObject.SetValidValue(value, true, "transp_CFOP");
                ReportPropertyChanged("transp_CFOP");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_placa
        {
            get
            {
                return _transp_placa;
            }
            set
            {
                ReportPropertyChanging("transp_placa");
                _transp_placa = StructuralObject.SetValidValue(value, true, "transp_placa");
                ReportPropertyChanged("transp_placa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_cMunFG
        {
            get
            {
                return _transp_cMunFG;
            }
            set
            {
                ReportPropertyChanging("transp_cMunFG");
                _transp_cMunFG = StructuralObject.SetValidValue(value, true, "transp_cMunFG");
                ReportPropertyChanged("transp_cMunFG");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_natOp
        {
            get
            {
                return _ide_natOp;
            }
            set
            {
                ReportPropertyChanging("ide_natOp");
                _ide_natOp = StructuralObject.SetValidValue(value, true, "ide_natOp");
                ReportPropertyChanged("ide_natOp");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? codi_empresa_emitente
        {
            get
            {
                return _codi_empresa_emitente;
            }
            set
            {
                ReportPropertyChanging("codi_empresa_emitente");
                // codi_empresa_emitente and codi_relacionamento_emitente pair with the
                // sistema_empresa_emitente and geral_relacionamento_emitente navigation
                // properties, and like the destinatario pair they are not synchronised by this
                // class. codi_empresa is a third, separate short?.
                _codi_empresa_emitente = StructuralObject.SetValidValue(value, "codi_empresa_emitente");
                ReportPropertyChanged("codi_empresa_emitente");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? codi_relacionamento_emitente
        {
            get
            {
                return _codi_relacionamento_emitente;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento_emitente");
                _codi_relacionamento_emitente = StructuralObject.SetValidValue(value, "codi_relacionamento_emitente");
                ReportPropertyChanged("codi_relacionamento_emitente");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_emit_cnpj
        {
            get
            {
                return _ide_emit_cnpj;
            }
            set
            {
                ReportPropertyChanging("ide_emit_cnpj");
                _ide_emit_cnpj = StructuralObject.SetValidValue(value, true, "ide_emit_cnpj");
                ReportPropertyChanged("ide_emit_cnpj");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_emit_cpf
        {
            get
            {
                return _ide_emit_cpf;
            }
            set
            {
                ReportPropertyChanging("ide_emit_cpf");
                _ide_emit_cpf = StructuralObject.SetValidValue(value, true, "ide_emit_cpf");
                ReportPropertyChanged("ide_emit_cpf");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_emit_xNome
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_emit_xFant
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_emit_xLgr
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_emit_nro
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_emit_xCpl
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_emit_xBairro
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

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? ide_emit_codi_municipio
        {
            get
            {
                return _ide_emit_codi_municipio;
            }
            set
            {
                ReportPropertyChanging("ide_emit_codi_municipio");
                // The municipality codes for emitente, destinatario and transportador are short?,
                // capping them at 32767, while ide_codi_cMunFG is an int?; a value above 32767
                // fits only the latter. None of the three is tied to its sistema_municipio
                // navigation property here.
                _ide_emit_codi_municipio = StructuralObject.SetValidValue(value, "ide_emit_codi_municipio");
                ReportPropertyChanged("ide_emit_codi_municipio");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_emit_cep
        {
            get
            {
                return _ide_emit_cep;
            }
            set
            {
                ReportPropertyChanging("ide_emit_cep");
                _ide_emit_cep = StructuralObject.SetValidValue(value, true, "ide_emit_cep");
                ReportPropertyChanged("ide_emit_cep");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_emit_ie
        {
            get
            {
                return _ide_emit_ie;
            }
            set
            {
                ReportPropertyChanging("ide_emit_ie");
                _ide_emit_ie = StructuralObject.SetValidValue(value, true, "ide_emit_ie");
                ReportPropertyChanged("ide_emit_ie");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_dest_cnpj
        {
            get
            {
                return _ide_dest_cnpj;
            }
            set
            {
                ReportPropertyChanging("ide_dest_cnpj");
                _ide_dest_cnpj = StructuralObject.SetValidValue(value, true, "ide_dest_cnpj");
                ReportPropertyChanged("ide_dest_cnpj");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_dest_cpf
        {
            get
            {
                return _ide_dest_cpf;
            }
            set
            {
                ReportPropertyChanging("ide_dest_cpf");
                _ide_dest_cpf = StructuralObject.SetValidValue(value, true, "ide_dest_cpf");
                ReportPropertyChanged("ide_dest_cpf");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_dest_xNome
        {
            get
            {
                return _ide_dest_xNome;
            }
            set
            {
                ReportPropertyChanging("ide_dest_xNome");
                _ide_dest_xNome = StructuralObject.SetValidValue(value, true, "ide_dest_xNome");
                ReportPropertyChanged("ide_dest_xNome");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_dest_xLgr
        {
            get
            {
                return _ide_dest_xLgr;
            }
            set
            {
                ReportPropertyChanging("ide_dest_xLgr");
                _ide_dest_xLgr = StructuralObject.SetValidValue(value, true, "ide_dest_xLgr");
                ReportPropertyChanged("ide_dest_xLgr");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_dest_nro
        {
            get
            {
                return _ide_dest_nro;
            }
            set
            {
                ReportPropertyChanging("ide_dest_nro");
                _ide_dest_nro = StructuralObject.SetValidValue(value, true, "ide_dest_nro");
                ReportPropertyChanged("ide_dest_nro");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_dest_xCpl
        {
            get
            {
                return _ide_dest_xCpl;
            }
            set
            {
                ReportPropertyChanging("ide_dest_xCpl");
                _ide_dest_xCpl = StructuralObject.SetValidValue(value, true, "ide_dest_xCpl");
                ReportPropertyChanged("ide_dest_xCpl");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_dest_xBairro
        {
            get
            {
                return _ide_dest_xBairro;
            }
            set
            {
                ReportPropertyChanging("ide_dest_xBairro");
                _ide_dest_xBairro = StructuralObject.SetValidValue(value, true, "ide_dest_xBairro");
                ReportPropertyChanged("ide_dest_xBairro");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? ide_dest_codi_municipio
        {
            get
            {
                return _ide_dest_codi_municipio;
            }
            set
            {
                ReportPropertyChanging("ide_dest_codi_municipio");
                _ide_dest_codi_municipio = StructuralObject.SetValidValue(value, "ide_dest_codi_municipio");
                ReportPropertyChanged("ide_dest_codi_municipio");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_dest_cep
        {
            get
            {
                return _ide_dest_cep;
            }
            set
            {
                ReportPropertyChanging("ide_dest_cep");
                _ide_dest_cep = StructuralObject.SetValidValue(value, true, "ide_dest_cep");
                ReportPropertyChanged("ide_dest_cep");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_dest_ie
        {
            get
            {
                return _ide_dest_ie;
            }
            set
            {
                ReportPropertyChanging("ide_dest_ie");
                _ide_dest_ie = StructuralObject.SetValidValue(value, true, "ide_dest_ie");
                ReportPropertyChanged("ide_dest_ie");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_emit_crt
        {
            get
            {
                return _ide_emit_crt;
            }
            set
            {
                ReportPropertyChanging("ide_emit_crt");
                _ide_emit_crt = StructuralObject.SetValidValue(value, true, "ide_emit_crt");
                ReportPropertyChanged("ide_emit_crt");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_ufPlaca
        {
            get
            {
                return _transp_ufPlaca;
            }
            set
            {
                ReportPropertyChanging("transp_ufPlaca");
                _transp_ufPlaca = StructuralObject.SetValidValue(value, true, "transp_ufPlaca");
                ReportPropertyChanged("transp_ufPlaca");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public short? transp_codi_municipio
        {
            get
            {
                return _transp_codi_municipio;
            }
            set
            {
                ReportPropertyChanging("transp_codi_municipio");
                _transp_codi_municipio = StructuralObject.SetValidValue(value, "transp_codi_municipio");
                ReportPropertyChanged("transp_codi_municipio");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? cancNFe_dhEnvio
        {
            get
            {
                return _cancNFe_dhEnvio;
            }
            set
            {
                ReportPropertyChanging("cancNFe_dhEnvio");
                // cancNFe_dhEnvio, cancNFe_dhRetorno and cancNFe_xJust are independent: nothing
                // requires the return time to follow the send time, or any of the three to be set
                // together.
                _cancNFe_dhEnvio = StructuralObject.SetValidValue(value, "cancNFe_dhEnvio");
                ReportPropertyChanged("cancNFe_dhEnvio");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? cancNFe_dhRetorno
        {
            get
            {
                return _cancNFe_dhRetorno;
            }
            set
            {
                ReportPropertyChanging("cancNFe_dhRetorno");
                _cancNFe_dhRetorno = StructuralObject.SetValidValue(value, "cancNFe_dhRetorno");
                ReportPropertyChanged("cancNFe_dhRetorno");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string protNFe_infProt_digVal
        {
            get
            {
                return _protNFe_infProt_digVal;
            }
            set
            {
                ReportPropertyChanging("protNFe_infProt_digVal");
                _protNFe_infProt_digVal = StructuralObject.SetValidValue(value, true, "protNFe_infProt_digVal");
                ReportPropertyChanged("protNFe_infProt_digVal");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? ide_cont_dhCont
        {
            get
            {
                return _ide_cont_dhCont;
            }
            set
            {
                ReportPropertyChanging("ide_cont_dhCont");
                // ide_cont_dhCont and ide_cont_xJust are likewise independent; setting one neither
                // requires nor fills the other.
                _ide_cont_dhCont = StructuralObject.SetValidValue(value, "ide_cont_dhCont");
                ReportPropertyChanged("ide_cont_dhCont");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_cont_xJust
        {
            get
            {
                return _ide_cont_xJust;
            }
            set
            {
                ReportPropertyChanging("ide_cont_xJust");
                _ide_cont_xJust = StructuralObject.SetValidValue(value, true, "ide_cont_xJust");
                ReportPropertyChanged("ide_cont_xJust");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_refNFe
        {
            get
            {
                return _ide_refNFe;
            }
            set
            {
                ReportPropertyChanging("ide_refNFe");
                _ide_refNFe = StructuralObject.SetValidValue(value, true, "ide_refNFe");
                ReportPropertyChanged("ide_refNFe");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_codigo_antt
        {
            get
            {
                return _transp_codigo_antt;
            }
            set
            {
                ReportPropertyChanging("transp_codigo_antt");
                _transp_codigo_antt = StructuralObject.SetValidValue(value, true, "transp_codigo_antt");
                ReportPropertyChanged("transp_codigo_antt");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public DateTime? data_sped
        {
            get
            {
                return _data_sped;
            }
            set
            {
                ReportPropertyChanging("data_sped");
                _data_sped = StructuralObject.SetValidValue(value, "data_sped");
                ReportPropertyChanged("data_sped");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string tipo_destinatario
        {
            get
            {
                return _tipo_destinatario;
            }
            set
            {
                ReportPropertyChanging("tipo_destinatario");
                _tipo_destinatario = StructuralObject.SetValidValue(value, true, "tipo_destinatario");
                ReportPropertyChanged("tipo_destinatario");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string transp_marca
        {
            get
            {
                return _transp_marca;
            }
            set
            {
                ReportPropertyChanging("transp_marca");
                _transp_marca = StructuralObject.SetValidValue(value, true, "transp_marca");
                ReportPropertyChanged("transp_marca");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string nome_txt_importacao
        {
            get
            {
                return _nome_txt_importacao;
            }
            set
            {
                ReportPropertyChanging("nome_txt_importacao");
                _nome_txt_importacao = StructuralObject.SetValidValue(value, true, "nome_txt_importacao");
                ReportPropertyChanged("nome_txt_importacao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal total_ICMSTot_vPISST
        {
            get
            {
                return _total_ICMSTot_vPISST;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vPISST");
                // A plain decimal that the model marks non-nullable, matching the non-nullable CLR
                // type; Createfiscal_nfe takes it as a parameter, and an instance built with new
                // has 0 here.
                _total_ICMSTot_vPISST = StructuralObject.SetValidValue(value, "total_ICMSTot_vPISST");
                ReportPropertyChanged("total_ICMSTot_vPISST");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public decimal total_ICMSTot_vCOFINSST
        {
            get
            {
                return _total_ICMSTot_vCOFINSST;
            }
            set
            {
                ReportPropertyChanging("total_ICMSTot_vCOFINSST");
                _total_ICMSTot_vCOFINSST = StructuralObject.SetValidValue(value, "total_ICMSTot_vCOFINSST");
                ReportPropertyChanged("total_ICMSTot_vCOFINSST");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int codi_embarque_grao_comercial
        {
            get
            {
                return _codi_embarque_grao_comercial;
            }
            set
            {
                // 0 is stored like any other value, and the model gives no null for this property,
                // so code reading it cannot tell 0 from never set.
                ReportPropertyChanging("codi_embarque_grao_comercial");
                _codi_embarque_grao_comercial = StructuralObject.SetValidValue(value, "codi_embarque_grao_comercial");
                ReportPropertyChanged("codi_embarque_grao_comercial");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool stat_emissao_sefaz
        {
            get
            {
                return _stat_emissao_sefaz;
            }
            set
            {
                ReportPropertyChanging("stat_emissao_sefaz");
                // A plain bool: false after construction and false after an explicit assignment
                // are the same state.
                _stat_emissao_sefaz = StructuralObject.SetValidValue(value, "stat_emissao_sefaz");
                ReportPropertyChanged("stat_emissao_sefaz");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool stat_retirada_balcao
        {
            get
            {
                return _stat_retirada_balcao;
            }
            set
            {
                ReportPropertyChanging("stat_retirada_balcao");
                _stat_retirada_balcao = StructuralObject.SetValidValue(value, "stat_retirada_balcao");
                ReportPropertyChanged("stat_retirada_balcao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string tipo_ind_emit
        {
            get
            {
                return _tipo_ind_emit;
            }
            set
            {
                ReportPropertyChanging("tipo_ind_emit");
                // Passing false makes SetValidValue throw on null. ReportPropertyChanging has
                // already run by then, so a null throws between the two notifications: the field
                // keeps its old value and ReportPropertyChanged is not called.
                _tipo_ind_emit = StructuralObject.SetValidValue(value, false, "tipo_ind_emit");
                ReportPropertyChanged("tipo_ind_emit");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string ide_xPag
        {
            get
            {
                return _ide_xPag;
            }
            set
            {
                ReportPropertyChanging("ide_xPag");
                _ide_xPag = StructuralObject.SetValidValue(value, true, "ide_xPag");
                ReportPropertyChanged("ide_xPag");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string tipo_destino_mercadoria
        {
            get
            {
                return _tipo_destino_mercadoria;
            }
            set
            {
                ReportPropertyChanging("tipo_destino_mercadoria");
                _tipo_destino_mercadoria = StructuralObject.SetValidValue(value, true, "tipo_destino_mercadoria");
                ReportPropertyChanged("tipo_destino_mercadoria");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string tipo_operacao_presencial
        {
            get
            {
                return _tipo_operacao_presencial;
            }
            set
            {
                ReportPropertyChanging("tipo_operacao_presencial");
                // Same rule as tipo_ind_emit: null is refused, while an empty string is accepted
                // because only null is checked.
                _tipo_operacao_presencial = StructuralObject.SetValidValue(value, false, "tipo_operacao_presencial");
                ReportPropertyChanged("tipo_operacao_presencial");
            }
        }

        /// <summary>
        /// EdmRelationshipNavigationProperty binds this property to the association and target role
        /// in the model. XmlIgnore and SoapIgnore keep XML and SOAP serialization from walking into
        /// related entities, while DataMember still includes them in data-contract serialization,
        /// where IsReference on the class handles objects reached more than once.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_nfefiscal_nfe_item", "fiscal_nfe_item")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<fiscal_nfe_item> fiscal_nfe_item
        {
            get
            {
                // No field caches the collection: each read asks the RelationshipManager for it by
                // qualified association name and target role. An empty collection may just mean
                // the items were not loaded; EntityCollection exposes IsLoaded and Load for that.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_nfe_item>("RalritorModelo.fiscal_nfefiscal_nfe_item", "fiscal_nfe_item");
            }
            set
            {
                // A null assignment is ignored, so a deserializer that supplies no collection
                // leaves the current one in place; a non-null collection is handed to
                // InitializeRelatedCollection for this association and role.
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_nfe_item>("RalritorModelo.fiscal_nfefiscal_nfe_item", "fiscal_nfe_item", value);
            }
        }

        /// <summary>
        /// The association name fiscal_cfopfiscal_nfe and role fiscal_cfop recur in every
        /// RelationshipManager call of this property and of fiscal_cfopReference; the strings must
        /// stay identical, or the two properties would reach different relationships or fail at run
        /// time.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_cfopfiscal_nfe", "fiscal_cfop")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public fiscal_cfop fiscal_cfop
        {
            get
            {
                // Unwraps EntityReference.Value, so the result is null when no fiscal_cfop is
                // related or when it has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cfop>("RalritorModelo.fiscal_cfopfiscal_nfe", "fiscal_cfop").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cfop>("RalritorModelo.fiscal_cfopfiscal_nfe", "fiscal_cfop").Value = value;
            }
        }

        /// <summary>
        /// Hidden from property grids and designer binding lists. The EntityReference gives access
        /// to Load, IsLoaded and EntityKey, which the plain fiscal_cfop property does not expose.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<fiscal_cfop> fiscal_cfopReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cfop>("RalritorModelo.fiscal_cfopfiscal_nfe", "fiscal_cfop");
            }
            set
            {
                // Null is ignored; a non-null reference, such as one rebuilt by data-contract
                // deserialization through this DataMember, is bound to this entity by
                // InitializeRelatedReference.
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_cfop>("RalritorModelo.fiscal_cfopfiscal_nfe", "fiscal_cfop", value);
            }
        }

        /// <summary>
        /// Two associations reach geral_relacionamento: fiscal_nfegeral_relacionamento1 here for
        /// the destinatario side and geral_relacionamentofiscal_nfe for
        /// geral_relacionamento_emitente. Both use the role name geral_relacionamento, so the
        /// association string alone picks the link; copying a block with the wrong string would
        /// make both properties read the same related row.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_nfegeral_relacionamento1", "geral_relacionamento")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public geral_relacionamento geral_relacionamento_destinatario
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.fiscal_nfegeral_relacionamento1", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.fiscal_nfegeral_relacionamento1", "geral_relacionamento").Value = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<geral_relacionamento> geral_relacionamento_destinatarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.fiscal_nfegeral_relacionamento1", "geral_relacionamento");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.fiscal_nfegeral_relacionamento1", "geral_relacionamento", value);
            }
        }

        /// <summary>
        /// sistema_empresa is reached through two associations as well: fiscal_nfesistema_empresa1
        /// for this destinatario property and sistema_empresafiscal_nfe for
        /// sistema_empresa_emitente, both with role sistema_empresa, so the association string is
        /// what keeps them apart.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_nfesistema_empresa1", "sistema_empresa")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public sistema_empresa sistema_empresa_destinatario
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_empresa>("RalritorModelo.fiscal_nfesistema_empresa1", "sistema_empresa").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_empresa>("RalritorModelo.fiscal_nfesistema_empresa1", "sistema_empresa").Value = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<sistema_empresa> sistema_empresa_destinatarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_empresa>("RalritorModelo.fiscal_nfesistema_empresa1", "sistema_empresa");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_empresa>("RalritorModelo.fiscal_nfesistema_empresa1", "sistema_empresa", value);
            }
        }

        /// <summary>
        /// The single association to geral_transportador. This property reads and writes only the
        /// relationship: assigning a geral_transportador leaves codi_transportador, transp_xNome,
        /// transp_cnpj and the other transp_ scalars as they were.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_nfegeral_transportador", "geral_transportador")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public geral_transportador geral_transportador
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("RalritorModelo.fiscal_nfegeral_transportador", "geral_transportador").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("RalritorModelo.fiscal_nfegeral_transportador", "geral_transportador").Value = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<geral_transportador> geral_transportadorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportador>("RalritorModelo.fiscal_nfegeral_transportador", "geral_transportador");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_transportador>("RalritorModelo.fiscal_nfegeral_transportador", "geral_transportador", value);
            }
        }

        /// <summary>
        /// The emitente side of the geral_relacionamento pair. Its association name puts the other
        /// type first while the destinatario one puts fiscal_nfe first, so the word order in these
        /// names tells nothing about which side is which.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "geral_relacionamentofiscal_nfe", "geral_relacionamento")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public geral_relacionamento geral_relacionamento_emitente
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentofiscal_nfe", "geral_relacionamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentofiscal_nfe", "geral_relacionamento").Value = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<geral_relacionamento> geral_relacionamento_emitenteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentofiscal_nfe", "geral_relacionamento");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("RalritorModelo.geral_relacionamentofiscal_nfe", "geral_relacionamento", value);
            }
        }

        /// <summary>
        /// Emitente side of the sistema_empresa pair; codi_empresa_emitente and codi_empresa are
        /// distinct scalars, and neither is read or written by this property.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "sistema_empresafiscal_nfe", "sistema_empresa")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public sistema_empresa sistema_empresa_emitente
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_empresa>("RalritorModelo.sistema_empresafiscal_nfe", "sistema_empresa").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_empresa>("RalritorModelo.sistema_empresafiscal_nfe", "sistema_empresa").Value = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<sistema_empresa> sistema_empresa_emitenteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_empresa>("RalritorModelo.sistema_empresafiscal_nfe", "sistema_empresa");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_empresa>("RalritorModelo.sistema_empresafiscal_nfe", "sistema_empresa", value);
            }
        }

        /// <summary>
        /// Three associations reach sistema_municipio: fiscal_nfesistema_municipio here for the
        /// transportador, fiscal_nfesistema_municipio1 for the emitente and
        /// sistema_municipiofiscal_nfe for the destinatario. All three share the role name
        /// sistema_municipio, so each block's association string is the only thing separating them.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_nfesistema_municipio", "sistema_municipio")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public sistema_municipio sistema_municipio_transportador
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_nfesistema_municipio", "sistema_municipio").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_nfesistema_municipio", "sistema_municipio").Value = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<sistema_municipio> sistema_municipio_transportadorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_nfesistema_municipio", "sistema_municipio");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("RalritorModelo.fiscal_nfesistema_municipio", "sistema_municipio", value);
            }
        }

        /// <summary>
        /// Sales linked through the ralritor_vendafiscal_nfe association. It is kept apart from
        /// ralritor_vendanfce, which uses another association to the same sale type.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_vendafiscal_nfe", "ralritor_venda")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<ralritor_venda> ralritor_venda
        {
            get
            {
                // Returns an EntityCollection, so adding a ralritor_venda creates a relationship
                // in ralritor_vendafiscal_nfe and removing one deletes that relationship, not the
                // sale itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda>("RalritorModelo.ralritor_vendafiscal_nfe", "ralritor_venda");
            }
            set
            {
                // As with the other collections, null is ignored and a non-null collection is
                // bound through InitializeRelatedCollection under ralritor_vendafiscal_nfe.
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda>("RalritorModelo.ralritor_vendafiscal_nfe", "ralritor_venda", value);
            }
        }

        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_nfesistema_municipio1", "sistema_municipio")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public sistema_municipio sistema_municipio_emitente
        {
            get
            {
                // Unwraps Value of the fiscal_nfesistema_municipio1 reference, returning null when
                // no emitente municipality is related or loaded; ide_emit_codi_municipio is not
                // consulted.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_nfesistema_municipio1", "sistema_municipio").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_nfesistema_municipio1", "sistema_municipio").Value = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<sistema_municipio> sistema_municipio_emitenteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.fiscal_nfesistema_municipio1", "sistema_municipio");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("RalritorModelo.fiscal_nfesistema_municipio1", "sistema_municipio", value);
            }
        }

        [EdmRelationshipNavigationProperty("RalritorModelo", "sistema_municipiofiscal_nfe", "sistema_municipio")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public sistema_municipio sistema_municipio_destinatario
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_nfe", "sistema_municipio").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_nfe", "sistema_municipio").Value = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [DataMember]
        public EntityReference<sistema_municipio> sistema_municipio_destinatarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_nfe", "sistema_municipio");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("RalritorModelo.sistema_municipiofiscal_nfe", "sistema_municipio", value);
            }
        }

        /// <summary>
        /// A collection, so one fiscal_nfe can hold any number of fiscal_nfe_modalidade_pagamento
        /// entries; the ide_indPag and ide_xPag strings are separate scalars that this collection
        /// neither fills nor reads.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_nfefiscal_nfe_modalidade_pagamento", "fiscal_nfe_modalidade_pagamento")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<fiscal_nfe_modalidade_pagamento> fiscal_nfe_modalidade_pagamento
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_nfe_modalidade_pagamento>("RalritorModelo.fiscal_nfefiscal_nfe_modalidade_pagamento", "fiscal_nfe_modalidade_pagamento");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_nfe_modalidade_pagamento>("RalritorModelo.fiscal_nfefiscal_nfe_modalidade_pagamento", "fiscal_nfe_modalidade_pagamento", value);
            }
        }

        /// <summary>
        /// Second collection of sales, through the ralritor_vendafiscal_nfce association. A sale
        /// counted here is not implied to appear in ralritor_venda.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_vendafiscal_nfce", "ralritor_venda")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<ralritor_venda> ralritor_vendanfce
        {
            get
            {
                // Same related type and role as ralritor_venda but association
                // ralritor_vendafiscal_nfce; adding one sale to both collections creates two
                // separate relationship entries, one per association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda>("RalritorModelo.ralritor_vendafiscal_nfce", "ralritor_venda");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda>("RalritorModelo.ralritor_vendafiscal_nfce", "ralritor_venda", value);
            }
        }

        /// <summary>
        /// ide_refNFe holds a single string, while this collection can hold any number of
        /// fiscal_nfe_doc_referenciado entries; the class does not reconcile the two.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_nfefiscal_nfe_doc_referenciado", "fiscal_nfe_doc_referenciado")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<fiscal_nfe_doc_referenciado> fiscal_nfe_doc_referenciado
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_nfe_doc_referenciado>("RalritorModelo.fiscal_nfefiscal_nfe_doc_referenciado", "fiscal_nfe_doc_referenciado");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_nfe_doc_referenciado>("RalritorModelo.fiscal_nfefiscal_nfe_doc_referenciado", "fiscal_nfe_doc_referenciado", value);
            }
        }

        /// <summary>
        /// No scalar field counts or mirrors these entries, so finding out whether any
        /// fiscal_nfe_carta_correcao exists means reading this collection and, if it is not loaded,
        /// loading it first.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_nfefiscal_nfe_carta_correcao", "fiscal_nfe_carta_correcao")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<fiscal_nfe_carta_correcao> fiscal_nfe_carta_correcao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_nfe_carta_correcao>("RalritorModelo.fiscal_nfefiscal_nfe_carta_correcao", "fiscal_nfe_carta_correcao");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_nfe_carta_correcao>("RalritorModelo.fiscal_nfefiscal_nfe_carta_correcao", "fiscal_nfe_carta_correcao", value);
            }
        }

        /// <summary>
        /// Modeled as a collection, so several fiscal_nfe_local_entrega entries can be related;
        /// nothing in this class limits it to one.
        /// </summary>
        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_nfefiscal_nfe_local_entrega", "fiscal_nfe_local_entrega")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<fiscal_nfe_local_entrega> fiscal_nfe_local_entrega
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_nfe_local_entrega>("RalritorModelo.fiscal_nfefiscal_nfe_local_entrega", "fiscal_nfe_local_entrega");
            }
            set
            {
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_nfe_local_entrega>("RalritorModelo.fiscal_nfefiscal_nfe_local_entrega", "fiscal_nfe_local_entrega", value);
            }
        }

        [EdmRelationshipNavigationProperty("RalritorModelo", "fiscal_nfefiscal_nfe_guia_transito", "fiscal_nfe_guia_transito")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<fiscal_nfe_guia_transito> fiscal_nfe_guia_transito
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_nfe_guia_transito>("RalritorModelo.fiscal_nfefiscal_nfe_guia_transito", "fiscal_nfe_guia_transito");
            }
            set
            {
                // Like every navigation setter with a null check here, assigning null changes
                // nothing, so emptying the collection means removing its items rather than
                // assigning null.
                if (value == null)
                    return;
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_nfe_guia_transito>("RalritorModelo.fiscal_nfefiscal_nfe_guia_transito", "fiscal_nfe_guia_transito", value);
            }
        }
    }
}
