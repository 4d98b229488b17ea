using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_trava")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_trava : EntityObject
    {
        public static sistema_trava Createsistema_trava(global::System.Int32 codi_trava)
        {
            sistema_trava sistema_trava = new sistema_trava();
            sistema_trava.codi_trava = codi_trava;
            return sistema_trava;
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_trava
        {
            get
            {
                return _codi_trava;
            }
            set
            {
                if (_codi_trava != value)
                {
                    Oncodi_travaChanging(value);
                    ReportPropertyChanging("codi_trava");
                    _codi_trava = StructuralObject.SetValidValue(value, "codi_trava");
                    ReportPropertyChanged("codi_trava");
                    Oncodi_travaChanged();
                }
            }
        }
        private global::System.Int32 _codi_trava;
        partial void Oncodi_travaChanging(global::System.Int32 value);
        partial void Oncodi_travaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario
        {
            get
            {
                return _codi_usuario;
            }
            set
            {
                Oncodi_usuarioChanging(value);
                ReportPropertyChanging("codi_usuario");
                _codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
                ReportPropertyChanged("codi_usuario");
                Oncodi_usuarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario;
        partial void Oncodi_usuarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> hora_trava
        {
            get
            {
                return _hora_trava;
            }
            set
            {
                Onhora_travaChanging(value);
                ReportPropertyChanging("hora_trava");
                _hora_trava = StructuralObject.SetValidValue(value, "hora_trava");
                ReportPropertyChanged("hora_trava");
                Onhora_travaChanged();
            }
        }
        private Nullable<global::System.DateTime> _hora_trava;
        partial void Onhora_travaChanging(Nullable<global::System.DateTime> value);
        partial void Onhora_travaChanged();

        #endregion
    }
}
