/*
 * Defines the obsolete request and response pair for function 22 on interface 14. The request
 * carries two signed TS8 speeds, one horizontal and one vertical, and the response carries
 * nothing. ToBinaryStream writes hSpeed then vSpeed and ParseBinaryStream reads them in that
 * order, so changing only one side would swap the axes. Both classes carry the Obsolete attribute,
 * so the compiler warns at each use.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
#pragma warning disable 1591 // disable warning for missing XML comment
    [Description("Use the joystick to start turning in any direction, it keeps moving until a stop is sent. Replaced by JoystickTurnRadPerSec.")]
    [Request, Obsolete]
    public class JoystickTurn_Request : DeviceRequest<JoystickTurn_Request> 
    {
        #region Constants
        public const Byte Id = 22;
        #endregion //Constants
        #region Variables
        /// <summary>
        /// Neither the constructors nor the setters check the -100 to +100 range in the
        /// descriptions. A value outside it reaches ToBinaryStream unchanged.
        /// </summary>
        private TS8 hSpeed;
        private TS8 vSpeed;
        #endregion //Variables
        #region Constructors
        /// <summary>
        /// Starts both speeds at a new TS8.
        /// </summary>
        public JoystickTurn_Request() 
        { hSpeed = new TS8(); vSpeed = new TS8();  }
        /// <summary>
        /// Stores both speeds without range checks.
        /// </summary>
        public JoystickTurn_Request(TS8 hSpeed, TS8 vSpeed) 
        {
            this.hSpeed = hSpeed; this.vSpeed = vSpeed;
        }
        #endregion //Constructors

        #region Properties
        [Description("-100 to +100")]
        public TS8 HSpeed { get { return hSpeed; } set { hSpeed = value; } }

        [Description("-100 to +100")]
        public TS8 VSpeed { get { return vSpeed; } set { vSpeed = value; } }
		
        #endregion //Properties
        #region Methods
        //Request Common Members:
        [DefaultValue(false)]public override Boolean IsInternal {get { return false; }}
        [Browsable(false)]public override Byte Func_Id { get { return JoystickTurn_Request.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "JoystickTurn"; } }
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        /// <summary>
        /// A default timeout of 0, the same value the response returns.
        /// </summary>
        [Browsable(false)]public override TU16 DefaultTimeOut { get { return (TU16)0; } }
        //(De)Serialization:
        public override void ToBinaryStream(BinaryWriter writer)
        { 
            // Each speed is cast to DeviceValueType and writes its own bytes, horizontal first.
            try 
            {
                ((DeviceValueType)hSpeed).ToBinaryStream(writer);
                ((DeviceValueType)vSpeed).ToBinaryStream(writer);
            }
            catch (Exception ex) { throw; }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try 
            {
                // Reads hSpeed before vSpeed, mirroring the write order.
                Globals.UnPack(reader, out hSpeed);
                Globals.UnPack(reader, out vSpeed);
                // Reached only when both reads succeed. Otherwise the catch sets Error and
                // rethrows.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Error; throw; }
        }
        #endregion //Methods
        #region Nested Types
        #endregion //Nested Types
    }
	
	
	/// <summary>
	/// Response of the pair; it has no fields.
	/// </summary>
	[Description("Use the joystick to start turning in any direction, it keeps moving until a stop is sent. Replaced by JoystickTurnRadPerSec.")]
	[Response, Obsolete]
	public class JoystickTurn_Response : DeviceResponse<JoystickTurn_Response> 
	{
        #region Constants
        public const Byte Id = 22;
        #endregion //Constants
		
        #region Constructors
        /// <summary>
        /// There is no state to set up.
        /// </summary>
        public JoystickTurn_Response()  {  }
        
        #endregion //Constructors
		
        #region Properties
        #endregion //Properties
        #region Methods
        //Response Common Members:
        [DefaultValue(false)]public override Boolean IsInternal {get { return false; }}
        /// <summary>
        /// Reads the request's Id constant. Both constants are 22, so the pair reports one function
        /// number.
        /// </summary>
        [Browsable(false)]public override Byte Func_Id { get { return JoystickTurn_Request.Id; } }
        [Browsable(false)]public override String Func_Name { get { return "JoystickTurn"; } }
        [Browsable(false)]public override Byte Func_InterfaceId { get { return 14; } }
        [Browsable(false)]public override TU16 DefaultTimeOut { get { return (TU16)0; } }
        //(De)Serialization:
        public override void ToBinaryStream(BinaryWriter writer)
        { 
            // Empty body, so the response writes no bytes.
            try 
            {
            }
            catch (Exception ex) { throw; }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try 
            {
                // Nothing is read, so the response counts as parsed as soon as this runs.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Error; throw; }
        }

        #endregion //Methods
        #region Nested Types
        #endregion //Nested Types
    }
#pragma warning restore 1591
}
