/*
 * Maps the ralritor_transporte_carga entity type of RalritorModelo to an Entity Framework
 * ObjectContext object. Strings, dates, decimal amounts and short integer codes become scalar
 * properties. Three navigation properties reach geral_transportadora, fiscal_cfop and
 * fiscal_st_icms_nf through the relationship manager. Each scalar setter wraps the field write in
 * ReportPropertyChanging and ReportPropertyChanged, in that order, so the tracker captures the
 * original value before it is overwritten. The factory sets only the key and codi_st_icms, the two
 * non-nullable columns, and every other scalar starts null. DataContract serialization carries the
 * navigation references, while XML and SOAP serialization skip them.
 */
using System;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Entity;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
/// <summary>
/// IsReference=true lets the DataContractSerializer write each shared or cyclic reference once
/// instead of recursing. Serializable also allows binary serialization of the fields.
/// </summary>
[EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_transporte_carga")]
[DataContractAttribute(IsReference=true)]
[Serializable()]
public class ralritor_transporte_carga : EntityObject
{
    /// <summary>
    /// Returns a detached instance with the key and codi_st_icms filled; dates, strings, amounts
    /// and the other codes remain null. The factory sets no navigation property, so a code placed
    /// in codi_st_icms does not by itself give fiscal_st_icms_nf a value here. The instance must be
    /// added to a context to be saved.
    /// </summary>
    public static ralritor_transporte_carga Createsupra_transporte_carga(global::System.Int32 codi_transporte_carga, global::System.Int16 codi_st_icms)
    {
        ralritor_transporte_carga ralritor_transporte_carga = new ralritor_transporte_carga();
        ralritor_transporte_carga.codi_transporte_carga = codi_transporte_carga;
        ralritor_transporte_carga.codi_st_icms = codi_st_icms;
        return ralritor_transporte_carga;
    }

    #region Primitive Properties

    /// <summary>
    /// Entity key. The early return skips notifications when the same key is assigned again. After
    /// the entity is attached outside the Added state, Entity Framework refuses key changes, so
    /// assign it first.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Int32 codi_transporte_carga
    {
        get
        {
            return _codi_transporte_carga;
        }
        set
        {
            if (_codi_transporte_carga != value)
            {
                ReportPropertyChanging("codi_transporte_carga");
                _codi_transporte_carga = StructuralObject.SetValidValue(value, "codi_transporte_carga");
                ReportPropertyChanged("codi_transporte_carga");
            }
        }
    }
    private global::System.Int32 _codi_transporte_carga;

    /// <summary>
    /// Nullable string. The true argument to SetValidValue lets null through; with false, a null
    /// value would throw a constraint exception. No length is checked here, so an overlong value is
    /// not caught in this setter.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String nume_conhecimento
    {
        get
        {
            return _nume_conhecimento;
        }
        // This setter does not compare with the current value, so assigning the same string again
        // still reports a change and can mark the column modified on save. The same holds for
        // every non-key property below.
        set
        {
            ReportPropertyChanging("nume_conhecimento");
            _nume_conhecimento = StructuralObject.SetValidValue(value, true, "nume_conhecimento");
            ReportPropertyChanged("nume_conhecimento");
        }
    }
    private global::System.String _nume_conhecimento;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String nume_serie
    {
        get
        {
            return _nume_serie;
        }
        set
        {
            ReportPropertyChanging("nume_serie");
            _nume_serie = StructuralObject.SetValidValue(value, true, "nume_serie");
            ReportPropertyChanged("nume_serie");
        }
    }
    private global::System.String _nume_serie;

    /// <summary>
    /// Nullable DateTime stored as given. Nothing here trims the time part or checks it against
    /// data_entrada, so an entry date earlier than the emission date is accepted.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.DateTime> data_emissao
    {
        get
        {
            return _data_emissao;
        }
        set
        {
            ReportPropertyChanging("data_emissao");
            _data_emissao = StructuralObject.SetValidValue(value, "data_emissao");
            ReportPropertyChanged("data_emissao");
        }
    }
    private Nullable<global::System.DateTime> _data_emissao;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.DateTime> data_entrada
    {
        get
        {
            return _data_entrada;
        }
        set
        {
            ReportPropertyChanging("data_entrada");
            _data_entrada = StructuralObject.SetValidValue(value, "data_entrada");
            ReportPropertyChanged("data_entrada");
        }
    }
    private Nullable<global::System.DateTime> _data_entrada;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String form_pagamento
    {
        get
        {
            return _form_pagamento;
        }
        set
        {
            ReportPropertyChanging("form_pagamento");
            _form_pagamento = StructuralObject.SetValidValue(value, true, "form_pagamento");
            ReportPropertyChanged("form_pagamento");
        }
    }
    private global::System.String _form_pagamento;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String mode_transporte
    {
        get
        {
            return _mode_transporte;
        }
        set
        {
            ReportPropertyChanging("mode_transporte");
            _mode_transporte = StructuralObject.SetValidValue(value, true, "mode_transporte");
            ReportPropertyChanged("mode_transporte");
        }
    }
    private global::System.String _mode_transporte;

    /// <summary>
    /// Int16 code, limited to -32768 to 32767. It sits alongside the geral_transportadora
    /// navigation property, and neither setter here writes the other, so the two can disagree until
    /// the context reconciles them.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Int16> codi_transportadora
    {
        get
        {
            return _codi_transportadora;
        }
        set
        {
            ReportPropertyChanging("codi_transportadora");
            _codi_transportadora = StructuralObject.SetValidValue(value, "codi_transportadora");
            ReportPropertyChanged("codi_transportadora");
        }
    }
    private Nullable<global::System.Int16> _codi_transportadora;

    /// <summary>
    /// Int16 code kept alongside the fiscal_cfop navigation property. As with the carrier, setting
    /// one does not assign the other in this class.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Int16> codi_cfop
    {
        get
        {
            return _codi_cfop;
        }
        set
        {
            ReportPropertyChanging("codi_cfop");
            _codi_cfop = StructuralObject.SetValidValue(value, "codi_cfop");
            ReportPropertyChanged("codi_cfop");
        }
    }
    private Nullable<global::System.Int16> _codi_cfop;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String nume_chave
    {
        get
        {
            return _nume_chave;
        }
        set
        {
            ReportPropertyChanging("nume_chave");
            _nume_chave = StructuralObject.SetValidValue(value, true, "nume_chave");
            ReportPropertyChanged("nume_chave");
        }
    }
    private global::System.String _nume_chave;

    /// <summary>
    /// Amounts are nullable decimals, so a missing amount is null rather than 0. None of them is
    /// computed from another here: valo_frete 100, valo_adicionais 10 and valo_desconto 5 leave
    /// valo_total null unless it is set explicitly.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Decimal> valo_frete
    {
        get
        {
            return _valo_frete;
        }
        set
        {
            ReportPropertyChanging("valo_frete");
            _valo_frete = StructuralObject.SetValidValue(value, "valo_frete");
            ReportPropertyChanged("valo_frete");
        }
    }
    private Nullable<global::System.Decimal> _valo_frete;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Decimal> valo_adicionais
    {
        get
        {
            return _valo_adicionais;
        }
        set
        {
            ReportPropertyChanging("valo_adicionais");
            _valo_adicionais = StructuralObject.SetValidValue(value, "valo_adicionais");
            ReportPropertyChanged("valo_adicionais");
        }
    }
    private Nullable<global::System.Decimal> _valo_adicionais;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Decimal> valo_desconto
    {
        get
        {
            return _valo_desconto;
        }
        set
        {
            ReportPropertyChanging("valo_desconto");
            _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
            ReportPropertyChanged("valo_desconto");
        }
    }
    private Nullable<global::System.Decimal> _valo_desconto;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Decimal> valo_base_calculo
    {
        get
        {
            return _valo_base_calculo;
        }
        set
        {
            ReportPropertyChanging("valo_base_calculo");
            _valo_base_calculo = StructuralObject.SetValidValue(value, "valo_base_calculo");
            ReportPropertyChanged("valo_base_calculo");
        }
    }
    private Nullable<global::System.Decimal> _valo_base_calculo;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Decimal> valo_icms
    {
        get
        {
            return _valo_icms;
        }
        set
        {
            ReportPropertyChanging("valo_icms");
            _valo_icms = StructuralObject.SetValidValue(value, "valo_icms");
            ReportPropertyChanged("valo_icms");
        }
    }
    private Nullable<global::System.Decimal> _valo_icms;

    /// <summary>
    /// In C#, arithmetic with a null nullable operand yields null. While this total is unset,
    /// valo_total + 10 is null rather than 10, so callers must coalesce before summing.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Decimal> valo_total
    {
        get
        {
            return _valo_total;
        }
        set
        {
            ReportPropertyChanging("valo_total");
            _valo_total = StructuralObject.SetValidValue(value, "valo_total");
            ReportPropertyChanged("valo_total");
        }
    }
    private Nullable<global::System.Decimal> _valo_total;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public global::System.String nume_subserie
    {
        get
        {
            return _nume_subserie;
        }
        set
        {
            ReportPropertyChanging("nume_subserie");
            _nume_subserie = StructuralObject.SetValidValue(value, true, "nume_subserie");
            ReportPropertyChanged("nume_subserie");
        }
    }
    private global::System.String _nume_subserie;

    /// <summary>
    /// The only required column besides the key: a plain Int16 with IsNullable=false, so it can
    /// never be null and is 0 on an object built with new.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Int16 codi_st_icms
    {
        get
        {
            return _codi_st_icms;
        }
        set
        {
            ReportPropertyChanging("codi_st_icms");
            _codi_st_icms = StructuralObject.SetValidValue(value, "codi_st_icms");
            ReportPropertyChanged("codi_st_icms");
        }
    }
    private global::System.Int16 _codi_st_icms;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.DateTime> data_sped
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
    private Nullable<global::System.DateTime> _data_sped;

    /// <summary>
    /// Municipality codes are Int16 and nullable. Origin and destination are independent, so equal
    /// values, or one set and the other null, are both accepted.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Int16> codi_municipio_origem
    {
        get
        {
            return _codi_municipio_origem;
        }
        set
        {
            ReportPropertyChanging("codi_municipio_origem");
            _codi_municipio_origem = StructuralObject.SetValidValue(value, "codi_municipio_origem");
            ReportPropertyChanged("codi_municipio_origem");
        }
    }
    private Nullable<global::System.Int16> _codi_municipio_origem;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Int16> codi_municipio_destino
    {
        get
        {
            return _codi_municipio_destino;
        }
        set
        {
            ReportPropertyChanging("codi_municipio_destino");
            _codi_municipio_destino = StructuralObject.SetValidValue(value, "codi_municipio_destino");
            ReportPropertyChanged("codi_municipio_destino");
        }
    }
    private Nullable<global::System.Int16> _codi_municipio_destino;

    /// <summary>
    /// Nullable Int16 with no navigation property in this class; only the raw code is stored.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Int16> codi_empresa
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

    #endregion

    #region Navigation Properties

    /// <summary>
    /// Carrier reference, found by association name and target role in the relationship manager.
    /// Value is null when no related entity is loaded or attached. The association and role strings
    /// must match the model exactly, or the lookup fails at runtime.
    /// </summary>
    [SoapIgnore]
    [XmlIgnore]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_transporte_cargageral_transportadora", "geral_transportadora")]
    public geral_transportadora geral_transportadora
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportadora>("RalritorModelo.ralritor_transporte_cargageral_transportadora", "geral_transportadora").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportadora>("RalritorModelo.ralritor_transporte_cargageral_transportadora", "geral_transportadora").Value = value;
        }
    }
    /// <summary>
    /// Returns the EntityReference so callers can call Load or read the EntityKey without going
    /// through Value. The setter accepts a non-null reference for InitializeRelatedReference and
    /// ignores null, so null cannot detach the carrier.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<geral_transportadora> geral_transportadoraReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportadora>("RalritorModelo.ralritor_transporte_cargageral_transportadora", "geral_transportadora");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_transportadora>("RalritorModelo.ralritor_transporte_cargageral_transportadora", "geral_transportadora", value);
            }
        }
    }

    /// <summary>
    /// CFOP reference, built the same way through its own association. XmlIgnore and SoapIgnore
    /// keep XML and SOAP output to the scalar codi_cfop.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_transporte_cargafiscal_cfop", "fiscal_cfop")]
    public fiscal_cfop fiscal_cfop
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cfop>("RalritorModelo.ralritor_transporte_cargafiscal_cfop", "fiscal_cfop").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cfop>("RalritorModelo.ralritor_transporte_cargafiscal_cfop", "fiscal_cfop").Value = value;
        }
    }
    /// <summary>
    /// Browsable(false) hides it from property grids; a null assignment is ignored.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<fiscal_cfop> fiscal_cfopReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_cfop>("RalritorModelo.ralritor_transporte_cargafiscal_cfop", "fiscal_cfop");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_cfop>("RalritorModelo.ralritor_transporte_cargafiscal_cfop", "fiscal_cfop", value);
            }
        }
    }

    /// <summary>
    /// ICMS situation reference. Its association name lists the fiscal_st_icms_nf end first, and
    /// the role string names that same end, so both strings must be kept as they stand for
    /// GetRelatedReference to find the relationship.
    /// </summary>
    [SoapIgnore]
    [XmlIgnore]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_icms_nfsupra_transporte_carga", "fiscal_st_icms_nf")]
    public fiscal_st_icms_nf fiscal_st_icms_nf
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_st_icms_nf>("RalritorModelo.fiscal_st_icms_nfsupra_transporte_carga", "fiscal_st_icms_nf").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_st_icms_nf>("RalritorModelo.fiscal_st_icms_nfsupra_transporte_carga", "fiscal_st_icms_nf").Value = value;
        }
    }
    /// <summary>
    /// Same contract as the other reference properties: DataMember exposes it to DataContract
    /// serialization, and a null value is not passed to InitializeRelatedReference.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<fiscal_st_icms_nf> fiscal_st_icms_nfReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_st_icms_nf>("RalritorModelo.fiscal_st_icms_nfsupra_transporte_carga", "fiscal_st_icms_nf");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_st_icms_nf>("RalritorModelo.fiscal_st_icms_nfsupra_transporte_carga", "fiscal_st_icms_nf", value);
            }
        }
    }

    #endregion

}

}
