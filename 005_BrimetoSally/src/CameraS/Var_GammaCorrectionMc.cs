using System;
using System.IO;
using Brimeto.Types;

namespace Brimeto.Sally.CameraS
{
#region Var_GammaCorrectionMc

/// <summary>
/// Class that represents a certain instance of an instrument variable.
/// </summary>
[Brimeto.Types.Variable, System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),System.ComponentModel.Description("RESERVED. For storing a camera gamma curve")]
public class Var_GammaCorrectionMc : Brimeto.Types.Devices.VariableType
{
    /// <summary>
    /// Variable identifercter.
    /// </summary>
    public const ushort VariableId = (6937);

    /// <summary>
    /// The only state of the variable: it is both the whole serialized payload and the sole input
    /// to Equals.
    /// </summary>
    TArray<DataRegisterPair> dataRegisterPairs;

    /// <summary>
    /// Create a parameterless instance of the variable.
    /// </summary>
    public Var_GammaCorrectionMc()
    {
        // An empty collection lets Equals and ToBinaryStream run on a default-constructed instance
        // without a null check.
        dataRegisterPairs = new TArray<DataRegisterPair>();
    }

    /// <summary>
    /// Create a parametered instance of the variable.
    /// </summary>
    public Var_GammaCorrectionMc(TArray<DataRegisterPair> dataRegisterPairs)
    {
        this.dataRegisterPairs = dataRegisterPairs;
    }
    
    /// <summary>
    /// DataRegisterPairs
    /// </summary>
    [System.ComponentModel.Description("")]
    public DataRegisterPair[] DataRegisterPairs
    {
        // The property is an array while the field is a TArray, so both accessors go through the
        // conversions TArray<DataRegisterPair> defines.
        get
        {
            return dataRegisterPairs;
        }
        set
        {
            dataRegisterPairs = value;
        }
    }

    /// <summary>
    /// Returns the Variable Id that will act as the unique identifier of this variable.
    /// </summary>
    public override ushort Variable_Id
    {
        get
        {
            return VariableId;
        }
    }

    /// <summary>
    /// Returns the category for the variable.
    /// </summary>
    public override ushort Category
    {
        get
        {
            return 1;
            ;
        }
    }

    /// <summary>
    /// Returns the valid interface for the variable.
    /// </summary>
    public override byte Func_InterfaceId
    {
        get
        {
            return 27;
            ;
        }
    }

    /// <summary>Returns a constant hash code.</summary>
    public override int GetHashCode()
    {
        // A constant stays consistent with the content-based Equals even after the pairs are
        // replaced, at the cost of putting every instance in one hash bucket.
        return 0;
    }

    /// <summary>
    /// Determines whether the specified variable is equal to the current variable.
    /// </summary>
    /// <param name="obj">Parameter variable to compare with current variable</param>
    /// <returns>true if equal.</returns>
    public override bool Equals(System.Object obj) 
    {
        if (obj == null)
            return false;
            
        // Only an exact type match compares by content; derived types fall through to the base
        // comparison.
        if (obj.GetType() == typeof(Var_GammaCorrectionMc))
        {
            Var_GammaCorrectionMc v = (Var_GammaCorrectionMc)obj;
            
            if (!this.dataRegisterPairs.Equals(v.dataRegisterPairs))
                    return false;

            return true;
        }
        else
        {
            return base.Equals(obj);
        }
    }

    /// <summary>
    /// Equality comparison for two objects.
    /// </summary>
    /// <param name="a">object 1</param>
    /// <param name="b">object 2</param>
    /// <returns>true if the objects are equal</returns>
    public static bool operator == (Var_GammaCorrectionMc a,Var_GammaCorrectionMc b)
    {
        // Casting to object keeps these null checks from re-entering this operator.
        if (((object)a == null) && ((object)b == null))
            return true;

        if ((object)a == null)
            return false;

        // A null b reaches Equals, which returns false for it.
        return a.Equals(b);
    }

    /// <summary>
    /// Inequality comparison for two objects.
    /// </summary>
    /// <param name="a">object 1</param>
    /// <param name="b">object 2</param>
    /// <returns>true if the objects are not equal</returns>
    public static bool operator !=(Var_GammaCorrectionMc a, Var_GammaCorrectionMc b)
    {
        return !(a == b);
    }		

    /// <summary>
    /// Writes the structure to a binary writer (serialization).
    /// </summary>
    /// <param name="writer">binary writer.</param>
    public override void ToBinaryStream(System.IO.BinaryWriter writer)
    {
        try
        {
            // Only the pair collection is written, so this layout must stay in step with the
            // UnPack in ParseBinaryStream.
            dataRegisterPairs.ToBinaryStream(writer);
        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Parses the structure from binary reader (serialization).
    /// </summary>
    /// <param name="reader">binary reader.</param>
    /// <param name="count">Parameter count -buffer length in binary form.</param>
    public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
    {
        // Parse data from binary reader here.
        try
        {
            Brimeto.Types.Globals.UnPack(reader, out dataRegisterPairs);
            Parsed = Brimeto.Types.ParsedStatus.Parsed;
        }
        catch (Exception)
        {
            // The failure status is set before rethrowing, so a caller that catches the exception
            // can still read Parsed.
            Parsed = Brimeto.Types.ParsedStatus.ParsingFailed;
            throw;
        }
    }        
}
#endregion

}
