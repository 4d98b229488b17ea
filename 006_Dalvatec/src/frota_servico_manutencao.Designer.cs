using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="frota_servico_manutencao")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class frota_servico_manutencao: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_servico_manutencao object.
        /// </summary>
        /// <param name="codi_servico_manutencao">Initial value of the codi_servico_manutencao property.</param>
        public static frota_servico_manutencao Createfrota_servico_manutencao(global::System.Int16 codi_servico_manutencao)
        {
            frota_servico_manutencao frota_servico_manutencao = new frota_servico_manutencao();
            frota_servico_manutencao.codi_servico_manutencao = codi_servico_manutencao;
            return frota_servico_manutencao;
        }

        #endregion
        #region Primitive Properties
        
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_servico_manutencao
        {
            get
            {
                return _codi_servico_manutencao;
            }
            set
            {
                if (_codi_servico_manutencao != value)
                {
                    ReportPropertyChanging("codi_servico_manutencao");
                    _codi_servico_manutencao = StructuralObject.SetValidValue(value, "codi_servico_manutencao");
                    ReportPropertyChanged("codi_servico_manutencao");
                }
            }
        }
        private global::System.Int16 _codi_servico_manutencao;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nome_servico_manutencao
        {
            get
            {
                return _nome_servico_manutencao;
            }
            set
            {
                ReportPropertyChanging("nome_servico_manutencao");
                _nome_servico_manutencao = StructuralObject.SetValidValue(value, true, "nome_servico_manutencao");
                ReportPropertyChanged("nome_servico_manutencao");
            }
        }
        private global::System.String _nome_servico_manutencao;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_grupo_peca_servico
        {
            get
            {
                return _codi_grupo_peca_servico;
            }
            set
            {
                ReportPropertyChanging("codi_grupo_peca_servico");
                _codi_grupo_peca_servico = StructuralObject.SetValidValue(value, "codi_grupo_peca_servico");
                ReportPropertyChanged("codi_grupo_peca_servico");
            }
        }
        private Nullable<global::System.Int16> _codi_grupo_peca_servico;

        #endregion

    
    }
}
