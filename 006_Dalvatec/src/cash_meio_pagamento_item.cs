/*
 * Maps one cash_meio_pagamento_item row of the DalvatecModelo model onto an Entity Framework
 * EntityObject with a short key and three nullable short codes. Each setter wraps its field write
 * in ReportPropertyChanging and ReportPropertyChanged so the object context tracking the instance
 * records the change. The factory sets only the key.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsReference=true makes the DataContractSerializer write an instance reached twice in one
    /// graph once, with later occurrences as references.
    /// </summary>
    [Serializable, EdmEntityType(NamespaceName="DalvatecModelo", Name="cash_meio_pagamento_item")]
    [DataContract(IsReference=true)]
    public class cash_meio_pagamento_item : EntityObject
    {
        private short _codi_meio_pagamento_item;
        private short? _codi_meio_pagamento;
        private short? _codi_instituicao_financeira;
        private short? _codi_banco_caixa;

        /// <summary>
        /// Only the key is set. For example, Createcash_meio_pagamento_item(7) gives key 7, and
        /// codi_meio_pagamento, codi_instituicao_financeira and codi_banco_caixa all stay null.
        /// </summary>
        public static cash_meio_pagamento_item Createcash_meio_pagamento_item(short codi_meio_pagamento_item)
        {
            return new cash_meio_pagamento_item { codi_meio_pagamento_item = codi_meio_pagamento_item };
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public short codi_meio_pagamento_item
        {
            get => 
                this._codi_meio_pagamento_item;
            set
            {
                // Assigning the current key again raises no notifications, because Entity
                // Framework rejects key changes reported on a tracked entity. A new instance holds
                // 0, so the factory called with 0 skips this body entirely.
                if (this._codi_meio_pagamento_item != value)
                {
                    this.ReportPropertyChanging("codi_meio_pagamento_item");
                    this._codi_meio_pagamento_item = StructuralObject.SetValidValue(value, "codi_meio_pagamento_item");
                    this.ReportPropertyChanged("codi_meio_pagamento_item");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public short? codi_meio_pagamento
        {
            get => 
                this._codi_meio_pagamento;
            // There is no equality guard here, so assigning the same value still reports a change
            // to the tracker.
            set
            {
                this.ReportPropertyChanging("codi_meio_pagamento");
                this._codi_meio_pagamento = StructuralObject.SetValidValue(value, "codi_meio_pagamento");
                this.ReportPropertyChanged("codi_meio_pagamento");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public short? codi_instituicao_financeira
        {
            get => 
                this._codi_instituicao_financeira;
            set
            {
                this.ReportPropertyChanging("codi_instituicao_financeira");
                this._codi_instituicao_financeira = StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                this.ReportPropertyChanged("codi_instituicao_financeira");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public short? codi_banco_caixa
        {
            get => 
                this._codi_banco_caixa;
            set
            {
                this.ReportPropertyChanging("codi_banco_caixa");
                this._codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
                this.ReportPropertyChanged("codi_banco_caixa");
            }
        }
    }
}
