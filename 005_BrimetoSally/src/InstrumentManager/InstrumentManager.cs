/*
 * Defines request and response message pairs for instrument commands: turning to angles, changing
 * face, stopping, querying tilt compensation and prism or Dr targets, setting the Dr target, and
 * starting or stopping instrument status events. Each class derives from the generic DeviceRequest
 * or DeviceResponse base and overrides properties for its function id, name, interface id and
 * default timeout. Payload fields are written by ToBinaryStream and read back by ParseBinaryStream
 * in the same fixed order, so the two methods of a class must stay in step. A request's Func_Id
 * returns its paired response's constant, so a request and its reply report one function id.
 * Parsing sets Parsed to Success once every field is read, or to Failed before rethrowing any
 * exception, and several classes carry no payload at all.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.InstrumentManager
{
	#region --- TurnTo ---		
	/// <summary>
	/// Reply to the tilt compensation switch; it carries no payload, so serialization writes
	/// nothing and parsing only marks success. Its function id is 6, separate from the 7 used by
	/// the GetTiltCompensation pair.
	/// </summary>
	[Response]
	[Description("Turn tilt compensation of angles on or off")]
	public class SetTiltCompensation_Response : DeviceResponse<SetTiltCompensation_Response>
	{
		/// <summary>
		/// Function id returned by Func_Id; the ids used by the classes in this file are 2, 6, 7,
		/// 8, 9, 10, 11, 13, 20 and 21, with each request sharing its response's value.
		/// </summary>
		public const Byte Id = 6;
		/// <summary>
		/// DefaultValue(false) tells designers and property grids that false is the default,
		/// matching the constant the getter returns, so the value is not shown as changed.
		/// </summary>
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public SetTiltCompensation_Response()
		{
		} // End of SetTiltCompensation_Response()
		#endregion
		#region --- Func ---
		/// <summary>
		/// Browsable(false) hides these protocol properties from property grids, leaving only
		/// payload properties visible for editing.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id { get { return SetTiltCompensation_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "SetTiltCompensation"; } }
		/// <summary>
		/// Every class in this file returns 14 here, so all of these commands report the same
		/// interface.
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		/// <summary>
		/// Default timeout is 0 here; of the classes in this file only the SetActiveTargetDr pair
		/// returns a different value, 5.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		/// <summary>
		/// No payload: the try block is empty, so nothing is written and the writer's position is
		/// unchanged.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The catch rethrows with a bare throw, which keeps the original stack trace; the same
			// pattern wraps every ToBinaryStream in this file.
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		/// <summary>
		/// Reads no bytes; any call ends with Parsed set to Success, whatever the stream holds.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Command carrying a target direction and an accuracy, all in radians per the property
	/// descriptions; its payload is three TD64 values.
	/// </summary>
	[Request]
	[Description("The instrument turns to the requested position, when done TurnToComplete event is emitted")]
	public class TurnTo_Request : DeviceRequest<TurnTo_Request>
	{
		/// <summary>
		/// Same value as TurnTo_Response.Id; Func_Id below returns the response constant, so
		/// changing only this constant would not change the id the request reports.
		/// </summary>
		public const Byte Id = 8;
		/// <summary>
		/// These backing fields are replaced directly by Globals.UnPack during parsing, so the
		/// property setters are not invoked then.
		/// </summary>
		TD64 accuracy;
		[Description("Accuracy is expressed in Radians")]
		public TD64 Accuracy { get { return accuracy; } set { accuracy = value; } }
		TD64 hAngle;
		[Description("Horizontal angle expressed in Radians")]
		public TD64 HAngle { get { return hAngle; } set { hAngle = value; } }
		TD64 vAngle;
		[Description("Vertical angle expressed in Radians")]
		public TD64 VAngle { get { return vAngle; } set { vAngle = value; } }
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		/// <summary>
		/// Starts each field as a freshly constructed TD64 so ToBinaryStream has a value for every
		/// field even when no property was set.
		/// </summary>
		public TurnTo_Request( )
		{
			accuracy = new TD64();
			hAngle = new TD64();
			vAngle = new TD64();
		} // End of TurnTo_Request()
		/// <summary>
		/// Assigns the three values as given; the argument order is accuracy first, matching the
		/// wire order, rather than the two angles first.
		/// </summary>
		public TurnTo_Request( TD64 accuracy, TD64 hAngle, TD64 vAngle )
		{
			this.accuracy = accuracy;
			this.hAngle = hAngle;
			this.vAngle = vAngle;
		} // End of TurnTo_Request()
		#endregion
		#region --- Func ---
		/// <summary>
		/// Returns the response's constant, the same 8 as this class's own Id.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id { get { return TurnTo_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "TurnTo"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		/// <summary>
		/// Writes accuracy, then horizontal angle, then vertical angle; ParseBinaryStream reads
		/// them in exactly this order, so reordering either side would swap values on the other end
		/// without raising any error.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				accuracy.ToBinaryStream(writer);
				hAngle.ToBinaryStream(writer);
				vAngle.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		/// <summary>
		/// Unpacks the same three fields in write order. If a read throws, fields already unpacked
		/// keep their new values, Parsed becomes Failed and the exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out accuracy);
				Globals.UnPack(reader, out hAngle);
				Globals.UnPack(reader, out vAngle);

				// Reached only after all three reads returned, so Success implies a complete
				// payload.
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Acknowledgement of TurnTo with no payload; per its description, completion is reported later
	/// by a TurnToComplete event rather than by this reply.
	/// </summary>
	[Response, Description("The instrument turns to the requested position, when done TurnToComplete event is emitted")]
	public class TurnTo_Response : DeviceResponse<TurnTo_Response>
	{
		public const Byte Id = 8;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public TurnTo_Response()
		{
		} // End of TurnTo_Response()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return TurnTo_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "TurnTo"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	#endregion

	#region --- Stop ---		
	/// <summary>
	/// Marked Obsolete, so any code that uses this class gets a compiler warning; it has no payload
	/// and function id 2.
	/// </summary>
	[Request]
	[Description("Stop ongoing command. An event (which one depends on the current commnd) with status aborted " +
		"will be received. This is replaced with request specific stop commands.")]
	[Obsolete]
	public class Stop_Request : DeviceRequest<Stop_Request>
	{
		public const Byte Id = 2;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public Stop_Request()
		{
		} // End of Stop_Request()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return Stop_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "Stop"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Obsolete like its request and without payload; the aborted status described above arrives in
	/// a separate event, not in this reply.
	/// </summary>
	[Response]
	[Description("Stop ongoing command. An event (which one depends on the current commnd) with status aborted " +
		"will be received. This is replaced with request specific stop commands.")]
	[Obsolete]
	public class Stop_Response : DeviceResponse<Stop_Response>
	{
		public const Byte Id = 2;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public Stop_Response()
		{
		} // End of Stop_Response()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return Stop_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "Stop"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	#endregion

	#region --- ChangeFace ---		
	/// <summary>
	/// Payload-free command; the device computes the second-face position itself. By the formula in
	/// the description, HA 30 with VA 80 becomes HA 210 with VA 280.
	/// </summary>
	[Request]
	[Description("Turn the instrument to point in the same direction but in the second face (HA = HA+180, VA = 360-VA)")]
	public class ChangeFace_Request : DeviceRequest<ChangeFace_Request>
	{
		public const Byte Id = 9;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public ChangeFace_Request()
		{
		} // End of ChangeFace_Request()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return ChangeFace_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "ChangeFace"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Payload-free acknowledgement of ChangeFace, function id 9.
	/// </summary>
	[Response, Description("Turn the instrument to point in the same direction but in the second face (HA = HA+180, VA = 360-VA)")]
	public class ChangeFace_Response : DeviceResponse<ChangeFace_Response>
	{
		public const Byte Id = 9;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public ChangeFace_Response()
		{
		} // End of ChangeFace_Response()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return ChangeFace_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "ChangeFace"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	#endregion

	#region --- GetTiltCompensation ---		
	/// <summary>
	/// Query with an empty payload; the answer comes back in GetTiltCompensation_Response.State.
	/// </summary>
	[Request]
	[Description("Query whether tilt compensation is on or off")]
	public class GetTiltCompensation_Request : DeviceRequest<GetTiltCompensation_Request>
	{
		public const Byte Id = 7;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public GetTiltCompensation_Request()
		{
		} // End of GetTiltCompensation_Request()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return GetTiltCompensation_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "GetTiltCompensation"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Carries one State enum value reporting whether tilt compensation is on.
	/// </summary>
	[Response, Description("Query whether tilt compensation is on or off")]
	public class GetTiltCompensation_Response : DeviceResponse<GetTiltCompensation_Response>
	{
		public const Byte Id = 7;
		/// <summary>
		/// Set to State.Off by the parameterless constructor, so a reply that has not been parsed
		/// reports Off.
		/// </summary>
		State state;
		[Description(null)]
		public State State { get { return state; } set { state = value; } }
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public GetTiltCompensation_Response()
		{
			state = State.Off;
		} // End of GetTiltCompensation_Response()
		public GetTiltCompensation_Response( State state )
		{
			this.state = state;
		} // End of GetTiltCompensation_Response()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return GetTiltCompensation_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "GetTiltCompensation"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		/// <summary>
		/// Writes only the state enum, through the TrblSerializeRoot enum helper that
		/// ParseBinaryStream pairs with.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<State>(state, writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		/// <summary>
		/// Reads the single enum with ReadEnum, the counterpart of WriteEnum above; if the read
		/// throws, state keeps its previous value, Parsed becomes Failed and the exception
		/// propagates.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				state = (State)(object)TrblSerializeRoot.ReadEnum<State>(reader);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	#endregion

	#region --- GetPrismTarget ---		
	/// <summary>
	/// Query with no payload; per its description the device answers with an error while the active
	/// target is Dr, and GetDrTarget is the query for that case.
	/// </summary>
	[Request]
	[Description("Gets active prism target (manual/autolock). Returns an error if target is set to Dr.")]
	public class GetPrismTarget_Request : DeviceRequest<GetPrismTarget_Request>
	{
		public const Byte Id = 13;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public GetPrismTarget_Request()
		{
		} // End of GetPrismTarget_Request()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return GetPrismTarget_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "GetPrismTarget"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Carries one PrismTarget, written through the PrismTarget's own ToBinaryStream and read
	/// through Globals.UnPack.
	/// </summary>
	[Response, Description("Gets active prism target (manual/autolock). Returns an error if target is set to Dr.")]
	public class GetPrismTarget_Response : DeviceResponse<GetPrismTarget_Response>
	{
		public const Byte Id = 13;
		PrismTarget prismTarget;
		[Description(null)]
		public PrismTarget PrismTarget	{ get { return prismTarget; } set { prismTarget = value; } }
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		/// <summary>
		/// Starting with a new PrismTarget keeps ToBinaryStream from running on an unset field when
		/// the reply is built without arguments.
		/// </summary>
		public GetPrismTarget_Response()
		{
			prismTarget = new PrismTarget();
		} // End of GetPrismTarget_Response()
		public GetPrismTarget_Response( PrismTarget prismTarget )
		{
			this.prismTarget = prismTarget;
		} // End of GetPrismTarget_Response()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return GetPrismTarget_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "GetPrismTarget"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				prismTarget.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		/// <summary>
		/// Globals.UnPack replaces prismTarget through its out parameter; Parsed is set to Success
		/// only after that call returns.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out prismTarget);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	#endregion

	#region --- SetActiveTargetDr ---		
	/// <summary>
	/// Switches the active target to Dr using the DrTarget payload; together with its response,
	/// this is the only pair here whose default timeout is not 0.
	/// </summary>
	[Request]
	[Description("Sets the active target to Dr")]
	public class SetActiveTargetDr_Request : DeviceRequest<SetActiveTargetDr_Request>
	{
		public const Byte Id = 10;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		DrTarget drTarget;
		[Description(null)]
		public DrTarget DrTarget
		{
			get { return drTarget; }
			set { drTarget = value; }
		}
		#region --- Construtors ---
		/// <summary>
		/// A new DrTarget gives ToBinaryStream a value to write when no target was supplied.
		/// </summary>
		public SetActiveTargetDr_Request()
		{
			drTarget = new DrTarget();
		} // End of SetActiveTargetDr_Request()
		public SetActiveTargetDr_Request( DrTarget drTarget )
		{
			this.drTarget = drTarget;
		} // End of SetActiveTargetDr_Request()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return SetActiveTargetDr_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "SetActiveTargetDr"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		/// <summary>
		/// Returns 5, the same as SetActiveTargetDr_Response; every other class in this file
		/// returns 0.
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)5; } }
		#endregion
		#region --- Conversions ---
		/// <summary>
		/// The payload is only the DrTarget's own serialization; GetDrTarget_Response carries the
		/// same DrTarget type with the same write and read calls.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				drTarget.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				// Unpacks into the field through out, replacing whatever the constructor or setter
				// stored.
				Globals.UnPack(reader, out drTarget);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Acknowledgement with no payload; it shares the timeout of 5 with its request.
	/// </summary>
	[Response, Description("Sets the active target to Dr")]
	public class SetActiveTargetDr_Response : DeviceResponse<SetActiveTargetDr_Response>
	{
		public const Byte Id = 10;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public SetActiveTargetDr_Response()
		{
		} // End of SetActiveTargetDr_Response()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return SetActiveTargetDr_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "SetActiveTargetDr"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)5; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	#endregion

	#region --- GetDrTarget ---		
	/// <summary>
	/// Query with no payload; its description says the device returns an error while the target is
	/// Prism, the mirror of GetPrismTarget.
	/// </summary>
	[Request]
	[Description("Gets active Dr target. Returns an error if target is set to Prism.")]
	public class GetDrTarget_Request : DeviceRequest<GetDrTarget_Request>
	{
		public const Byte Id = 11;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public GetDrTarget_Request()
		{
		} // End of GetDrTarget_Request()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return GetDrTarget_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "GetDrTarget"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Returns the active Dr target as a single DrTarget payload.
	/// </summary>
	[Response, Description("Gets active Dr target. Returns an error if target is set to Prism.")]
	public class GetDrTarget_Response : DeviceResponse<GetDrTarget_Response>
	{
		public const Byte Id = 11;
		DrTarget drTarget;
		[Description(null)]
		public DrTarget DrTarget { get { return drTarget; } set { drTarget = value; } }
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public GetDrTarget_Response()
		{
			// Without an argument the reply starts with a new DrTarget, which parsing later
			// replaces.
			drTarget = new DrTarget();
		} // End of GetDrTarget_Response()
		public GetDrTarget_Response( DrTarget drTarget )
		{
			this.drTarget = drTarget;
		} // End of GetDrTarget_Response()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return GetDrTarget_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "GetDrTarget"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				drTarget.ToBinaryStream(writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		/// <summary>
		/// Reads the DrTarget with Globals.UnPack; a failure sets Parsed to Failed and rethrows.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Globals.UnPack(reader, out drTarget);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	#endregion

	#region --- StartInstrumentStatus ---		
	/// <summary>
	/// Asks the device to start emitting instrument status events; the mode enum is the only
	/// payload, and the events themselves are not handled by these classes.
	/// </summary>
	[Request]
	[Description("Start sending the instrument status event")]
	public class StartInstrumentStatus_Request : DeviceRequest<StartInstrumentStatus_Request>
	{
		public const Byte Id = 20;
		InstrumentStatusMode mode;
		[Description(null)]
		public InstrumentStatusMode Mode	{ get { return mode; } set { mode = value; } }
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public StartInstrumentStatus_Request()
		{
			// Without an argument the mode is InstrumentStatusMode.Prism.
			mode = InstrumentStatusMode.Prism;
		} // End of StartInstrumentStatus_Request()
		public StartInstrumentStatus_Request( InstrumentStatusMode mode )
		{
			this.mode = mode;
		} // End of StartInstrumentStatus_Request()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return StartInstrumentStatus_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StartInstrumentStatus"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		/// <summary>
		/// Writes the mode with the same enum helper used by GetTiltCompensation_Response, and
		/// ParseBinaryStream reads it back with the matching ReadEnum.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				TrblSerializeRoot.WriteEnum<InstrumentStatusMode>(mode, writer);
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		/// <summary>
		/// A failed read leaves mode unchanged, sets Parsed to Failed and rethrows.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				mode = (InstrumentStatusMode)(object)TrblSerializeRoot.ReadEnum<InstrumentStatusMode>(reader);
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Acknowledgement with no payload, function id 20.
	/// </summary>
	[Response, Description("Start sending the instrument status event")]
	public class StartInstrumentStatus_Response : DeviceResponse<StartInstrumentStatus_Response>
	{
		public const Byte Id = 20;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public StartInstrumentStatus_Response()
		{
		} // End of StartInstrumentStatus_Response()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return StartInstrumentStatus_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StartInstrumentStatus"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	#endregion

	#region --- StopInstrumentStatus ---		
	/// <summary>
	/// Stops the status events started by StartInstrumentStatus and carries no payload. Its
	/// description states the reply is success even when no events were running, so a second call
	/// still gets a success reply.
	/// </summary>
	[Request]
	[Description("Stops sending the instrument data event, returns successfull even if not running")]
	public class StopInstrumentStatus_Request : DeviceRequest<StopInstrumentStatus_Request>
	{
		public const Byte Id = 21;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public StopInstrumentStatus_Request()
		{
		} // End of StopInstrumentStatus_Request()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return StopInstrumentStatus_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopInstrumentStatus"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	/// <summary>
	/// Empty acknowledgement, function id 21.
	/// </summary>
	[Response, Description("Stops sending the instrument data event, returns successfull even if not running")]
	public class StopInstrumentStatus_Response : DeviceResponse<StopInstrumentStatus_Response>
	{
		public const Byte Id = 21;
		[DefaultValue( false )]
		public override bool IsInternal { get { return false; } }
		#region --- Construtors ---
		public StopInstrumentStatus_Response()
		{
		} // End of StopInstrumentStatus_Response()
		#endregion
		#region --- Func ---
		[Browsable(false)]
		public override byte Func_Id { get { return StopInstrumentStatus_Response.Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopInstrumentStatus"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion
		#region --- Conversions ---
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch( Exception ) { throw; }
		} // End of ToBinaryStream()
		/// <summary>
		/// Marks Success without reading any bytes from the stream.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, Int32 count)
		{
			try
			{
				Parsed = ParsedStatus.Success;
			}
			catch( Exception ) { Parsed = ParsedStatus.Failed; throw; }
		} // End of ParseBinaryStream()
		#endregion
	} // End of Class
	#endregion
} // End of Namespace
