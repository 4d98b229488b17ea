/*
 * Holds one record of the conceptual entity farms_pedido_venda_recebimento as an Entity Framework
 * EntityObject: an int key plus a nullable int, a nullable DateTime, a nullable decimal and a
 * string. The factory sets only the key. Each property write is wrapped in changing and changed
 * notices so a tracking context records it. The string property is the only one whose
 * SetValidValue call carries a nullability flag.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Dalvatec
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_pedido_venda_recebimento")]
    public class farms_pedido_venda_recebimento : EntityObject
    {
        /// <summary>
        /// Returns an unattached instance whose only set property is the key. The rest stay null.
        /// </summary>
        public static farms_pedido_venda_recebimento Createfarms_pedido_venda_recebimento(int codi_pedido_venda_recebimento)
        {
            farms_pedido_venda_recebimento farms_pedido_venda_recebimento = new farms_pedido_venda_recebimento();
            farms_pedido_venda_recebimento.codi_pedido_venda_recebimento = codi_pedido_venda_recebimento;
            return farms_pedido_venda_recebimento;
        }
        #region Propriedades primitivas
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int codi_pedido_venda_recebimento
        {
            get
            {
                return _codi_pedido_venda_recebimento;
            }
            set
            {
                // Skips identical keys, so no notices are sent. A key of 0 on a new instance
                // therefore leaves the field at its default without notifying anyone.
                if (_codi_pedido_venda_recebimento != value)
                {
                    ReportPropertyChanging("codi_pedido_venda_recebimento");
                    _codi_pedido_venda_recebimento = StructuralObject.SetValidValue(value, "codi_pedido_venda_recebimento");
                    ReportPropertyChanged("codi_pedido_venda_recebimento");
                }
            }
        }
        private int _codi_pedido_venda_recebimento;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> codi_pedido_venda
        {
            get
            {
                return _codi_pedido_venda;
            }
            // Without an equality check, assigning the current value still reports a change.
            set
            {
                ReportPropertyChanging("codi_pedido_venda");
                _codi_pedido_venda = StructuralObject.SetValidValue(value, "codi_pedido_venda");
                ReportPropertyChanged("codi_pedido_venda");
            }
        }
        private Nullable<int> _codi_pedido_venda;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> data_recebimento
        {
            get
            {
                return _data_recebimento;
            }
            set
            {
                ReportPropertyChanging("data_recebimento");
                _data_recebimento = StructuralObject.SetValidValue(value, "data_recebimento");
                ReportPropertyChanged("data_recebimento");
            }
        }
        private Nullable<System.DateTime> _data_recebimento;
    
        /// <summary>
        /// null here means no value and is distinct from an amount of 0.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> valo_recebido
        {
            get
            {
                return _valo_recebido;
            }
            set
            {
                ReportPropertyChanging("valo_recebido");
                _valo_recebido = StructuralObject.SetValidValue(value, "valo_recebido");
                ReportPropertyChanged("valo_recebido");
            }
        }
        private Nullable<decimal> _valo_recebido;
    
        /// <summary>
        /// String column with IsNullable=true. No length limit is enforced in this class.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string obse_recebimento
        {
            get
            {
                return _obse_recebimento;
            }
            set
            {
                ReportPropertyChanging("obse_recebimento");
                // Passing true as the nullability flag lets SetValidValue accept null. With false,
                // a null string would be rejected and the field left unchanged.
                _obse_recebimento = StructuralObject.SetValidValue(value, true, "obse_recebimento");
                ReportPropertyChanged("obse_recebimento");
            }
        }
        private string _obse_recebimento;
    
        #endregion

    }
}
