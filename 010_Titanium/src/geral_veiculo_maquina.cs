/*
 * Maps one row of the TitaniumModelo "geral_veiculo_maquina" entity onto an Entity Framework
 * EntityObject, so an ObjectContext can query, track and save it. Each scalar property keeps its
 * value in a private field. Its setter wraps the assignment in ReportPropertyChanging and
 * ReportPropertyChanged, so the change tracker sees the edit. StructuralObject.SetValidValue
 * enforces the nullability each EdmScalarProperty attribute declares. The navigation property
 * reaches the related geral_motorista_operador through the RelationshipManager by relationship
 * name, and its Reference companion exposes that same EntityReference.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Titanium
{
    /// <summary>
    /// Schema for entity type geral_veiculo_maquina
    /// </summary>
    [EdmEntityType(NamespaceName="TitaniumModelo", Name="geral_veiculo_maquina")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class geral_veiculo_maquina: EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new geral_veiculo_maquina object.
        /// </summary>
        /// <param name="codi_veiculo_maquina">Initial value of the codi_veiculo_maquina property.</param>
        /// <param name="codi_centro_custo_padrao">Initial value of the codi_centro_custo_padrao property.</param>
        public static geral_veiculo_maquina Creategeral_veiculo_maquina(global::System.Int16 codi_veiculo_maquina, global::System.Int16 codi_centro_custo_padrao)
        {
            // Builds a detached instance holding only the two scalars the model marks
            // non-nullable, and every other property starts at null. For example,
            // Creategeral_veiculo_maquina(7, 3) yields codi_veiculo_maquina 7 and
            // codi_centro_custo_padrao 3, with no context tracking it until it is added or
            // attached. Going through the property setters raises notifications, but nothing
            // records them yet.
            geral_veiculo_maquina geral_veiculo_maquina = new geral_veiculo_maquina();
            geral_veiculo_maquina.codi_veiculo_maquina = codi_veiculo_maquina;
            geral_veiculo_maquina.codi_centro_custo_padrao = codi_centro_custo_padrao;
            return geral_veiculo_maquina;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Backing field for the entity key, the only property with EntityKeyProperty=true. Within
        /// one context this value identifies the tracked object, so two instances with the same key
        /// can't both be attached.
        /// </summary>
        private global::System.Int16 _codi_veiculo_maquina;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                // Only this setter compares before reporting, so assigning the current key again
                // does nothing. That matters because Entity Framework throws when a change is
                // reported on a key property of a tracked entity. A genuinely different value on a
                // tracked entity still reaches ReportPropertyChanging and fails there.
                if (_codi_veiculo_maquina != value)
                {
                    // Runs before the field changes so the tracker can keep the old value as the
                    // original. Swapping it with the assignment would capture the new value as the
                    // original instead.
                    ReportPropertyChanging("codi_veiculo_maquina");
                    // For a non-nullable Int16 SetValidValue returns the value unchanged, so the
                    // only limit is the Int16 range of -32768 to 32767.
                    _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                    ReportPropertyChanged("codi_veiculo_maquina");
                }
            }
        }

        private Nullable<global::System.Int16> _codi_empresa;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike the key setter, this and every later scalar setter reports a change even
                // when the new value equals the old one. Assigning the same value therefore still
                // raises PropertyChanging and PropertyChanged.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }

        private global::System.String _desc_veiculo_maquina;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String desc_veiculo_maquina
        {
            get
            {
                return _desc_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("desc_veiculo_maquina");
                // The true argument tells SetValidValue the property is nullable, so null is
                // stored as given; with false, a null string would raise a ConstraintException. No
                // trimming or length check happens here, so a string longer than the column is
                // only rejected by the store on save, if at all.
                _desc_veiculo_maquina = StructuralObject.SetValidValue(value, true, "desc_veiculo_maquina");
                ReportPropertyChanged("desc_veiculo_maquina");
            }
        }

        private global::System.String _afab_veiculo_maquina;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String afab_veiculo_maquina
        {
            get
            {
                return _afab_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("afab_veiculo_maquina");
                _afab_veiculo_maquina = StructuralObject.SetValidValue(value, true, "afab_veiculo_maquina");
                ReportPropertyChanged("afab_veiculo_maquina");
            }
        }

        private global::System.String _mode_veiculo_maquina;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String mode_veiculo_maquina
        {
            get
            {
                return _mode_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("mode_veiculo_maquina");
                _mode_veiculo_maquina = StructuralObject.SetValidValue(value, true, "mode_veiculo_maquina");
                ReportPropertyChanged("mode_veiculo_maquina");
            }
        }

        private global::System.String _nume_serie;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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

        private global::System.String _tipo_veiculo_maquina;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_veiculo_maquina
        {
            get
            {
                return _tipo_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("tipo_veiculo_maquina");
                _tipo_veiculo_maquina = StructuralObject.SetValidValue(value, true, "tipo_veiculo_maquina");
                ReportPropertyChanged("tipo_veiculo_maquina");
            }
        }

        private global::System.String _tipo_combustivel;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_combustivel
        {
            get
            {
                return _tipo_combustivel;
            }
            set
            {
                ReportPropertyChanging("tipo_combustivel");
                _tipo_combustivel = StructuralObject.SetValidValue(value, true, "tipo_combustivel");
                ReportPropertyChanged("tipo_combustivel");
            }
        }

        private global::System.String _tipo_marcador;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_marcador
        {
            get
            {
                return _tipo_marcador;
            }
            set
            {
                ReportPropertyChanging("tipo_marcador");
                _tipo_marcador = StructuralObject.SetValidValue(value, true, "tipo_marcador");
                ReportPropertyChanged("tipo_marcador");
            }
        }

        private global::System.String _obse_veiculo_maquina;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String obse_veiculo_maquina
        {
            get
            {
                return _obse_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("obse_veiculo_maquina");
                _obse_veiculo_maquina = StructuralObject.SetValidValue(value, true, "obse_veiculo_maquina");
                ReportPropertyChanged("obse_veiculo_maquina");
            }
        }

        private global::System.String _plac_veiculo;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String plac_veiculo
        {
            get
            {
                return _plac_veiculo;
            }
            set
            {
                ReportPropertyChanging("plac_veiculo");
                _plac_veiculo = StructuralObject.SetValidValue(value, true, "plac_veiculo");
                ReportPropertyChanged("plac_veiculo");
            }
        }

        private global::System.String _stat_veiculo_maquina;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String stat_veiculo_maquina
        {
            get
            {
                return _stat_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("stat_veiculo_maquina");
                _stat_veiculo_maquina = StructuralObject.SetValidValue(value, true, "stat_veiculo_maquina");
                ReportPropertyChanged("stat_veiculo_maquina");
            }
        }

        private Nullable<global::System.Decimal> _hora_km_atual;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> hora_km_atual
        {
            get
            {
                return _hora_km_atual;
            }
            set
            {
                ReportPropertyChanging("hora_km_atual");
                // A Nullable<Decimal> passes through SetValidValue unchanged, null included. No
                // precision or scale limit of the store column is checked at assignment time.
                _hora_km_atual = StructuralObject.SetValidValue(value, "hora_km_atual");
                ReportPropertyChanged("hora_km_atual");
            }
        }

        private global::System.Int16 _codi_centro_custo_padrao;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_centro_custo_padrao
        {
            get
            {
                return _codi_centro_custo_padrao;
            }
            set
            {
                // An instance made with new rather than the factory holds 0 here until assigned,
                // and that 0 is saved as is, because an Int16 can't be null.
                ReportPropertyChanging("codi_centro_custo_padrao");
                _codi_centro_custo_padrao = StructuralObject.SetValidValue(value, "codi_centro_custo_padrao");
                ReportPropertyChanged("codi_centro_custo_padrao");
            }
        }

        private Nullable<global::System.DateTime> _data_aquisicao;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_aquisicao
        {
            get
            {
                return _data_aquisicao;
            }
            set
            {
                ReportPropertyChanging("data_aquisicao");
                // The DateTime is stored exactly as given, including its Kind, with no conversion
                // between local and UTC time.
                _data_aquisicao = StructuralObject.SetValidValue(value, "data_aquisicao");
                ReportPropertyChanged("data_aquisicao");
            }
        }

        private Nullable<global::System.Decimal> _valo_aquisicao;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> valo_aquisicao
        {
            get
            {
                return _valo_aquisicao;
            }
            set
            {
                ReportPropertyChanging("valo_aquisicao");
                _valo_aquisicao = StructuralObject.SetValidValue(value, "valo_aquisicao");
                ReportPropertyChanged("valo_aquisicao");
            }
        }

        private Nullable<global::System.Int16> _vida_util_meses;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> vida_util_meses
        {
            get
            {
                return _vida_util_meses;
            }
            set
            {
                ReportPropertyChanging("vida_util_meses");
                // Being Int16?, this holds at most 32767. Callers converting from int must cast,
                // and an unchecked cast of a larger value silently wraps.
                _vida_util_meses = StructuralObject.SetValidValue(value, "vida_util_meses");
                ReportPropertyChanged("vida_util_meses");
            }
        }

        private Nullable<global::System.DateTime> _data_baixa;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_baixa
        {
            get
            {
                return _data_baixa;
            }
            set
            {
                ReportPropertyChanging("data_baixa");
                _data_baixa = StructuralObject.SetValidValue(value, "data_baixa");
                ReportPropertyChanged("data_baixa");
            }
        }

        private Nullable<global::System.Int16> _codi_motorista_operador;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_motorista_operador
        {
            get
            {
                return _codi_motorista_operador;
            }
            set
            {
                ReportPropertyChanging("codi_motorista_operador");
                // This scalar is set on its own; nothing in this class keeps it in step with the
                // geral_motorista_operador navigation property below.
                _codi_motorista_operador = StructuralObject.SetValidValue(value, "codi_motorista_operador");
                ReportPropertyChanged("codi_motorista_operador");
            }
        }

        private global::System.String _nume_renavam;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nume_renavam
        {
            get
            {
                return _nume_renavam;
            }
            set
            {
                ReportPropertyChanging("nume_renavam");
                _nume_renavam = StructuralObject.SetValidValue(value, true, "nume_renavam");
                ReportPropertyChanged("nume_renavam");
            }
        }

        private Nullable<global::System.Boolean> _stat_maquina_colheitadeira;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> stat_maquina_colheitadeira
        {
            get
            {
                return _stat_maquina_colheitadeira;
            }
            set
            {
                ReportPropertyChanging("stat_maquina_colheitadeira");
                // Nullable Boolean gives three states: true, false and null. Code reading it must
                // decide how to treat null rather than assume false.
                _stat_maquina_colheitadeira = StructuralObject.SetValidValue(value, "stat_maquina_colheitadeira");
                ReportPropertyChanged("stat_maquina_colheitadeira");
            }
        }

        private global::System.String _codi_patrimonio;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String codi_patrimonio
        {
            get
            {
                return _codi_patrimonio;
            }
            set
            {
                ReportPropertyChanging("codi_patrimonio");
                _codi_patrimonio = StructuralObject.SetValidValue(value, true, "codi_patrimonio");
                ReportPropertyChanged("codi_patrimonio");
            }
        }

        private Nullable<global::System.Int16> _codi_categoria_imobilizado;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_categoria_imobilizado
        {
            get
            {
                return _codi_categoria_imobilizado;
            }
            set
            {
                ReportPropertyChanging("codi_categoria_imobilizado");
                _codi_categoria_imobilizado = StructuralObject.SetValidValue(value, "codi_categoria_imobilizado");
                ReportPropertyChanged("codi_categoria_imobilizado");
            }
        }

        private Nullable<global::System.Boolean> _stat_aeronave;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> stat_aeronave
        {
            get
            {
                return _stat_aeronave;
            }
            set
            {
                ReportPropertyChanging("stat_aeronave");
                _stat_aeronave = StructuralObject.SetValidValue(value, "stat_aeronave");
                ReportPropertyChanged("stat_aeronave");
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("TitaniumModelo", "geral_veiculo_maquinageral_motorista_operador", "geral_motorista_operador")]
        [SoapIgnore]
        public geral_motorista_operador geral_motorista_operador
        {
            // Looks up the reference by relationship name and target role, and Value is the
            // operator currently loaded or attached at that end, or null when none is. XmlIgnore
            // and SoapIgnore keep XML and SOAP serializers from following this link, while
            // DataMember keeps it in DataContract serialization.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("TitaniumModelo.geral_veiculo_maquinageral_motorista_operador", "geral_motorista_operador").Value;
            }
            // Assigning through Value relates the given operator in the change tracker, and
            // assigning null removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("TitaniumModelo.geral_veiculo_maquinageral_motorista_operador", "geral_motorista_operador").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<geral_motorista_operador> geral_motorista_operadorReference
        {
            get
            {
                // Returns the same EntityReference the navigation property wraps, so callers can
                // check IsLoaded or call Load before reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("TitaniumModelo.geral_veiculo_maquinageral_motorista_operador", "geral_motorista_operador");
            }
            set
            {
                // A null assignment is ignored, leaving the existing reference in place. A
                // non-null one is installed with InitializeRelatedReference, the path DataContract
                // deserialization takes when it sets this DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_motorista_operador>("TitaniumModelo.geral_veiculo_maquinageral_motorista_operador", "geral_motorista_operador", value);
                }
            }
        }

        #endregion
    }
}
