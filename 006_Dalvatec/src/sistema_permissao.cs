using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    	/// <summary>
    	/// Entity Framework entity for one permission row; property setters raise change notifications
    	/// so the context tracks edits and writes only changed columns on save.
    	/// </summary>
    	[Serializable()]
    	[DataContract(IsReference = true)]
    	[EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_permissao")]
    	public  class sistema_permissao: EntityObject
    	{
    		#region Factory Method
	
    		/// <summary>
    		/// Create a new sistema_permissao object.
    		/// </summary>
    		/// <param name="codi_permissao">Initial value of the codi_permissao property.</param>
    		public static sistema_permissao Createsistema_permissao(global::System.Int16 codi_permissao)
    		{
    			// Only the key is set; the other columns start as null.
    			sistema_permissao sistema_permissao = new sistema_permissao();
    			sistema_permissao.codi_permissao = codi_permissao;
    			return sistema_permissao;
    		}

    		#endregion
	
				
    		#region codi_empresa
    		[EdmScalarPropertyAttribute(IsNullable=true)]
    		[DataMemberAttribute()]
    		public global::System.Nullable<global::System.Int16> codi_empresa
    		{
    			get
    			{
    				return _codi_empresa;
    			}
    			set
    			{
    				// Changing is reported before the field is written and Changed after, so the
    				// context can record the original value first; keep this order.
    				this.ReportPropertyChanging("codi_empresa");
    				_codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
    				this.ReportPropertyChanged("codi_empresa");
    			}
    			}
    		private global::System.Nullable<global::System.Int16> _codi_empresa;
    		#endregion
    					
    		#region codi_usuario
    		[EdmScalarPropertyAttribute(IsNullable=true)]
    		[DataMemberAttribute()]
    		public global::System.Nullable<global::System.Int16> codi_usuario
    		{
    			get
    			{
    				return _codi_usuario;
    			}
    			set
    			{
    				this.ReportPropertyChanging("codi_usuario");
    				_codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
    				this.ReportPropertyChanged("codi_usuario");
    			}
    			}
    		private global::System.Nullable<global::System.Int16> _codi_usuario;
    		#endregion
    				
    		#region matriz_permissoes
    		[EdmScalarPropertyAttribute(IsNullable=true)]
    		[DataMemberAttribute()]
    		public global::System.String matriz_permissoes
    		{
    			get
    			{
    				return _matriz_permissoes;
    			}
    			set
    			{
    				this.ReportPropertyChanging("matriz_permissoes");
    				// Passing true allows null, matching IsNullable=true; a null matrix is a valid
    				// stored state and readers must handle it.
    				_matriz_permissoes = StructuralObject.SetValidValue(value, true, "matriz_permissoes");
    				this.ReportPropertyChanged("matriz_permissoes");
    			}
    		}
    		private global::System.String _matriz_permissoes;
    		#endregion
    				
    		#region codi_permissao
    		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    		[DataMemberAttribute()]
    		public global::System.Int16 codi_permissao
    		{
    			get
    			{
    				return _codi_permissao;
    			}
    			set
    			{
    				// Only the key setter skips unchanged values, so reassigning the same key on a
    				// tracked entity does not raise a change; a real key change is still reported and
    				// the context rejects it once the entity is attached.
    				if (_codi_permissao != value)
    				{
    					this.ReportPropertyChanging("codi_permissao");
    					_codi_permissao = StructuralObject.SetValidValue(value, "codi_permissao");
    					this.ReportPropertyChanged("codi_permissao");
    				}
    			}
    		}
    		private global::System.Int16 _codi_permissao;
    		#endregion
    				
    		#region nome_sistema
    		[EdmScalarPropertyAttribute(IsNullable=true)]
    		[DataMemberAttribute()]
    		public global::System.String nome_sistema
    		{
    			get
    			{
    				return _nome_sistema;
    			}
    			set
    			{
    				this.ReportPropertyChanging("nome_sistema");
    				_nome_sistema = StructuralObject.SetValidValue(value, true, "nome_sistema");
    				this.ReportPropertyChanged("nome_sistema");
    			}
    			}
    		private global::System.String _nome_sistema;
    		#endregion
    	  
    		#region Navigation Properties
		
    		[DataMemberAttribute()]
    		[SoapIgnore]
    		[XmlIgnore]
    		[EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "sistema_usuariosistema_permissao", "sistema_usuario")]
    		public sistema_usuario sistema_usuario
    		{
    			get
    			{
    				// Returns null when the related user has not been loaded, even if codi_usuario
    				// holds a value.
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosistema_permissao", "sistema_usuario").Value;
    			}
    			set
    			{
    				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosistema_permissao", "sistema_usuario").Value = value;
    			}
    		}
    		[global::System.ComponentModel.BrowsableAttribute(false)]
    		[DataMemberAttribute()]
    		public EntityReference<sistema_usuario> sistema_usuarioReference
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosistema_permissao", "sistema_usuario");
    			}
    			set
    			{
    				// A null assignment is ignored, so this setter cannot detach the reference;
    				// InitializeRelatedReference is meant for a fresh reference, such as during
    				// deserialization.
    				if ((value != null))
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosistema_permissao", "sistema_usuario", value);
    				}
    			}
    		}

    		#endregion

    	}
}
