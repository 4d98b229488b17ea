/*
 * Maps the geral_motorista_operador entity of the FrotaModelo model onto an Entity Framework
 * EntityObject. It has a short key, a name, two optional activity dates, a free-text
 * obse_motorista_operador and two related collections, frota_manutencao and
 * frota_movimentacao_pneu. Every scalar setter brackets its store between ReportPropertyChanging
 * and ReportPropertyChanged for the change tracker. The collections are looked up through the
 * RelationshipManager by relationship and role name. The static factory fills only the key.
 */
namespace Frota
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// IsReference=true makes the data contract serializer preserve object identity, so an entity
    /// met more than once in a serialized graph is written once and referenced afterwards.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="geral_motorista_operador")]
    public class geral_motorista_operador : EntityObject
    {
        /// <summary>
        /// Returns a detached entity whose only set value is the key; calling it with 12 gives
        /// codi_motorista_operador 12 while both dates and the text fields stay null.
        /// </summary>
        public static geral_motorista_operador Creategeral_motorista_operador(short codi_motorista_operador)
        {
            geral_motorista_operador geral_motorista_operador = new geral_motorista_operador();
            geral_motorista_operador.codi_motorista_operador = codi_motorista_operador;
            return geral_motorista_operador;
        }

        private short _codi_motorista_operador;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public short codi_motorista_operador
        {
            get
            {
                return _codi_motorista_operador;
            }
            set
            {
                // Equal values return early, so reassigning the current key sends no notifications
                // to the tracker.
                if (_codi_motorista_operador != value)
                {
                    this.ReportPropertyChanging("codi_motorista_operador");
                    _codi_motorista_operador = StructuralObject.SetValidValue(value, "codi_motorista_operador");
                    this.ReportPropertyChanged("codi_motorista_operador");
                }
            }
        }

        private string _nome_motorista_operador;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nome_motorista_operador
        {
            get
            {
                return _nome_motorista_operador;
            }
            set
            {
                // This setter notifies on every assignment, even of identical text; SetValidValue
                // with true accepts null because the column is nullable.
                this.ReportPropertyChanging("nome_motorista_operador");
                _nome_motorista_operador = StructuralObject.SetValidValue(value, true, "nome_motorista_operador");
                this.ReportPropertyChanged("nome_motorista_operador");
            }
        }

        private Nullable<global::System.DateTime> _data_inicio_atividade;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                // Any value, null included, is stored; the start and end dates are set
                // independently and nothing here relates one to the other.
                this.ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                this.ReportPropertyChanged("data_inicio_atividade");
            }
        }

        private Nullable<global::System.DateTime> _data_final_atividade;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                this.ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                this.ReportPropertyChanged("data_final_atividade");
            }
        }

        private string _obse_motorista_operador;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string obse_motorista_operador
        {
            get
            {
                return _obse_motorista_operador;
            }
            set
            {
                this.ReportPropertyChanging("obse_motorista_operador");
                _obse_motorista_operador = StructuralObject.SetValidValue(value, true, "obse_motorista_operador");
                this.ReportPropertyChanged("obse_motorista_operador");
            }
        }

        /// <summary>
        /// Marked DataMember but also XmlIgnore and SoapIgnore, so the collection travels with data
        /// contract serialization and is left out of XML and SOAP output.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_manutencaogeral_motorista_operador", "frota_manutencao")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<frota_manutencao> frota_manutencao
        {
            get
            {
                // Resolved by relationship and role name on each read, so the result reflects
                // whatever frota_manutencao entities the context has loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_manutencao>("FrotaModelo.frota_manutencaogeral_motorista_operador", "frota_manutencao");
            }
            set
            {
                // A null assignment does nothing and keeps the existing collection; a non-null one
                // is registered through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_manutencao>("FrotaModelo.frota_manutencaogeral_motorista_operador", "frota_manutencao", value);
                }
            }
        }

        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_movimentacao_pneugeral_motorista_operador", "frota_movimentacao_pneu")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<frota_movimentacao_pneu> frota_movimentacao_pneu
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_movimentacao_pneu>("FrotaModelo.frota_movimentacao_pneugeral_motorista_operador", "frota_movimentacao_pneu");
            }
            set
            {
                // Same null handling as the frota_manutencao setter, but the collection is
                // registered under the frota_movimentacao_pneu relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_movimentacao_pneu>("FrotaModelo.frota_movimentacao_pneugeral_motorista_operador", "frota_movimentacao_pneu", value);
                }
            }
        }
    }
}
