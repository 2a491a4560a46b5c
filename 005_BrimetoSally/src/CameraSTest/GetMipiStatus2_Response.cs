/*
 * Carries the reply to GetMipiStatus2 as a single TStringA status. The string writes itself in
 * ToBinaryStream and is read back through Globals.UnPack in ParseBinaryStream, so the byte layout
 * is whatever TStringA defines. It shares Id 15, its function name and interface value 39 with
 * GetMipiStatus2_Request.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;
namespace Brimeto.Sally.CameraSTest
{
    [Response]
    public class GetMipiStatus2_Response : DeviceResponse<GetMipiStatus2_Response>
    {
        public new const byte Id = 15;

        private TStringA status;

        public GetMipiStatus2_Response()
        {
            // Constructs a default TStringA, so the field has a value before any parse or set.
            this.status = new TStringA();
        }
        public GetMipiStatus2_Response(TStringA status)
        {
            this.status = status;
        }
        [Description("")]
        public TStringA Status
        {
            get
            {
                return status;
            }
            set
            {
                this.status = value;
            }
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
                return "GetMipiStatus2";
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
        
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // Writes the status and nothing else.
                this.status.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                // Replaces status with the string read from the stream. Parsed becomes Success
                // only if this read returns, and Failed if it throws.
                Globals.UnPack(reader, out this.status);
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
