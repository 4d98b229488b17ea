using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Frota
{
    [EdmEntityType(NamespaceName = "FrotaModelo", Name = "frota_especie_madeira")]
    [Serializable]
    [DataContract(IsReference = true)]
    public class frota_especie_madeira : EntityObject
    {
        private short _codi_especie_madeira;
        private string _nome_especie_madeira;
        private string _nome_cientifico_madeira;
        private Nullable<DateTime> _data_inicio_extracao;
        private Nullable<DateTime> _data_final_extracao;

        public frota_especie_madeira()
        {
        }

        public static frota_especie_madeira Createfrota_especie_madeira(short codi_especie_madeira)
        {
            frota_especie_madeira especie = new frota_especie_madeira();
            especie.codi_especie_madeira = codi_especie_madeira;
            return especie;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public short codi_especie_madeira
        {
            get
            {
                return _codi_especie_madeira;
            }
            set
            {
                if (_codi_especie_madeira != value)
                {
                    ReportPropertyChanging("codi_especie_madeira");
                    _codi_especie_madeira = StructuralObject.SetValidValue(value, "codi_especie_madeira");
                    ReportPropertyChanged("codi_especie_madeira");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string nome_especie_madeira
        {
            get
            {
                return _nome_especie_madeira;
            }
            set
            {
                ReportPropertyChanging("nome_especie_madeira");
                _nome_especie_madeira = StructuralObject.SetValidValue(value, true, "nome_especie_madeira");
                ReportPropertyChanged("nome_especie_madeira");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string nome_cientifico_madeira
        {
            get
            {
                return _nome_cientifico_madeira;
            }
            set
            {
                ReportPropertyChanging("nome_cientifico_madeira");
                _nome_cientifico_madeira = StructuralObject.SetValidValue(value, true, "nome_cientifico_madeira");
                ReportPropertyChanged("nome_cientifico_madeira");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> data_inicio_extracao
        {
            get
            {
                return _data_inicio_extracao;
            }
            set
            {
                ReportPropertyChanging("data_inicio_extracao");
                _data_inicio_extracao = StructuralObject.SetValidValue(value, "data_inicio_extracao");
                ReportPropertyChanged("data_inicio_extracao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> data_final_extracao
        {
            get
            {
                return _data_final_extracao;
            }
            set
            {
                ReportPropertyChanging("data_final_extracao");
                _data_final_extracao = StructuralObject.SetValidValue(value, "data_final_extracao");
                ReportPropertyChanged("data_final_extracao");
            }
        }
    }

    [EdmEntityType(NamespaceName = "FrotaModelo", Name = "frota_estoque_combustivel")]
    [Serializable]
    [DataContract(IsReference = true)]
    public class frota_estoque_combustivel : EntityObject
    {
        private int _codi_estoque_combustivel;
        private Nullable<short> _codi_bomba_combustivel;
        private Nullable<DateTime> _data_estoque;
        private Nullable<decimal> _qtde_estoque;
        private Nullable<decimal> _valo_estoque;

        public frota_estoque_combustivel()
        {
        }

        public static frota_estoque_combustivel Createfrota_estoque_combustivel(int codi_estoque_combustivel)
        {
            frota_estoque_combustivel estoque = new frota_estoque_combustivel();
            estoque.codi_estoque_combustivel = codi_estoque_combustivel;
            return estoque;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int codi_estoque_combustivel
        {
            get
            {
                return _codi_estoque_combustivel;
            }
            set
            {
                if (_codi_estoque_combustivel != value)
                {
                    ReportPropertyChanging("codi_estoque_combustivel");
                    _codi_estoque_combustivel = StructuralObject.SetValidValue(value, "codi_estoque_combustivel");
                    ReportPropertyChanged("codi_estoque_combustivel");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<short> codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> data_estoque
        {
            get
            {
                return _data_estoque;
            }
            set
            {
                ReportPropertyChanging("data_estoque");
                _data_estoque = StructuralObject.SetValidValue(value, "data_estoque");
                ReportPropertyChanged("data_estoque");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> qtde_estoque
        {
            get
            {
                return _qtde_estoque;
            }
            set
            {
                ReportPropertyChanging("qtde_estoque");
                _qtde_estoque = StructuralObject.SetValidValue(value, "qtde_estoque");
                ReportPropertyChanged("qtde_estoque");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> valo_estoque
        {
            get
            {
                return _valo_estoque;
            }
            set
            {
                ReportPropertyChanging("valo_estoque");
                _valo_estoque = StructuralObject.SetValidValue(value, "valo_estoque");
                ReportPropertyChanged("valo_estoque");
            }
        }
    }
}
