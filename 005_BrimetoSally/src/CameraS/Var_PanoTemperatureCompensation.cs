using System;
using System.IO;

namespace Brimeto.Sally.CameraS
{
	#region Var_PanoTemperatureCompensation

	/// <summary>
	/// Class that represents a certain instance of an instrument variable.
	/// </summary>
#if !WindowsCE
	[Brimeto.Types.Variable,System.Obsolete]
	[System.ComponentModel.Description("Stores the collimation temperature correction functions coefficients."),System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
#endif
	public class Var_PanoTemperatureCompensation : Brimeto.Types.Devices.VariableType
	{
		/// <summary>
		/// Variable identifercter.
		/// </summary>
		public const ushort VariableId = (6936);
	
	    Brimeto.Sally.InstrumentManager.CorrectionCoefficients ha;
	    Brimeto.Sally.InstrumentManager.CorrectionCoefficients va;
	
		/// <summary>
		/// Create a parameterless instance of the variable.
		/// </summary>
		public Var_PanoTemperatureCompensation()
		{
		    ha = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
		    va = new Brimeto.Sally.InstrumentManager.CorrectionCoefficients();
		}
	
		/// <summary>
		/// Create a parametered instance of the variable.
		/// </summary>
		public Var_PanoTemperatureCompensation(Brimeto.Sally.InstrumentManager.CorrectionCoefficients ha,
		            Brimeto.Sally.InstrumentManager.CorrectionCoefficients va)
		{
		    this.ha = ha;
		    this.va = va;
		}

		/// <summary>
		/// Horizontal Point Correction 
		/// </summary>
		[System.ComponentModel.Description("Linear model of HA compensation in different instrument temperatures")]
		public Brimeto.Sally.InstrumentManager.CorrectionCoefficients Ha
		{
			get
		    {
				return ha;
			}
			set
		    {
				ha = value;
			}
		}

		/// <summary>
		/// Vertical point correction
		/// </summary>
		[System.ComponentModel.Description("Linear model of VA compensation in different instrument temperatures")]
		public Brimeto.Sally.InstrumentManager.CorrectionCoefficients Va
		{
			get
		    {
				return va;
			}
			set
		    {
				va = value;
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
			}
		}
	
	    /// <summary>Returns a constant hash code.</summary>
		public override int GetHashCode()
		{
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
				
			if (obj.GetType() == typeof(Var_PanoTemperatureCompensation))
			{
				Var_PanoTemperatureCompensation v = (Var_PanoTemperatureCompensation)obj;
				if (!this.ha.Equals(v.ha))
						return false;
				if (!this.va.Equals(v.va))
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
		public static bool operator == (Var_PanoTemperatureCompensation a,Var_PanoTemperatureCompensation b)
		{
	        if (((object)a == null) && ((object)b == null))
	            return true;
	
	        if ((object)a == null)
	            return false;
	
			return a.Equals(b);
	    }

	    /// <summary>
	    /// Inequality comparison for two objects.
	    /// </summary>
	    /// <param name="a">object 1</param>
	    /// <param name="b">object 2</param>
	    /// <returns>true if the objects are not equal</returns>
	    public static bool operator !=(Var_PanoTemperatureCompensation a, Var_PanoTemperatureCompensation b)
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
			    ha.ToBinaryStream(writer);
			    va.ToBinaryStream(writer);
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
			    Brimeto.Types.Globals.UnPack(reader, out ha);
			    Brimeto.Types.Globals.UnPack(reader, out va);
			    
				Parsed = Brimeto.Types.ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				Parsed = Brimeto.Types.ParsedStatus.ParsingFailed;
				throw;
			}
		}        
	}
	#endregion
}
