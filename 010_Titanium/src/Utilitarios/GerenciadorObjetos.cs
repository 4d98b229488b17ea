/*
 * Reflection helpers for entity objects: cloning scalar fields, deep copies through binary
 * serialization, copying matching properties, XML output, and filling null properties with
 * defaults. Small extensions treat null, zero and DateTime.MinValue as empty.
 * VisualizarRelacionamento loads one relationship record and shows it in a modal popup.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Xml.Serialization;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
  public static class GerenciadorObjetos
  {
    /// <summary>
    /// Builds T through its parameterless constructor and copies only properties marked
    /// EdmScalarProperty, so navigation properties stay unset. Key properties are skipped unless
    /// copyKeys is true.
    /// </summary>
    public static T ClonarEntidade<T>(ObjectContext ctx, T entity, bool copyKeys = false)
    {
      var newEntity = (T)Activator.CreateInstance(typeof(T));

      foreach(var p in entity.GetType().GetProperties())
      {
        var atts = (EdmScalarPropertyAttribute[])p.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), false);
        foreach(var att in atts)
        {
          if(!copyKeys && att.EntityKeyProperty)
            continue;

          p.SetValue(newEntity, p.GetValue(entity, null), null);
        }
      }

      return newEntity;
    }
    /// <summary>
    /// Serializes to memory and deserializes again, so every object in the graph must be
    /// serializable or Serialize throws.
    /// </summary>
    public static T DeepClone<T>(this T source) where T : class
    {
      using(System.IO.Stream stream = new MemoryStream())
      {
        var formatter = new BinaryFormatter();
        formatter.Serialize(stream, source);
        stream.Position = 0;
        T result = (T)formatter.Deserialize(stream);
        return result;
      }
    }
    /// <summary>
    /// Copies each source property whose name and type both exist on the destination. Exceptions
    /// are swallowed per property, so a failed property is left as it was and the loop continues.
    /// </summary>
    public static T CopiarObjeto<T>(this object objetoOrigem, T objetoDestino)
    {
      foreach(var prop in objetoOrigem.GetType().GetProperties())
      {
        // try catch, para caso no InvokeMethod nao exista o nomeMetodo passado.
        try
        {
          // verificar se a coluna é ENTITY, para nao fazer, pois o ADONETContext ira verificar e completar.
          if(prop.Name.ToUpper().Contains("ENTITYKEY"))
          {
            // Reads the value from the destination itself, so the source's key is never copied. If
            // the destination lacks the property, the null lookup throws and the catch skips it.
            objetoDestino.GetType().GetProperty(prop.Name).SetValue(objetoDestino, prop.GetValue(objetoDestino, null), null);
            continue;
          }

          var listaProp = objetoDestino.GetType().GetProperties().ToList();
          if(listaProp.Exists(x => x.Name.Equals(prop.Name) && x.PropertyType.Equals(prop.PropertyType)))
            objetoDestino.GetType().GetProperty(prop.Name).SetValue(objetoDestino, prop.GetValue(objetoOrigem, null), null);
        }
        catch(Exception)
        {
        }
      }

      return objetoDestino;
    }
    /// <summary>
    /// The serializer is built from the runtime type rather than T, so a derived object writes its
    /// own members; a null argument throws at GetType.
    /// </summary>
    public static string SerializeObject<T>(this T toSerialize)
    {
      var xmlSerializer = new XmlSerializer(toSerialize.GetType());

      using(var textWriter = new StringWriter())
      {
        xmlSerializer.Serialize(textWriter, toSerialize);
        return textWriter.ToString();
      }
    }
    /// <summary>
    /// Only null values are replaced, which in practice means reference and nullable properties.
    /// Types named with ENTITY or starting with CODI_, and types without SYSTEM in the full name,
    /// are skipped.
    /// </summary>
    public static void PreencheCampoNulo(this object registro)
    {
      foreach(var prop in registro.GetType().GetProperties())
      {
        if(prop.PropertyType.Name.ToUpper().Contains("ENTITY") || prop.PropertyType.Name.ToUpper().StartsWith("CODI_"))
          continue;

        if(!prop.PropertyType.UnderlyingSystemType.FullName.ToUpper().Contains("SYSTEM"))
          continue;

        if(prop.GetValue(registro, null) == null)
        {
          // Order matters: INT32 and INT16 come before the general INT test, and DATETIME before
          // TIME, because each later pattern also matches the earlier names.
          if(prop.PropertyType.FullName.ToUpper().Contains("STRING"))
            prop.SetValue(registro, "", null);
          else if(prop.PropertyType.FullName.ToUpper().Contains("INT32"))
            prop.SetValue(registro, int.Parse("0"), null);
          else if(prop.PropertyType.FullName.ToUpper().Contains("INT16"))
            prop.SetValue(registro, short.Parse("0"), null);
          else if(prop.PropertyType.FullName.ToUpper().Contains("INT"))
            prop.SetValue(registro, Activator.CreateInstance(Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType), null);
          else if(prop.PropertyType.FullName.ToUpper().Contains("DECIMAL"))
            prop.SetValue(registro, decimal.Parse("0"), null);
          else if(prop.PropertyType.FullName.ToUpper().Contains("BOOLEAN"))
            prop.SetValue(registro, false, null);
          else if(prop.PropertyType.FullName.ToUpper().Contains("DATETIME"))
            prop.SetValue(registro, DateTime.MinValue, null);
          else if(prop.PropertyType.FullName.ToUpper().Contains("TIME"))
            prop.SetValue(registro, TimeSpan.Zero, null);
          else
          {
            // Unhandled types are reported in a red alert naming the logged-in user, and the
            // property stays null.
            var nomeTipo = prop.PropertyType.Name.ToUpper() + " FullName:" + prop.PropertyType.FullName.ToUpper();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Tipo de DADO NÃO CONVERTIDO p/:" + nomeTipo, CorFundo.VERMELHO);
          }
        }
      }
    }
    public static bool EstaNuloOuZero(this int? valor)
    {
      return (valor ?? 0) == 0;
    }
    public static bool EstaNuloOuZero(this short? valor)
    {
      return (valor ?? 0) == 0;
    }
    public static bool EstaNuloOuZero(this sbyte? valor)
    {
      return (valor ?? 0) == 0;
    }
    public static bool EstaNuloOuZero(this decimal? valor)
    {
      return (valor ?? 0) == 0;
    }
    public static bool EstaNuloOuZero(this decimal valor)
    {
      return valor == 0;
    }
    /// <summary>
    /// A missing amount counts as zero.
    /// </summary>
    public static decimal TrataNulo(this decimal? valor)
    {
      return valor ?? 0;
    }
    public static bool EstaPreenchido(this DateTime? data)
    {
      return !((data ?? DateTime.MinValue).EstaNullOuMinValue());
    }
    public static bool EstaPreenchido(this DateTime data)
    {
      return data != DateTime.MinValue;
    }
    public static bool EstaNullOuMinValue(this DateTime? data)
    {
      return (data ?? DateTime.MinValue).EstaNullOuMinValue();
    }
    public static bool EstaNullOuMinValue(this DateTime data)
    {
      return data == DateTime.MinValue;
    }
    /// <summary>
    /// Falls back to ToString when the field has no DescriptionAttribute, or when the value is not
    /// a named member and GetField returns null.
    /// </summary>
    public static string ObterDescricaoEnun(this Enum value)
    {
      var fi = value.GetType().GetField(value.ToString());
      var attribute = fi == null ? null : fi.GetCustomAttribute<DescriptionAttribute>();
      return attribute?.Description ?? value.ToString();
    }
    public static void VisualizarRelacionamento(int? codigoRelacionamento, Window window)
    {
      // The context stays open until the modal dialog closes because DetalheRelacionamentos
      // receives it; if no record is found, the method returns silently.
      using(var ctx = new TitaniumEntidades(Login.ConexaoStringTitanium))
      {
        var relacionamento = ctx.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == codigoRelacionamento);
        if(relacionamento == null)
          return;

        var uc = new DetalheRelacionamentos(ctx, relacionamento);
        var popup = new Popup(uc, window);
        popup.ShowDialog();
      }
    }
  }
}
