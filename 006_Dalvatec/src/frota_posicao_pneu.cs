using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_posicao_pneu")]
    public class frota_posicao_pneu : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new frota_posicao_pneu object.
        /// </summary>
        /// <param name="codi_posicao_pneu">Initial value of the codi_posicao_pneu property.</param>
        public static frota_posicao_pneu Createfrota_posicao_pneu(global::System.Int16 codi_posicao_pneu)
        {
            global::Dalvatec.frota_posicao_pneu frota_posicao_pneu = new global::Dalvatec.frota_posicao_pneu();
            frota_posicao_pneu.codi_posicao_pneu = codi_posicao_pneu;
            return frota_posicao_pneu;
        }
        /// <summary>
        /// Initial value of the codi_posicao_pneu property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_posicao_pneu
        {
            get
            {
                return _codi_posicao_pneu;
            }
            set
            {
                // Assigning the key its current value is a no-op, so no change is reported and the
                // entity is not marked modified.
                if (_codi_posicao_pneu != value)
                {
                    // Changing must be reported before the field is written so the framework can
                    // record the old value for tracking and saving.
                    this.ReportPropertyChanging("codi_posicao_pneu");
                    // SetValidValue hands back the Int16 unchanged; the call stays so the key goes
                    // through the same path as every other scalar the framework tracks.
                    _codi_posicao_pneu = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_posicao_pneu");
                    this.ReportPropertyChanged("codi_posicao_pneu");
                }
            }
        }
        private global::System.Int16 _codi_posicao_pneu;
        /// <summary>
        /// Initial value of the desc_posicao_pneu property.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String desc_posicao_pneu
        {
            get
            {
                return _desc_posicao_pneu;
            }
            set
            {
                // Unlike the key, the description reports a change on every assignment, even when
                // the same text is set again.
                this.ReportPropertyChanging("desc_posicao_pneu");
                // The true argument permits null, matching IsNullable=true, so a position may have
                // no description.
                _desc_posicao_pneu = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_posicao_pneu");
                this.ReportPropertyChanged("desc_posicao_pneu");
            }
        }
        private global::System.String _desc_posicao_pneu;
    }
}
