/*
 * Carries the reply to GetMipiStatus as seven TU32 values: an interrupt status, a frame count and
 * five error counts. ToBinaryStream writes them one after another in field order, and
 * ParseBinaryStream reads them back in that same order, with nothing written between them by this
 * class, so the sequence alone defines the layout. Its Id of 14, its function name and its
 * interface value of 39 pair it with GetMipiStatus_Request, and both types carry the Obsolete
 * attribute.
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
    [Obsolete]
    public class GetMipiStatus_Response : DeviceResponse<GetMipiStatus_Response>
    {
        /// <summary>
        /// Equals the request's Id of 14.
        /// </summary>
        public new const byte Id = 14;

        /// <summary>
        /// The declaration order of these seven fields is the order used by both stream methods.
        /// Adding or moving a field means changing ToBinaryStream and ParseBinaryStream in the same
        /// way.
        /// </summary>
        private TU32 irqStatus;
        private TU32 frameCntr;
        private TU32 errCntrEccFixed;
        private TU32 errCntrEccMulti;
        private TU32 errCntrCrc;
        private TU32 errCntrSot;
        private TU32 errCntrSync;

        public GetMipiStatus_Response()
        {
            // Each counter starts as a default-constructed TU32, so all seven can be serialized
            // before a parse.
            this.irqStatus = new TU32();
            this.frameCntr = new TU32();
            this.errCntrEccFixed = new TU32();
            this.errCntrEccMulti = new TU32();
            this.errCntrCrc = new TU32();
            this.errCntrSot = new TU32();
            this.errCntrSync = new TU32();
        }
        /// <summary>
        /// The arguments follow the stream order, from irqStatus through errCntrSync. Swapping two
        /// arguments of the same type compiles silently and stores the values in the wrong fields.
        /// </summary>
        public GetMipiStatus_Response(TU32 irqStatus , TU32 frameCntr , TU32 errCntrEccFixed , TU32 errCntrEccMulti , TU32 errCntrCrc , TU32 errCntrSot , TU32 errCntrSync)
        {
            this.irqStatus = irqStatus;
            this.frameCntr = frameCntr;
            this.errCntrEccFixed = errCntrEccFixed;
            this.errCntrEccMulti = errCntrEccMulti;
            this.errCntrCrc = errCntrCrc;
            this.errCntrSot = errCntrSot;
            this.errCntrSync = errCntrSync;
        }
        [Description("")]
        public TU32 IrqStatus
        {
            get
            {
                return irqStatus;
            }
            set
            {
                this.irqStatus = value;
            }
        }
        [Description("")]
        public TU32 FrameCntr
        {
            get
            {
                return frameCntr;
            }
            set
            {
                this.frameCntr = value;
            }
        }
        [Description("")]
        public TU32 ErrCntrEccFixed
        {
            get
            {
                return errCntrEccFixed;
            }
            set
            {
                this.errCntrEccFixed = value;
            }
        }
        [Description("")]
        public TU32 ErrCntrEccMulti
        {
            get
            {
                return errCntrEccMulti;
            }
            set
            {
                this.errCntrEccMulti = value;
            }
        }
        [Description("")]
        public TU32 ErrCntrCrc
        {
            get
            {
                return errCntrCrc;
            }
            set
            {
                this.errCntrCrc = value;
            }
        }
        [Description("")]
        public TU32 ErrCntrSot
        {
            get
            {
                return errCntrSot;
            }
            set
            {
                this.errCntrSot = value;
            }
        }
        [Description("")]
        public TU32 ErrCntrSync
        {
            get
            {
                return errCntrSync;
            }
            set
            {
                this.errCntrSync = value;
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
		/// Writes the seven values in a fixed sequence. A reader expecting a different order would
		/// assign each value to the wrong field, because position alone decides where a value
		/// lands.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                this.irqStatus.ToBinaryStream(writer);
                this.frameCntr.ToBinaryStream(writer);
                this.errCntrEccFixed.ToBinaryStream(writer);
                this.errCntrEccMulti.ToBinaryStream(writer);
                this.errCntrCrc.ToBinaryStream(writer);
                this.errCntrSot.ToBinaryStream(writer);
                this.errCntrSync.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads in exactly the order written above. If any read throws, the fields read before it
		/// keep their new values, Parsed becomes Failed, and the exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
                Globals.UnPack(reader, out this.irqStatus);
                Globals.UnPack(reader, out this.frameCntr);
                Globals.UnPack(reader, out this.errCntrEccFixed);
                Globals.UnPack(reader, out this.errCntrEccMulti);
                Globals.UnPack(reader, out this.errCntrCrc);
                Globals.UnPack(reader, out this.errCntrSot);
                Globals.UnPack(reader, out this.errCntrSync);
                // Reached only after all seven reads have returned.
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
