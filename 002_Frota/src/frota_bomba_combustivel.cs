/*
 * Defines the frota_bomba_combustivel entity of the FrotaModelo Entity Framework model, with an
 * Int16 key, a nullable name, two nullable dates, a nullable decimal and a collection of
 * frota_entrada_combustivel rows. Each scalar setter calls its partial Changing hook and
 * ReportPropertyChanging before storing the value through SetValidValue, then
 * ReportPropertyChanged and the partial Changed hook, so the change tracker sees every assignment.
 * Only the key setter checks for an unchanged value first. The related rows are kept by the
 * RelationshipManager under the frota_bomba_combustivelfrota_entrada_combustivel association,
 * where this class is on the collection side.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Frota
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_bomba_combustivel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_bomba_combustivel : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_bomba_combustivel object.
        /// </summary>
        /// <param name="codi_bomba_combustivel">Initial value of the codi_bomba_combustivel property.</param>
        public static frota_bomba_combustivel Createfrota_bomba_combustivel(global::System.Int16 codi_bomba_combustivel)
        {
            // Only the Int16 key is set. For example, Createfrota_bomba_combustivel(3) gives key 3
            // with a null name, null dates, null cost and no related rows until some are added or
            // loaded.
            frota_bomba_combustivel frota_bomba_combustivel = new frota_bomba_combustivel();
            frota_bomba_combustivel.codi_bomba_combustivel = codi_bomba_combustivel;
            return frota_bomba_combustivel;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                // Re-assigning the current key raises nothing, so unchanged writes never reach the
                // change tracker, which rejects key changes on attached entities.
                if (_codi_bomba_combustivel != value)
                {
                    Oncodi_bomba_combustivelChanging(value);
                    ReportPropertyChanging("codi_bomba_combustivel");
                    // For a non-nullable Int16, SetValidValue returns the value unchanged.
                    _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                    ReportPropertyChanged("codi_bomba_combustivel");
                    Oncodi_bomba_combustivelChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; as an Int16 it holds -32768..32767 and is 0 on a new instance
        /// until written.
        /// </summary>
        private global::System.Int16 _codi_bomba_combustivel;
        partial void Oncodi_bomba_combustivelChanging(global::System.Int16 value);
        partial void Oncodi_bomba_combustivelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_bomba_combustivel
        {
            get
            {
                return _nome_bomba_combustivel;
            }
            set
            {
                // Passing true marks the name nullable, so null is stored; the setter has no
                // equality check and raises notifications even for the same text.
                Onnome_bomba_combustivelChanging(value);
                ReportPropertyChanging("nome_bomba_combustivel");
                _nome_bomba_combustivel = StructuralObject.SetValidValue(value, true, "nome_bomba_combustivel");
                ReportPropertyChanged("nome_bomba_combustivel");
                Onnome_bomba_combustivelChanged();
            }
        }
        private global::System.String _nome_bomba_combustivel;
        partial void Onnome_bomba_combustivelChanging(global::System.String value);
        partial void Onnome_bomba_combustivelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                // The start date is stored as given, and null is allowed.
                Ondata_inicio_atividadeChanging(value);
                ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                ReportPropertyChanged("data_inicio_atividade");
                Ondata_inicio_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_atividade;
        partial void Ondata_inicio_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_atividadeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                // Nothing here checks that this date falls after data_inicio_atividade; for
                // example, a start on the 10th and a final date on the 5th are both accepted, and
                // either may be null.
                Ondata_final_atividadeChanging(value);
                ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                ReportPropertyChanged("data_final_atividade");
                Ondata_final_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> cust_medio_atual
        {
            get
            {
                return _cust_medio_atual;
            }
            set
            {
                // The value is stored as assigned; this class does not recompute it from the
                // frota_entrada_combustivel rows.
                Oncust_medio_atualChanging(value);
                ReportPropertyChanging("cust_medio_atual");
                _cust_medio_atual = StructuralObject.SetValidValue(value, "cust_medio_atual");
                ReportPropertyChanged("cust_medio_atual");
                Oncust_medio_atualChanged();
            }
        }
        private Nullable<global::System.Decimal> _cust_medio_atual;
        partial void Oncust_medio_atualChanging(Nullable<global::System.Decimal> value);
        partial void Oncust_medio_atualChanged();
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_bomba_combustivelfrota_entrada_combustivel", "frota_entrada_combustivel")]
        public EntityCollection<frota_entrada_combustivel> frota_entrada_combustivel
        {
            get
            {
                // The RelationshipManager returns the EntityCollection for this association and
                // role, creating it on first access. Callers add and remove entries through it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_entrada_combustivel>("FrotaModelo.frota_bomba_combustivelfrota_entrada_combustivel", "frota_entrada_combustivel");
            }
            set
            {
                // Null is ignored so the existing collection stays in place; a non-null collection
                // is wired in with InitializeRelatedCollection, as when one is rebuilt by
                // deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_entrada_combustivel>("FrotaModelo.frota_bomba_combustivelfrota_entrada_combustivel", "frota_entrada_combustivel", value);
                }
            }
        }

        #endregion

    }
}
