/*
 * Defines response message 3 of interface 53, which returns the width and height of the region of
 * interest requested by GetRegionOfInterestSizeInternal_Request. Both values are TU16s written
 * width first, then height. ParseBinaryStream reads them in the same order before marking the
 * message Parsed.
 */
namespace Brimeto.Sally.CameraSInternal
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Devices = Brimeto.Types.Devices;
    using Globals = Brimeto.Types.Globals;

    [Response()]
    public class GetRegionOfInterestSizeInternal_Response : Devices.DeviceResponse<GetRegionOfInterestSizeInternal_Response>
    {
        
        /// Func Id as per specification in Service_Client_spec.xml
        public const byte Id = 3;
        
        /// <summary>
        /// Each dimension is a TU16. A response built without arguments holds new default TU16
        /// values until they are set or parsed.
        /// </summary>
        private TU16 width;
        
        private TU16 height;
        
        public GetRegionOfInterestSizeInternal_Response()
        {
            this.width = new TU16();
            this.height = new TU16();
        }
        
        /// <summary>
        /// The parameter order, width then height, matches the wire order.
        /// </summary>
        public GetRegionOfInterestSizeInternal_Response(TU16 width, TU16 height)
        {
            this.width = width;
            this.height = height;
        }
        
        [Description("The width of the region of interest.")]
        public TU16 Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }
        
        [Description("The height of the region of interest.")]
        public TU16 Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Brimeto.Sally.CameraSInternal.GetRegionOfInterestSizeInternal_Response.Id;
            }
        }
        
        /// Defines whether this DeviceResponse is internal or not
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetRegionOfInterestSizeInternal";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 53;
            }
        }
        
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // Returns 0, matching the request it answers.
                return ((Brimeto.Types.TU16)(0));
            }
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Width is written before height. The reader splits the payload in this same
                // order.
                this.width.ToBinaryStream(writer);
                this.height.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The first TU16 in the payload is the width. Reversing these two reads would swap
                // the dimensions.
                Globals.UnPack<TU16>(reader, out this.width);
                Globals.UnPack<TU16>(reader, out this.height);
                this.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // If the height fails to parse, the width already holds its new value when the
                // status becomes Error.
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
