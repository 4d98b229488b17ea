using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Entity type generated from the Entity Framework model "DalvatecModelo" (EntityObject style).
    /// Each scalar setter wraps the assignment in ReportPropertyChanging and ReportPropertyChanged
    /// so the ObjectContext's change tracker records the original and new values. Assigning the
    /// field directly would skip tracking, and the change would not be saved. Edits made here are
    /// overwritten if the model is regenerated, so put custom logic in a partial class or in the
    /// model instead.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_funcionario")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class geral_funcionario : EntityObject
    {
        /// <summary>
        /// Factory that sets only the non-nullable scalar properties: the key and the four required
        /// columns. All other properties keep their defaults, which is null for the nullable ones.
        /// Each assignment goes through the property setter, so change notifications fire even
        /// before the object is attached to a context.
        /// </summary>
        public static geral_funcionario Creategeral_funcionario(short codi_funcionario, short codi_departamento_setor, short codi_conta_operacional, bool stat_atend_clinico, bool stat_conta_comissao)
        {
            // The object initializer calls the public setters. For codi_funcionario, a value of 0
            // equals the field's default, so the equality guard means no notification is raised
            // for that property.
            return new geral_funcionario() { codi_funcionario = codi_funcionario, codi_departamento_setor = codi_departamento_setor, codi_conta_operacional = codi_conta_operacional, stat_atend_clinico = stat_atend_clinico, stat_conta_comissao = stat_conta_comissao };
        }

        #region Primitive Properties

        /// <summary>
        /// Entity key. It is the only property whose setter checks for equality before reporting a
        /// change. EntityObject throws if a key property of an attached entity is actually changed,
        /// so reassigning the same value must stay a no-op.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                // This guard lets code write back the current key value without triggering
                // key-change handling. Removing it would make even a same-value assignment raise a
                // change on an attached entity.
                if (_codi_funcionario != value)
                {
                    // The order Changing, assign, Changed is required. The tracker captures the
                    // original value in the Changing call, before the field is overwritten.
                    ReportPropertyChanging("codi_funcionario");
                    // SetValidValue for a value type returns the value unchanged. The property
                    // name is passed so that any validation error can identify the property.
                    _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                    ReportPropertyChanged("codi_funcionario");
                }
            }
        }
        private short _codi_funcionario;
    
        /// <summary>
        /// Nullable column. Unlike the key, the setter has no equality check, so assigning the same
        /// value still reports a change. The same holds for every setter below apart from the key.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<short> _codi_empresa;
    
        /// <summary>
        /// For string properties, the "true" passed to SetValidValue marks the property as
        /// nullable, so a null string is accepted. A property declared non-nullable would pass
        /// false and would throw on null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_funcionario
        {
            get
            {
                return _nome_funcionario;
            }
            set
            {
                ReportPropertyChanging("nome_funcionario");
                _nome_funcionario = StructuralObject.SetValidValue(value, true, "nome_funcionario");
                ReportPropertyChanged("nome_funcionario");
            }
        }
        private string _nome_funcionario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_admissao
        {
            get
            {
                return _data_admissao;
            }
            set
            {
                ReportPropertyChanging("data_admissao");
                _data_admissao = StructuralObject.SetValidValue(value, "data_admissao");
                ReportPropertyChanged("data_admissao");
            }
        }
        private Nullable<System.DateTime> _data_admissao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_saida
        {
            get
            {
                return _data_saida;
            }
            set
            {
                ReportPropertyChanging("data_saida");
                _data_saida = StructuralObject.SetValidValue(value, "data_saida");
                ReportPropertyChanged("data_saida");
            }
        }
        private Nullable<System.DateTime> _data_saida;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_funcionario
        {
            get
            {
                return _obse_funcionario;
            }
            set
            {
                ReportPropertyChanging("obse_funcionario");
                _obse_funcionario = StructuralObject.SetValidValue(value, true, "obse_funcionario");
                ReportPropertyChanged("obse_funcionario");
            }
        }
        private string _obse_funcionario;
    
        /// <summary>
        /// Monetary amounts use decimal so that fixed-point precision is kept exactly. A null value
        /// means no amount has been stored, which is not the same as zero.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> sala_fixo
        {
            get
            {
                return _sala_fixo;
            }
            set
            {
                ReportPropertyChanging("sala_fixo");
                _sala_fixo = StructuralObject.SetValidValue(value, "sala_fixo");
                ReportPropertyChanged("sala_fixo");
            }
        }
        private Nullable<decimal> _sala_fixo;
    
        /// <summary>
        /// Scalar foreign key column that sits alongside the geral_cargo navigation property.
        /// Setting this value and setting geral_cargo both affect the same relationship inside the
        /// context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_cargo
        {
            get
            {
                return _codi_cargo;
            }
            set
            {
                ReportPropertyChanging("codi_cargo");
                _codi_cargo = StructuralObject.SetValidValue(value, "codi_cargo");
                ReportPropertyChanged("codi_cargo");
            }
        }
        private Nullable<short> _codi_cargo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        private Nullable<short> _codi_veiculo_maquina;
    
        /// <summary>
        /// Foreign key column that pairs with the sistema_usuario navigation property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario
        {
            get
            {
                return _codi_usuario;
            }
            set
            {
                ReportPropertyChanging("codi_usuario");
                _codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
                ReportPropertyChanged("codi_usuario");
            }
        }
        private Nullable<short> _codi_usuario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> stat_vendedor
        {
            get
            {
                return _stat_vendedor;
            }
            set
            {
                ReportPropertyChanging("stat_vendedor");
                _stat_vendedor = StructuralObject.SetValidValue(value, "stat_vendedor");
                ReportPropertyChanged("stat_vendedor");
            }
        }
        private Nullable<bool> _stat_vendedor;
    
        /// <summary>
        /// Nullable date. A null value means no date has been recorded; the shown code does not
        /// check its ordering against data_admissao or any other date.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_desligamento
        {
            get
            {
                return _data_desligamento;
            }
            set
            {
                ReportPropertyChanging("data_desligamento");
                _data_desligamento = StructuralObject.SetValidValue(value, "data_desligamento");
                ReportPropertyChanged("data_desligamento");
            }
        }
        private Nullable<System.DateTime> _data_desligamento;
    
        /// <summary>
        /// Nullable short holding a user code related to the dismissal record. No navigation
        /// property for it is declared in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario_desligamento
        {
            get
            {
                return _codi_usuario_desligamento;
            }
            set
            {
                ReportPropertyChanging("codi_usuario_desligamento");
                _codi_usuario_desligamento = StructuralObject.SetValidValue(value, "codi_usuario_desligamento");
                ReportPropertyChanged("codi_usuario_desligamento");
            }
        }
        private Nullable<short> _codi_usuario_desligamento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_nascimento
        {
            get
            {
                return _data_nascimento;
            }
            set
            {
                ReportPropertyChanging("data_nascimento");
                _data_nascimento = StructuralObject.SetValidValue(value, "data_nascimento");
                ReportPropertyChanged("data_nascimento");
            }
        }
        private Nullable<System.DateTime> _data_nascimento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_pai
        {
            get
            {
                return _nome_pai;
            }
            set
            {
                ReportPropertyChanging("nome_pai");
                _nome_pai = StructuralObject.SetValidValue(value, true, "nome_pai");
                ReportPropertyChanged("nome_pai");
            }
        }
        private string _nome_pai;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_mae
        {
            get
            {
                return _nome_mae;
            }
            set
            {
                ReportPropertyChanging("nome_mae");
                _nome_mae = StructuralObject.SetValidValue(value, true, "nome_mae");
                ReportPropertyChanged("nome_mae");
            }
        }
        private string _nome_mae;
    
        /// <summary>
        /// Document numbers are stored as strings, not numbers. This keeps any formatting and
        /// leading zeros, and the shown code applies no format or length check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_cpf
        {
            get
            {
                return _nume_cpf;
            }
            set
            {
                ReportPropertyChanging("nume_cpf");
                _nume_cpf = StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
            }
        }
        private string _nume_cpf;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_rg
        {
            get
            {
                return _nume_rg;
            }
            set
            {
                ReportPropertyChanging("nume_rg");
                _nume_rg = StructuralObject.SetValidValue(value, true, "nume_rg");
                ReportPropertyChanged("nume_rg");
            }
        }
        private string _nume_rg;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_pis
        {
            get
            {
                return _nume_pis;
            }
            set
            {
                ReportPropertyChanging("nume_pis");
                _nume_pis = StructuralObject.SetValidValue(value, true, "nume_pis");
                ReportPropertyChanged("nume_pis");
            }
        }
        private string _nume_pis;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_reservista
        {
            get
            {
                return _nume_reservista;
            }
            set
            {
                ReportPropertyChanging("nume_reservista");
                _nume_reservista = StructuralObject.SetValidValue(value, true, "nume_reservista");
                ReportPropertyChanged("nume_reservista");
            }
        }
        private string _nume_reservista;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_cnh
        {
            get
            {
                return _nume_cnh;
            }
            set
            {
                ReportPropertyChanging("nume_cnh");
                _nume_cnh = StructuralObject.SetValidValue(value, true, "nume_cnh");
                ReportPropertyChanged("nume_cnh");
            }
        }
        private string _nume_cnh;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> vali_cnh
        {
            get
            {
                return _vali_cnh;
            }
            set
            {
                ReportPropertyChanging("vali_cnh");
                _vali_cnh = StructuralObject.SetValidValue(value, "vali_cnh");
                ReportPropertyChanged("vali_cnh");
            }
        }
        private Nullable<System.DateTime> _vali_cnh;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ctps_numero
        {
            get
            {
                return _ctps_numero;
            }
            set
            {
                ReportPropertyChanging("ctps_numero");
                _ctps_numero = StructuralObject.SetValidValue(value, true, "ctps_numero");
                ReportPropertyChanged("ctps_numero");
            }
        }
        private string _ctps_numero;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ctps_serie
        {
            get
            {
                return _ctps_serie;
            }
            set
            {
                ReportPropertyChanging("ctps_serie");
                _ctps_serie = StructuralObject.SetValidValue(value, true, "ctps_serie");
                ReportPropertyChanged("ctps_serie");
            }
        }
        private string _ctps_serie;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> ctps_emissao
        {
            get
            {
                return _ctps_emissao;
            }
            set
            {
                ReportPropertyChanging("ctps_emissao");
                _ctps_emissao = StructuralObject.SetValidValue(value, "ctps_emissao");
                ReportPropertyChanged("ctps_emissao");
            }
        }
        private Nullable<System.DateTime> _ctps_emissao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ctps_uf
        {
            get
            {
                return _ctps_uf;
            }
            set
            {
                ReportPropertyChanging("ctps_uf");
                _ctps_uf = StructuralObject.SetValidValue(value, true, "ctps_uf");
                ReportPropertyChanged("ctps_uf");
            }
        }
        private string _ctps_uf;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_nacionalidade
        {
            get
            {
                return _codi_nacionalidade;
            }
            set
            {
                ReportPropertyChanging("codi_nacionalidade");
                _codi_nacionalidade = StructuralObject.SetValidValue(value, "codi_nacionalidade");
                ReportPropertyChanged("codi_nacionalidade");
            }
        }
        private Nullable<short> _codi_nacionalidade;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_chegada_brasil
        {
            get
            {
                return _data_chegada_brasil;
            }
            set
            {
                ReportPropertyChanging("data_chegada_brasil");
                _data_chegada_brasil = StructuralObject.SetValidValue(value, "data_chegada_brasil");
                ReportPropertyChanged("data_chegada_brasil");
            }
        }
        private Nullable<System.DateTime> _data_chegada_brasil;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string sexo_masc_fem
        {
            get
            {
                return _sexo_masc_fem;
            }
            set
            {
                ReportPropertyChanging("sexo_masc_fem");
                _sexo_masc_fem = StructuralObject.SetValidValue(value, true, "sexo_masc_fem");
                ReportPropertyChanged("sexo_masc_fem");
            }
        }
        private string _sexo_masc_fem;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string esta_civil
        {
            get
            {
                return _esta_civil;
            }
            set
            {
                ReportPropertyChanging("esta_civil");
                _esta_civil = StructuralObject.SetValidValue(value, true, "esta_civil");
                ReportPropertyChanged("esta_civil");
            }
        }
        private string _esta_civil;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ende_logradouro
        {
            get
            {
                return _ende_logradouro;
            }
            set
            {
                ReportPropertyChanging("ende_logradouro");
                _ende_logradouro = StructuralObject.SetValidValue(value, true, "ende_logradouro");
                ReportPropertyChanged("ende_logradouro");
            }
        }
        private string _ende_logradouro;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ende_nume
        {
            get
            {
                return _ende_nume;
            }
            set
            {
                ReportPropertyChanging("ende_nume");
                _ende_nume = StructuralObject.SetValidValue(value, true, "ende_nume");
                ReportPropertyChanged("ende_nume");
            }
        }
        private string _ende_nume;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ende_complemento
        {
            get
            {
                return _ende_complemento;
            }
            set
            {
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
            }
        }
        private string _ende_complemento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ende_bairro
        {
            get
            {
                return _ende_bairro;
            }
            set
            {
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
            }
        }
        private string _ende_bairro;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
            }
        }
        private Nullable<short> _codi_municipio;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ende_cep
        {
            get
            {
                return _ende_cep;
            }
            set
            {
                ReportPropertyChanging("ende_cep");
                _ende_cep = StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
            }
        }
        private string _ende_cep;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string fone_primario
        {
            get
            {
                return _fone_primario;
            }
            set
            {
                ReportPropertyChanging("fone_primario");
                _fone_primario = StructuralObject.SetValidValue(value, true, "fone_primario");
                ReportPropertyChanged("fone_primario");
            }
        }
        private string _fone_primario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string fone_secundario
        {
            get
            {
                return _fone_secundario;
            }
            set
            {
                ReportPropertyChanging("fone_secundario");
                _fone_secundario = StructuralObject.SetValidValue(value, true, "fone_secundario");
                ReportPropertyChanged("fone_secundario");
            }
        }
        private string _fone_secundario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string fone_celular
        {
            get
            {
                return _fone_celular;
            }
            set
            {
                ReportPropertyChanging("fone_celular");
                _fone_celular = StructuralObject.SetValidValue(value, true, "fone_celular");
                ReportPropertyChanged("fone_celular");
            }
        }
        private string _fone_celular;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string mail_funcionario
        {
            get
            {
                return _mail_funcionario;
            }
            set
            {
                ReportPropertyChanging("mail_funcionario");
                _mail_funcionario = StructuralObject.SetValidValue(value, true, "mail_funcionario");
                ReportPropertyChanged("mail_funcionario");
            }
        }
        private string _mail_funcionario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_aviso_previo
        {
            get
            {
                return _data_aviso_previo;
            }
            set
            {
                ReportPropertyChanging("data_aviso_previo");
                _data_aviso_previo = StructuralObject.SetValidValue(value, "data_aviso_previo");
                ReportPropertyChanged("data_aviso_previo");
            }
        }
        private Nullable<System.DateTime> _data_aviso_previo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_afastamento
        {
            get
            {
                return _data_afastamento;
            }
            set
            {
                ReportPropertyChanging("data_afastamento");
                _data_afastamento = StructuralObject.SetValidValue(value, "data_afastamento");
                ReportPropertyChanged("data_afastamento");
            }
        }
        private Nullable<System.DateTime> _data_afastamento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_demissao
        {
            get
            {
                return _tipo_demissao;
            }
            set
            {
                ReportPropertyChanging("tipo_demissao");
                _tipo_demissao = StructuralObject.SetValidValue(value, true, "tipo_demissao");
                ReportPropertyChanged("tipo_demissao");
            }
        }
        private string _tipo_demissao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> sala_inicial
        {
            get
            {
                return _sala_inicial;
            }
            set
            {
                ReportPropertyChanging("sala_inicial");
                _sala_inicial = StructuralObject.SetValidValue(value, "sala_inicial");
                ReportPropertyChanged("sala_inicial");
            }
        }
        private Nullable<decimal> _sala_inicial;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> sala_quinzenal
        {
            get
            {
                return _sala_quinzenal;
            }
            set
            {
                ReportPropertyChanging("sala_quinzenal");
                _sala_quinzenal = StructuralObject.SetValidValue(value, "sala_quinzenal");
                ReportPropertyChanged("sala_quinzenal");
            }
        }
        private Nullable<decimal> _sala_quinzenal;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> sala_adicional
        {
            get
            {
                return _sala_adicional;
            }
            set
            {
                ReportPropertyChanging("sala_adicional");
                _sala_adicional = StructuralObject.SetValidValue(value, "sala_adicional");
                ReportPropertyChanged("sala_adicional");
            }
        }
        private Nullable<decimal> _sala_adicional;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string grau_instrucao
        {
            get
            {
                return _grau_instrucao;
            }
            set
            {
                ReportPropertyChanging("grau_instrucao");
                _grau_instrucao = StructuralObject.SetValidValue(value, true, "grau_instrucao");
                ReportPropertyChanged("grau_instrucao");
            }
        }
        private string _grau_instrucao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_remuneracao
        {
            get
            {
                return _tipo_remuneracao;
            }
            set
            {
                ReportPropertyChanging("tipo_remuneracao");
                _tipo_remuneracao = StructuralObject.SetValidValue(value, true, "tipo_remuneracao");
                ReportPropertyChanged("tipo_remuneracao");
            }
        }
        private string _tipo_remuneracao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string turn_trabalho
        {
            get
            {
                return _turn_trabalho;
            }
            set
            {
                ReportPropertyChanging("turn_trabalho");
                _turn_trabalho = StructuralObject.SetValidValue(value, true, "turn_trabalho");
                ReportPropertyChanged("turn_trabalho");
            }
        }
        private string _turn_trabalho;
    
        /// <summary>
        /// Time-of-day and schedule values are held as free-form strings, not as TimeSpan or
        /// DateTime values. The shown code applies no parsing or range validation, so any text is
        /// accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string hora_semanal
        {
            get
            {
                return _hora_semanal;
            }
            set
            {
                ReportPropertyChanging("hora_semanal");
                _hora_semanal = StructuralObject.SetValidValue(value, true, "hora_semanal");
                ReportPropertyChanged("hora_semanal");
            }
        }
        private string _hora_semanal;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string hora_entrada
        {
            get
            {
                return _hora_entrada;
            }
            set
            {
                ReportPropertyChanging("hora_entrada");
                _hora_entrada = StructuralObject.SetValidValue(value, true, "hora_entrada");
                ReportPropertyChanged("hora_entrada");
            }
        }
        private string _hora_entrada;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string peri_intervalo
        {
            get
            {
                return _peri_intervalo;
            }
            set
            {
                ReportPropertyChanging("peri_intervalo");
                _peri_intervalo = StructuralObject.SetValidValue(value, true, "peri_intervalo");
                ReportPropertyChanged("peri_intervalo");
            }
        }
        private string _peri_intervalo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string hora_saida
        {
            get
            {
                return _hora_saida;
            }
            set
            {
                ReportPropertyChanging("hora_saida");
                _hora_saida = StructuralObject.SetValidValue(value, true, "hora_saida");
                ReportPropertyChanged("hora_saida");
            }
        }
        private string _hora_saida;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string peri_descanso
        {
            get
            {
                return _peri_descanso;
            }
            set
            {
                ReportPropertyChanging("peri_descanso");
                _peri_descanso = StructuralObject.SetValidValue(value, true, "peri_descanso");
                ReportPropertyChanged("peri_descanso");
            }
        }
        private string _peri_descanso;
    
        /// <summary>
        /// Dependant counts use a nullable short. A null value means the count was not provided,
        /// which is distinct from zero.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> nume_dep_irr
        {
            get
            {
                return _nume_dep_irr;
            }
            set
            {
                ReportPropertyChanging("nume_dep_irr");
                _nume_dep_irr = StructuralObject.SetValidValue(value, "nume_dep_irr");
                ReportPropertyChanged("nume_dep_irr");
            }
        }
        private Nullable<short> _nume_dep_irr;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> nume_dep_salario_familia
        {
            get
            {
                return _nume_dep_salario_familia;
            }
            set
            {
                ReportPropertyChanging("nume_dep_salario_familia");
                _nume_dep_salario_familia = StructuralObject.SetValidValue(value, "nume_dep_salario_familia");
                ReportPropertyChanged("nume_dep_salario_familia");
            }
        }
        private Nullable<short> _nume_dep_salario_familia;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> stat_auxilio_energia
        {
            get
            {
                return _stat_auxilio_energia;
            }
            set
            {
                ReportPropertyChanging("stat_auxilio_energia");
                _stat_auxilio_energia = StructuralObject.SetValidValue(value, "stat_auxilio_energia");
                ReportPropertyChanged("stat_auxilio_energia");
            }
        }
        private Nullable<bool> _stat_auxilio_energia;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string stat_funcionario
        {
            get
            {
                return _stat_funcionario;
            }
            set
            {
                ReportPropertyChanging("stat_funcionario");
                _stat_funcionario = StructuralObject.SetValidValue(value, true, "stat_funcionario");
                ReportPropertyChanged("stat_funcionario");
            }
        }
        private string _stat_funcionario;
    
        /// <summary>
        /// Non-nullable foreign key column; its default value is 0 unless it is set through
        /// Creategeral_funcionario or the setter. It pairs with the geral_departamento_setor
        /// navigation property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_departamento_setor
        {
            get
            {
                return _codi_departamento_setor;
            }
            set
            {
                ReportPropertyChanging("codi_departamento_setor");
                _codi_departamento_setor = StructuralObject.SetValidValue(value, "codi_departamento_setor");
                ReportPropertyChanged("codi_departamento_setor");
            }
        }
        private short _codi_departamento_setor;
    
        /// <summary>
        /// Required column, with no navigation property declared for it in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
            }
        }
        private short _codi_conta_operacional;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_rfid_funcionario
        {
            get
            {
                return _nume_rfid_funcionario;
            }
            set
            {
                ReportPropertyChanging("nume_rfid_funcionario");
                _nume_rfid_funcionario = StructuralObject.SetValidValue(value, true, "nume_rfid_funcionario");
                ReportPropertyChanged("nume_rfid_funcionario");
            }
        }
        private string _nume_rfid_funcionario;
    
        /// <summary>
        /// Required flag. Because it is a plain bool, a new instance holds false until it is
        /// assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool stat_atend_clinico
        {
            get
            {
                return _stat_atend_clinico;
            }
            set
            {
                ReportPropertyChanging("stat_atend_clinico");
                _stat_atend_clinico = StructuralObject.SetValidValue(value, "stat_atend_clinico");
                ReportPropertyChanged("stat_atend_clinico");
            }
        }
        private bool _stat_atend_clinico;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool stat_conta_comissao
        {
            get
            {
                return _stat_conta_comissao;
            }
            set
            {
                ReportPropertyChanging("stat_conta_comissao");
                _stat_conta_comissao = StructuralObject.SetValidValue(value, "stat_conta_comissao");
                ReportPropertyChanged("stat_conta_comissao");
            }
        }
        private bool _stat_conta_comissao;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Navigation property to the job role. XmlIgnore and SoapIgnore keep it out of XML and
        /// SOAP serialization, which avoids cycles in the object graph. DataMember still includes
        /// it in DataContract serialization, where IsReference=true on the class preserves shared
        /// references.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_funcionariogeral_cargo", "geral_cargo")]
        public geral_cargo geral_cargo
        {
            get
            {
                // Reading Value returns only what is already loaded or attached. If the related
                // entity has not been loaded, this returns null even when codi_cargo is set,
                // unless lazy loading or a call to Load on geral_cargoReference brings it in.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_cargo>("DalvatecModelo.geral_funcionariogeral_cargo", "geral_cargo").Value;
            }
            // Setting Value to null removes the relationship in the context; setting it to an
            // entity links the two objects. The relationship name and role strings must match the
            // model exactly, or the call throws at run time.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_cargo>("DalvatecModelo.geral_funcionariogeral_cargo", "geral_cargo").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for Load, IsLoaded and EntityKey access. It is
        /// hidden from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_cargo> geral_cargoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_cargo>("DalvatecModelo.geral_funcionariogeral_cargo", "geral_cargo");
            }
            // This setter exists for deserialization, which sets up the reference from a
            // serialized graph. A null value is ignored, which leaves the existing reference
            // unchanged.
            set
            {
                // InitializeRelatedReference throws on a null argument, and it also throws if a
                // reference is already initialized for an attached entity. Skipping null avoids
                // the first of these cases.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_cargo>("DalvatecModelo.geral_funcionariogeral_cargo", "geral_cargo", value);
                }
            }
        }
    
        /// <summary>
        /// Navigation property to the linked system user. The same serialization and loading rules
        /// apply as for geral_cargo.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "sistema_usuariogeral_funcionario", "sistema_usuario")]
        public sistema_usuario sistema_usuario
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariogeral_funcionario", "sistema_usuario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariogeral_funcionario", "sistema_usuario").Value = value;
            }
        }
        /// <summary>
        /// Reference wrapper for the system-user relationship, used to load or inspect the link
        /// without going through the related entity itself.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_usuario> sistema_usuarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariogeral_funcionario", "sistema_usuario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariogeral_funcionario", "sistema_usuario", value);
                }
            }
        }
    
        /// <summary>
        /// Navigation property to the department or sector. Because codi_departamento_setor is
        /// non-nullable, the relationship is required in the model.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_funcionariogeral_departamento_setor", "geral_departamento_setor")]
        public geral_departamento_setor geral_departamento_setor
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_departamento_setor>("DalvatecModelo.geral_funcionariogeral_departamento_setor", "geral_departamento_setor").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_departamento_setor>("DalvatecModelo.geral_funcionariogeral_departamento_setor", "geral_departamento_setor").Value = value;
            }
        }
        /// <summary>
        /// Reference wrapper for the department relationship. Its setter is used during
        /// deserialization and ignores a null value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_departamento_setor> geral_departamento_setorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_departamento_setor>("DalvatecModelo.geral_funcionariogeral_departamento_setor", "geral_departamento_setor");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_departamento_setor>("DalvatecModelo.geral_funcionariogeral_departamento_setor", "geral_departamento_setor", value);
                }
            }
        }

        #endregion

    }
}
