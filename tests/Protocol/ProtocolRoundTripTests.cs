/*
 * Round-trips every concrete serializable type with a parameterless constructor found in two
 * protocol assemblies. Make fills each protocol field, recursing into nested types, with a
 * distinct non-default value drawn from the _seed counter; Encode writes the object, a fresh
 * instance parses the bytes, and the fields are compared one by one. Failures are gathered per
 * type so that one report lists every broken type at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Variables;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Xunit;

namespace Brimeto.Tests.Protocol
{
  public class ProtocolRoundTripTests
  {
    /// <summary>
    /// Counts up across all Make calls of one test case, so no two generated values share a seed;
    /// xUnit starts each case with a new instance at 0.
    /// </summary>
    private int _seed;

    /// <summary>
    /// Every request, response, event, variable and value type of a protocol assembly, its fields
    /// filled with non-default values, encodes to bytes and decodes into a fresh instance with equal
    /// fields, using up exactly the bytes written; cut one byte short, the decode throws and marks
    /// the object failed (whichever ParsedStatus name its catch block assigns).
    /// </summary>
    [Theory]
    [InlineData("Brimeto.Types.Core.Supervisor")]
    [InlineData("Brimeto.Types.Sally")]
    public void EveryProtocolTypeRoundTripsAndFailsWhenTruncated(string assemblyName)
    {
      // Types needing constructor arguments are skipped, since Activator.CreateInstance could not
      // build them.
      Type[] types = Assembly.Load(assemblyName).GetTypes()
        .Where(t => !t.IsAbstract && typeof(ICalrivoTypeSerialize).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
        .ToArray();
      Assert.NotEmpty(types);
      List<string> failures = new List<string>();
      foreach (Type type in types)
      {
        try
        {
          RoundTrip(type);
        }
        catch (Exception e)
        {
          // Catching per type keeps one failing type from hiding the others.
          failures.Add(type.FullName + ": " + e.Message);
        }
      }
      Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
    }

    private void RoundTrip(Type type)
    {
      object original = Activator.CreateInstance(type);
      foreach (FieldInfo field in ProtocolFields(type))
      {
        field.SetValue(original, Make(field.FieldType));
      }
      byte[] bytes = Encode((ICalrivoTypeSerialize)original);
      ICalrivoTypeSerialize copy = (ICalrivoTypeSerialize)Activator.CreateInstance(type);
      MemoryStream stream = new MemoryStream(bytes);
      copy.ParseBinaryStream(new BinaryReader(stream), bytes.Length);
      // The stream must end exactly where the encoded data ends, so a decoder that reads too
      // little or too much fails here.
      Assert.Equal(bytes.Length, stream.Position);
      foreach (FieldInfo field in ProtocolFields(type))
      {
        // object.Equals falls back to each protocol type's own Equals to compare the fields.
        Assert.True(Equals(field.GetValue(original), field.GetValue(copy)), field.Name + " differs");
      }
      Assert.NotEqual(ParsedStatus.Error, Status(copy));
      // A type that encodes to no bytes has nothing to cut, so its truncation check is skipped.
      if (bytes.Length > 0)
      {
        ICalrivoTypeSerialize cut = (ICalrivoTypeSerialize)Activator.CreateInstance(type);
        Assert.ThrowsAny<Exception>(() => cut.ParseBinaryStream(new BinaryReader(new MemoryStream(bytes, 0, bytes.Length - 1)), bytes.Length - 1));
        Assert.Equal(ParsedStatus.Error, Status(cut));
      }
    }

    /// <summary>The instance fields a generated class declares (its own and its generated bases').</summary>
    private static IEnumerable<FieldInfo> ProtocolFields(Type type)
    {
      // Walks up the base types while they come from the same assembly, stopping at the first base
      // from another one.
      for (Type t = type; t.Assembly == type.Assembly; t = t.BaseType)
      {
        foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
          if (field.FieldType.IsEnum || typeof(ICalrivoTypeSerialize).IsAssignableFrom(field.FieldType))
          {
            yield return field;
          }
        }
      }
    }

    private static ParsedStatus Status(object obj)
    {
      // A type with no Parsed property makes GetProperty return null and this line throw, which is
      // then reported as that type's failure.
      return (ParsedStatus)obj.GetType().GetProperty("Parsed").GetValue(obj);
    }

    private static byte[] Encode(ICalrivoTypeSerialize value)
    {
      MemoryStream stream = new MemoryStream();
      BinaryWriter writer = new BinaryWriter(stream);
      value.ToBinaryStream(writer);
      writer.Flush();
      return stream.ToArray();
    }

    /// <summary>A non-default value of a protocol field type; each call gives a new one.</summary>
    private object Make(Type type)
    {
      int n = ++_seed;
      if (type.IsEnum)
      {
        // Gives a value from 1 to 100, for example n = 150 gives 51; Enum.ToObject accepts it even
        // when no member is named for it.
        return Enum.ToObject(type, n % 100 + 1);
      }
      if (type == typeof(TStringA) || type == typeof(TStringW))
      {
        return Activator.CreateInstance(type, "v" + n);
      }
      if (type == typeof(TBool))
      {
        return new TBool(true);
      }
      if (type == typeof(TBlob))
      {
        return new TBlob(new byte[] { (byte)n, 2, 3 });
      }
      if (type == typeof(TSyncTime))
      {
        return new TSyncTime((uint)n, 0x01D20000);
      }
      if (type == typeof(TVariable))
      {
        return new TVariable(25, (ushort)n, new TBlob(new byte[] { 9, (byte)n }));
      }
      ConstructorInfo primitive = type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsPrimitive);
      // A wrapper with a one-argument primitive constructor gets n % 100 + 1, for example n = 7
      // gives 8, which fits any primitive parameter type.
      if (type.Namespace == "Brimeto.Types" && primitive != null)
      {
        return primitive.Invoke(new[] { Convert.ChangeType(n % 100 + 1, primitive.GetParameters()[0].ParameterType) });
      }
      object value = Activator.CreateInstance(type);
      if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(TArray<>))
      {
        IList list = (IList)value;
        // Two elements, each made by its own call, so they differ from each other.
        list.Add(Make(type.GetGenericArguments()[0]));
        list.Add(Make(type.GetGenericArguments()[0]));
        return value;
      }
      // Any other type is filled field by field with the same rules, recursing as deep as its
      // fields go.
      foreach (FieldInfo field in ProtocolFields(type))
      {
        field.SetValue(value, Make(field.FieldType));
      }
      return value;
    }
  }
}
