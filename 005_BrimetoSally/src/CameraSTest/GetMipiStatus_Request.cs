/*
 * Defines the GetMipiStatus request, which carries no payload: nothing is written, and parsing
 * reads nothing. It shares Id 14 and its function name with GetMipiStatus_Response, and both types
 * carry the Obsolete attribute.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;
namespace Brimeto.Sally.CameraSTest
{
    [Request]
    [Obsolete]
    public class GetMipiStatus_Request : DeviceRequest<GetMipiStatus_Request>
    {
        /// <summary>
        /// Hides the base Id. Func_Id reports 14.
        /// </summary>
        public new const byte Id = 14;

        public GetMipiStatus_Request()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override Byte Func_Id
        {
            get 
            {
                return Id;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get 
            {
                return "GetMipiStatus";
            }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 39;
            }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get 
            {
                return (TU16)0;
            }
        }
        
		/// <summary>
		/// Writes no bytes, so the request body is empty.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Reports Success without touching the reader.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                Parsed = ParsedStatus.Success;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

    }
}
