/*
 * Maps the geral_marca_fabricante entity of the FrotaModelo model onto an Entity Framework
 * EntityObject. It has a short key, an optional nome_marca_fabricante text and a collection of
 * related frota_pneu entities. Each scalar setter brackets its store between
 * ReportPropertyChanging and ReportPropertyChanged so the change tracker sees the edit, and the
 * collection is resolved through the entity's RelationshipManager.
 */
namespace Frota
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="geral_marca_fabricante")]
    public class geral_marca_fabricante : EntityObject
    {
        /// <summary>
        /// Builds a detached entity with only the required key filled; an argument of 7 yields
        /// codi_marca_fabricante 7 and a null nome_marca_fabricante.
        /// </summary>
        public static geral_marca_fabricante Creategeral_marca_fabricante(short codi_marca_fabricante)
        {
            geral_marca_fabricante geral_marca_fabricante = new geral_marca_fabricante();
            geral_marca_fabricante.codi_marca_fabricante = codi_marca_fabricante;
            return geral_marca_fabricante;
        }

        private short _codi_marca_fabricante;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public short codi_marca_fabricante
        {
            get
            {
                return _codi_marca_fabricante;
            }
            set
            {
                // Equal values return early, so assigning the current key again raises no change
                // notifications and leaves tracking untouched.
                if (_codi_marca_fabricante != value)
                {
                    this.ReportPropertyChanging("codi_marca_fabricante");
                    _codi_marca_fabricante = StructuralObject.SetValidValue(value, "codi_marca_fabricante");
                    this.ReportPropertyChanged("codi_marca_fabricante");
                }
            }
        }

        private string _nome_marca_fabricante;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nome_marca_fabricante
        {
            get
            {
                return _nome_marca_fabricante;
            }
            set
            {
                this.ReportPropertyChanging("nome_marca_fabricante");
                // Unlike the key setter, this one notifies even when the same text is assigned;
                // the true argument lets SetValidValue accept null, matching IsNullable=true.
                _nome_marca_fabricante = StructuralObject.SetValidValue(value, true, "nome_marca_fabricante");
                this.ReportPropertyChanged("nome_marca_fabricante");
            }
        }

        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_pneugeral_marca_fabricante", "frota_pneu")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<frota_pneu> frota_pneu
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_pneu>("FrotaModelo.frota_pneugeral_marca_fabricante", "frota_pneu");
            }
            set
            {
                // A null assignment is ignored and the current collection stays; only a non-null
                // collection reaches InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_pneu>("FrotaModelo.frota_pneugeral_marca_fabricante", "frota_pneu", value);
                }
            }
        }
    }
}
