using System.ComponentModel;

namespace Brimeto.Sally.ServoFocus
{
#region Request / Response Definitions

#region SetUserAutoFocusCalibration

    /// <summary>
    /// Set internal user auto focus calibration. Not available for end users.
    /// </summary>
    [Brimeto.Types.Response]
    public class SetUserAutoFocusCalibration_Response: Brimeto.Types.Devices.DeviceResponse<SetUserAutoFocusCalibration_Response>
    {
        /// <summary>
        /// The function id for the SetUserAutoFocusCalibration Response
        /// </summary>
        public const byte Id = 10;

        #region Constructors

        /// <summary>
        /// Empty Constructor for SetUserAutoFocusCalibration Response
        /// </summary>
        public SetUserAutoFocusCalibration_Response()
        {
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Indicates wether the response is an internal response.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Function id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                // This must stay equal to the Id constant above. The two are separate literals, so
                // both must change together.
                return 10;
            }
        }

        /// <summary>
        /// Function name of the Response
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SetUserAutoFocusCalibration";
            }
        }

        /// <summary>
        /// Function interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Defalt timeout for receiving a response in milliseconds
        /// </summary>
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        #endregion Properties


        #region Serializing

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // This writes no bytes: the response carries no fields, and ParseBinaryStream reads
            // none.
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                // With nothing to read, this always marks the response OK, and the catch below is
                // never reached.
                Parsed = Brimeto.Types.ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
                throw;
            }
        }

        #endregion Serializing

    }
#endregion SetUserAutoFocusCalibration

#region GetUserAutoFocusCalibration

    /// <summary>
    /// Returns current focus calibration used by AF and AFL commands.
    /// Only in the user level.
    /// </summary>
    [Brimeto.Types.Response]
    public class GetUserAutoFocusCalibration_Response: Brimeto.Types.Devices.DeviceResponse<GetUserAutoFocusCalibration_Response>
    {
        /// <summary>
        /// The function id for the GetUserAutoFocusCalibration Response
        /// </summary>
        public const byte Id = 11;
        /// <summary>
        /// Field order here does not set the wire order. ToBinaryStream and ParseBinaryStream do,
        /// and both list face 1 before face 2.
        /// </summary>
        Brimeto.Types.TD64 offsetFace1;
        Brimeto.Types.TD64 offsetFace2;

        #region Constructors

        /// <summary>
        /// Empty Constructor for GetUserAutoFocusCalibration Response
        /// </summary>
        public GetUserAutoFocusCalibration_Response()
        {
            // Each offset gets an explicit starting value, so a default-built response has
            // something to write before any property is set.
            offsetFace1 = new Brimeto.Types.TD64();
            offsetFace2 = new Brimeto.Types.TD64();
        }

        /// <summary>
        /// Constructor for GetUserAutoFocusCalibration Response
        /// </summary>
        /// <param name="offsetFace1"></param>
        /// <param name="offsetFace2"></param>
        public GetUserAutoFocusCalibration_Response(Brimeto.Types.TD64 offsetFace1, Brimeto.Types.TD64 offsetFace2)
        {
            this.offsetFace1 = offsetFace1;
            this.offsetFace2 = offsetFace2;
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// The current offset being applied to auto focus positioning in face 1
        /// </summary>
        [Description(@"The current offset being applied to auto focus positioning in face 1")]
		public Brimeto.Types.TD64 OffsetFace1
        {
			get
			{
                return offsetFace1;
            }
			set
			{
			    offsetFace1 = value;
			}
        }
        /// <summary>
        /// The current offset being applied to auto focus positioning in face 2
        /// </summary>
        [Description(@"The current offset being applied to auto focus positioning in face 2")]
		public Brimeto.Types.TD64 OffsetFace2
        {
			get
			{
                return offsetFace2;
            }
			set
			{
			    offsetFace2 = value;
			}
        }

        /// <summary>
        /// Indicates wether the response is an internal response.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Function id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                // This must equal the Id constant 11, and it is shared with
                // GetUserAutoFocusCalibration_Request, which uses the same id.
                return 11;
            }
        }

        /// <summary>
        /// Function name of the Response
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetUserAutoFocusCalibration";
            }
        }

        /// <summary>
        /// Function interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Defalt timeout for receiving a response in milliseconds
        /// </summary>
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        #endregion Properties


        #region Serializing

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Face 1 is written before face 2. ParseBinaryStream reads in the same order, and
                // swapping either side would silently exchange the two offsets.
                offsetFace1.ToBinaryStream(writer);
                offsetFace2.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // The rethrow keeps the original stack. Bytes already written for face 1 stay in
                // the writer if face 2 fails.
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                // Each UnPack replaces the field through the out argument. The instances passed to
                // the constructor or setters are no longer held by this response.
                Brimeto.Types.Globals.UnPack(reader, out offsetFace1);
                Brimeto.Types.Globals.UnPack(reader, out offsetFace2);

                // This is reached only after both offsets have been read.
                Parsed = Brimeto.Types.ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                // If face 2 fails, face 1 may already hold the newly read value. The INCOMPLETE
                // status marks the response as only partly filled.
                Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
                throw;
            }
        }

        #endregion Serializing

    }

    /// <summary>
    /// Returns current focus calibration used by AF and AFL commands.
    /// Only in the user level.
    /// </summary>
    [Brimeto.Types.Request]
    public class GetUserAutoFocusCalibration_Request: Brimeto.Types.Devices.DeviceRequest<GetUserAutoFocusCalibration_Request>
    {
        /// <summary>
        /// The function id for the GetUserAutoFocusCalibration Request
        /// </summary>
        public const byte Id = 11;

        #region Constructors

        /// <summary>
        /// Empty Constructor for GetUserAutoFocusCalibration Request
        /// </summary>
        public GetUserAutoFocusCalibration_Request()
        {
        }

      
        #endregion Constructors


        #region Properties

		/// <summary>
		/// Indicates wether the request is an internal request.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
		    get
		    {
		        return false;
		    }
		}

		/// <summary>
		/// Function id
		/// </summary>
        [Browsable(false)]
		public override byte Func_Id
		{
		    get
		    {
				return 11;
		    }
		}

		/// <summary>
		/// Function name
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
            get
            {
                return "GetUserAutoFocusCalibration";
            }
        }

		/// <summary>
		/// Function interface id
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
            get
            {
                return 22;
            }
        }

		/// <summary>
		/// Defalt timeout for receiving a response in milliseconds
		/// </summary>
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		#endregion Properties

		
		#region Serializing

		/// <summary>
		/// The request carries no payload. The device answers with two offsets in
		/// GetUserAutoFocusCalibration_Response.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
            {
                throw;
            }
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

                // With no fields to read, parsing always ends OK.
                Parsed = Brimeto.Types.ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
				throw;
			}
		}

		#endregion Serializing

    }
#endregion GetUserAutoFocusCalibration

#region CalculateUserAutoFocusCalibration

    /// <summary>
    /// Calculates the auto focus calibration value for current position of the focus motor. Also resets auto focus calibration in memory so that CAF, AFL and AFS will use default values.
    /// </summary>
    [Brimeto.Types.Response]
    public class CalculateUserAutoFocusCalibration_Response: Brimeto.Types.Devices.DeviceResponse<CalculateUserAutoFocusCalibration_Response>
    {
        /// <summary>
        /// The function id for the CalculateUserAutoFocusCalibration Response
        /// </summary>
        public const byte Id = 12;
        /// <summary>
        /// Unlike the get responses, this response holds a single offset rather than one per face.
        /// </summary>
        Brimeto.Types.TD64 offset;

        #region Constructors

        /// <summary>
        /// Empty Constructor for CalculateUserAutoFocusCalibration Response
        /// </summary>
        public CalculateUserAutoFocusCalibration_Response()
        {
            // The offset starts at the TD64 default, so a default-built response can be written
            // before Offset is set.
            offset = new Brimeto.Types.TD64();
        }

        /// <summary>
        /// Constructor for CalculateUserAutoFocusCalibration Response
        /// </summary>
        /// <param name="offset"></param>
        public CalculateUserAutoFocusCalibration_Response(Brimeto.Types.TD64 offset)
        {
            this.offset = offset;
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Offset between the current focus motor position and the auto focus position.
        /// </summary>
        [Description(@"Offset between the current focus motor position and the auto focus position.")]
		public Brimeto.Types.TD64 Offset
        {
			get
			{
                return offset;
            }
			set
			{
			    offset = value;
			}
        }

        /// <summary>
        /// Indicates wether the response is an internal response.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Function id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 12;
            }
        }

        /// <summary>
        /// Function name of the Response
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CalculateUserAutoFocusCalibration";
            }
        }

        /// <summary>
        /// Function interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Defalt timeout for receiving a response in milliseconds
        /// </summary>
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        #endregion Properties


        #region Serializing

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // This single TD64 is the whole payload. ParseBinaryStream reads exactly one value
                // back.
                offset.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                // The out argument replaces the field. If this read fails, Parsed becomes
                // INCOMPLETE and offset is left as the reader set it.
                Brimeto.Types.Globals.UnPack(reader, out offset);

                Parsed = Brimeto.Types.ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
                throw;
            }
        }

        #endregion Serializing

    }

    /// <summary>
    /// Calculates the auto focus calibration value for current position of the focus motor. Also resets auto focus calibration in memory so that CAF, AFL and AFS will use default values.
    /// </summary>
    [Brimeto.Types.Request]
    public class CalculateUserAutoFocusCalibration_Request: Brimeto.Types.Devices.DeviceRequest<CalculateUserAutoFocusCalibration_Request>
    {
        /// <summary>
        /// The function id for the CalculateUserAutoFocusCalibration Request
        /// </summary>
        public const byte Id = 12;

        #region Constructors

        /// <summary>
        /// Empty Constructor for CalculateUserAutoFocusCalibration Request
        /// </summary>
        public CalculateUserAutoFocusCalibration_Request()
        {
        }

      
        #endregion Constructors


        #region Properties

		/// <summary>
		/// Indicates wether the request is an internal request.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
		    get
		    {
		        return false;
		    }
		}

		/// <summary>
		/// Function id
		/// </summary>
        [Browsable(false)]
		public override byte Func_Id
		{
		    get
		    {
				return 12;
		    }
		}

		/// <summary>
		/// Function name
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
            get
            {
                return "CalculateUserAutoFocusCalibration";
            }
        }

		/// <summary>
		/// Function interface id
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
            get
            {
                return 22;
            }
        }

		/// <summary>
		/// Defalt timeout for receiving a response in milliseconds
		/// </summary>
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		#endregion Properties

		
		#region Serializing

		/// <summary>
		/// The calculate request sends nothing. The device works from the current focus motor
		/// position.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
            {
                throw;
            }
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

                Parsed = Brimeto.Types.ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
				throw;
			}
		}

		#endregion Serializing

    }
#endregion CalculateUserAutoFocusCalibration

#region SetUserLaserFocusCalibration

    /// <summary>
    /// Set internal user laser focus calibration. Not available for end users.
    /// </summary>
    [Brimeto.Types.Response]
    public class SetUserLaserFocusCalibration_Response: Brimeto.Types.Devices.DeviceResponse<SetUserLaserFocusCalibration_Response>
    {
        /// <summary>
        /// The function id for the SetUserLaserFocusCalibration Response
        /// </summary>
        public const byte Id = 13;

        #region Constructors

        /// <summary>
        /// Empty Constructor for SetUserLaserFocusCalibration Response
        /// </summary>
        public SetUserLaserFocusCalibration_Response()
        {
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Indicates wether the response is an internal response.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Function id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 13;
            }
        }

        /// <summary>
        /// Function name of the Response
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SetUserLaserFocusCalibration";
            }
        }

        /// <summary>
        /// Function interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Defalt timeout for receiving a response in milliseconds
        /// </summary>
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        #endregion Properties


        #region Serializing

        /// <summary>
        /// This writes no bytes: the set response has no fields.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                Parsed = Brimeto.Types.ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
                throw;
            }
        }

        #endregion Serializing

    }

    /// <summary>
    /// Set internal user laser focus calibration. Not available for end users.
    /// </summary>
    [Brimeto.Types.Request]
    public class SetUserLaserFocusCalibration_Request: Brimeto.Types.Devices.DeviceRequest<SetUserLaserFocusCalibration_Request>
    {
        /// <summary>
        /// The function id for the SetUserLaserFocusCalibration Request
        /// </summary>
        public const byte Id = 13;
        /// <summary>
        /// This request carries two offsets, while its response carries none. The face 1 and face 2
        /// order below is the wire layout.
        /// </summary>
        Brimeto.Types.TD64 offsetFace1;
        Brimeto.Types.TD64 offsetFace2;

        #region Constructors

        /// <summary>
        /// Empty Constructor for SetUserLaserFocusCalibration Request
        /// </summary>
        public SetUserLaserFocusCalibration_Request()
        {
            // These starting values let a default-built request be written before either offset is
            // set.
            offsetFace1 = new Brimeto.Types.TD64();
            offsetFace2 = new Brimeto.Types.TD64();
        }

        /// <summary>
        /// Constructor for SetUserLaserFocusCalibration Request
        /// </summary>
        /// <param name="offsetFace1"></param>
        /// <param name="offsetFace2"></param>
        public SetUserLaserFocusCalibration_Request(Brimeto.Types.TD64 offsetFace1, Brimeto.Types.TD64 offsetFace2)
        {
            this.offsetFace1 = offsetFace1;
            this.offsetFace2 = offsetFace2;
        }
        #endregion Constructors


        #region Properties

        /// <summary>
        /// Step offset to be applied to auto laser positioning in face 1
        /// </summary>
        [Description(@"Step offset to be applied to auto laser positioning in face 1")]
		public Brimeto.Types.TD64 OffsetFace1
        {
			get
			{
                return offsetFace1;
            }
			set
			{
			    offsetFace1 = value;
			}
        }
        /// <summary>
        /// Step offset to be applied to auto laser positioning in face 2
        /// </summary>
        [Description(@"Step offset to be applied to auto laser positioning in face 2")]
		public Brimeto.Types.TD64 OffsetFace2
        {
			get
			{
                return offsetFace2;
            }
			set
			{
			    offsetFace2 = value;
			}
        }

		/// <summary>
		/// Indicates wether the request is an internal request.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
		    get
		    {
		        return false;
		    }
		}

		/// <summary>
		/// Function id
		/// </summary>
        [Browsable(false)]
		public override byte Func_Id
		{
		    get
		    {
				return 13;
		    }
		}

		/// <summary>
		/// Function name
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
            get
            {
                return "SetUserLaserFocusCalibration";
            }
        }

		/// <summary>
		/// Function interface id
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
            get
            {
                return 22;
            }
        }

		/// <summary>
		/// Defalt timeout for receiving a response in milliseconds
		/// </summary>
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		#endregion Properties

		
		#region Serializing

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
                // Face 1 goes out before face 2. A receiver that reads in the other order would
                // apply each offset to the wrong face.
                offsetFace1.ToBinaryStream(writer);
                offsetFace2.ToBinaryStream(writer);
			}
			catch (System.Exception)
            {
                throw;
            }
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
// The reads mirror the write order above, face 1 then face 2.
Brimeto.Types.Globals.UnPack(reader, out offsetFace1);
Brimeto.Types.Globals.UnPack(reader, out offsetFace2);
                // This is reached only after both offsets are read. A failure on face 2 leaves
                // face 1 already replaced.
                Parsed = Brimeto.Types.ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
				throw;
			}
		}

		#endregion Serializing

    }
#endregion SetUserLaserFocusCalibration

#region GetUserLaserFocusCalibration

    /// <summary>
    /// Only in the user level.
    /// Returns current focus calibration used by AF and AFL commands.
    /// </summary>
    [Brimeto.Types.Response]
    public class GetUserLaserFocusCalibration_Response: Brimeto.Types.Devices.DeviceResponse<GetUserLaserFocusCalibration_Response>
    {
        /// <summary>
        /// The function id for the GetUserLaserFocusCalibration Response
        /// </summary>
        public const byte Id = 14;
        /// <summary>
        /// These hold the laser focus offsets. The layout matches the auto focus response: face 1,
        /// then face 2.
        /// </summary>
        Brimeto.Types.TD64 offsetFace1;
        Brimeto.Types.TD64 offsetFace2;

        #region Constructors

        /// <summary>
        /// Empty Constructor for GetUserLaserFocusCalibration Response
        /// </summary>
        public GetUserLaserFocusCalibration_Response()
        {
            offsetFace1 = new Brimeto.Types.TD64();
            offsetFace2 = new Brimeto.Types.TD64();
        }

        /// <summary>
        /// Constructor for GetUserLaserFocusCalibration Response
        /// </summary>
        /// <param name="offsetFace1"></param>
        /// <param name="offsetFace2"></param>
        public GetUserLaserFocusCalibration_Response(Brimeto.Types.TD64 offsetFace1, Brimeto.Types.TD64 offsetFace2)
        {
            this.offsetFace1 = offsetFace1;
            this.offsetFace2 = offsetFace2;
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// The current offset being applied to laser focus positioning in face 1
        /// </summary>
        [Description(@"The current offset being applied to laser focus positioning in face 1")]
		public Brimeto.Types.TD64 OffsetFace1
        {
			get
			{
                return offsetFace1;
            }
			set
			{
			    offsetFace1 = value;
			}
        }
        /// <summary>
        /// The current offset being applied to laser focus positioning in face 2
        /// </summary>
        [Description(@"The current offset being applied to laser focus positioning in face 2")]
		public Brimeto.Types.TD64 OffsetFace2
        {
			get
			{
                return offsetFace2;
            }
			set
			{
			    offsetFace2 = value;
			}
        }

        /// <summary>
        /// Indicates wether the response is an internal response.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Function id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 14;
            }
        }

        /// <summary>
        /// Function name of the Response
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetUserLaserFocusCalibration";
            }
        }

        /// <summary>
        /// Function interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Defalt timeout for receiving a response in milliseconds
        /// </summary>
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        #endregion Properties


        #region Serializing

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Face 1 is written before face 2, matching the read order in ParseBinaryStream.
                offsetFace1.ToBinaryStream(writer);
                offsetFace2.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                // The out arguments replace both fields. Instances passed in earlier are no longer
                // held.
                Brimeto.Types.Globals.UnPack(reader, out offsetFace1);
                Brimeto.Types.Globals.UnPack(reader, out offsetFace2);

                // This is set only when both reads succeed.
                Parsed = Brimeto.Types.ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
                throw;
            }
        }

        #endregion Serializing

    }

    /// <summary>
    /// Only in the user level.
    /// Returns current focus calibration used by AF and AFL commands.
    /// </summary>
    [Brimeto.Types.Request]
    public class GetUserLaserFocusCalibration_Request: Brimeto.Types.Devices.DeviceRequest<GetUserLaserFocusCalibration_Request>
    {
        /// <summary>
        /// The function id for the GetUserLaserFocusCalibration Request
        /// </summary>
        public const byte Id = 14;

        #region Constructors

        /// <summary>
        /// Empty Constructor for GetUserLaserFocusCalibration Request
        /// </summary>
        public GetUserLaserFocusCalibration_Request()
        {
        }

      
        #endregion Constructors


        #region Properties

		/// <summary>
		/// Indicates wether the request is an internal request.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
		    get
		    {
		        return false;
		    }
		}

		/// <summary>
		/// Function id
		/// </summary>
        [Browsable(false)]
		public override byte Func_Id
		{
		    get
		    {
				return 14;
		    }
		}

		/// <summary>
		/// Function name
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
            get
            {
                return "GetUserLaserFocusCalibration";
            }
        }

		/// <summary>
		/// Function interface id
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
            get
            {
                return 22;
            }
        }

		/// <summary>
		/// Defalt timeout for receiving a response in milliseconds
		/// </summary>
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		#endregion Properties

		
		#region Serializing

		/// <summary>
		/// The request carries no payload. The offsets come back in
		/// GetUserLaserFocusCalibration_Response.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
            {
                throw;
            }
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

                Parsed = Brimeto.Types.ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
				throw;
			}
		}

		#endregion Serializing

    }
#endregion GetUserLaserFocusCalibration

#region CalculateUserLaserFocusCalibration

    /// <summary>
    /// Calculates the auto focus laser calibration value for current position of the focus motor. Also resets focus laser calibration in memory so that AFL and AFS will use default values.
    /// </summary>
    [Brimeto.Types.Response]
    public class CalculateUserLaserFocusCalibration_Response: Brimeto.Types.Devices.DeviceResponse<CalculateUserLaserFocusCalibration_Response>
    {
        /// <summary>
        /// The function id for the CalculateUserLaserFocusCalibration Response
        /// </summary>
        public const byte Id = 15;
        /// <summary>
        /// This is a single offset, the laser counterpart of
        /// CalculateUserAutoFocusCalibration_Response.
        /// </summary>
        Brimeto.Types.TD64 offset;

        #region Constructors

        /// <summary>
        /// Empty Constructor for CalculateUserLaserFocusCalibration Response
        /// </summary>
        public CalculateUserLaserFocusCalibration_Response()
        {
            offset = new Brimeto.Types.TD64();
        }

        /// <summary>
        /// Constructor for CalculateUserLaserFocusCalibration Response
        /// </summary>
        /// <param name="offset"></param>
        public CalculateUserLaserFocusCalibration_Response(Brimeto.Types.TD64 offset)
        {
            this.offset = offset;
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Offset between the current focus motor position and the laser focus position.
        /// </summary>
        [Description(@"Offset between the current focus motor position and the laser focus position.")]
		public Brimeto.Types.TD64 Offset
        {
			get
			{
                return offset;
            }
			set
			{
			    offset = value;
			}
        }

        /// <summary>
        /// Indicates wether the response is an internal response.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Function id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 15;
            }
        }

        /// <summary>
        /// Function name of the Response
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CalculateUserLaserFocusCalibration";
            }
        }

        /// <summary>
        /// Function interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Defalt timeout for receiving a response in milliseconds
        /// </summary>
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        #endregion Properties


        #region Serializing

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The one TD64 is the entire payload.
                offset.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {

                // If this read throws, the catch below marks the response INCOMPLETE before
                // rethrowing.
                Brimeto.Types.Globals.UnPack(reader, out offset);

                Parsed = Brimeto.Types.ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
                throw;
            }
        }

        #endregion Serializing

    }

    /// <summary>
    /// Calculates the auto focus laser calibration value for current position of the focus motor. Also resets focus laser calibration in memory so that AFL and AFS will use default values.
    /// </summary>
    [Brimeto.Types.Request]
    public class CalculateUserLaserFocusCalibration_Request: Brimeto.Types.Devices.DeviceRequest<CalculateUserLaserFocusCalibration_Request>
    {
        /// <summary>
        /// The function id for the CalculateUserLaserFocusCalibration Request
        /// </summary>
        public const byte Id = 15;

        #region Constructors

        /// <summary>
        /// Empty Constructor for CalculateUserLaserFocusCalibration Request
        /// </summary>
        public CalculateUserLaserFocusCalibration_Request()
        {
        }

      
        #endregion Constructors


        #region Properties

		/// <summary>
		/// Indicates wether the request is an internal request.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
		    get
		    {
		        return false;
		    }
		}

		/// <summary>
		/// Function id
		/// </summary>
        [Browsable(false)]
		public override byte Func_Id
		{
		    get
		    {
				return 15;
		    }
		}

		/// <summary>
		/// Function name
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
            get
            {
                return "CalculateUserLaserFocusCalibration";
            }
        }

		/// <summary>
		/// Function interface id
		/// </summary>
        [Browsable(false)]
		public override byte Func_InterfaceId
		{
            get
            {
                return 22;
            }
        }

		/// <summary>
		/// Defalt timeout for receiving a response in milliseconds
		/// </summary>
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}

		#endregion Properties

		
		#region Serializing

		/// <summary>
		/// The calculate request has no payload.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
            {
                throw;
            }
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

                // With no fields to read, parsing always ends OK.
                Parsed = Brimeto.Types.ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
				throw;
			}
		}

		#endregion Serializing

    }
#endregion CalculateUserLaserFocusCalibration

#endregion Request / Response Definitions


#region Variables

#region LastServoFocusPos
    /// <summary>
    /// Last know position of servofocus
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Brimeto.Types.Variable]
    [Description(@"")]
    public class Var_LastServoFocusPos: Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// The id of the LastServoFocusPos variable
        /// </summary>
        public const ushort VariableId = 5633;
        Brimeto.Types.TS16 value;

        #region Constructors

        /// <summary>
        /// Empty Constructor for LastServoFocusPos Variable
        /// </summary>
        public Var_LastServoFocusPos()
        {
            // The position starts at 0 until it is set, passed in or parsed.
            value = new Brimeto.Types.TS16(0);
        }

		/// <summary>
		/// Constructor for LastServoFocusPos Variable
		/// </summary>
        /// <param name="value"></param>
        public Var_LastServoFocusPos(Brimeto.Types.TS16 value)
        {
            // The constructor parameter hides the field, so the this. prefix is what makes the
            // assignment reach the field.
            this.value = value;
        }

        #endregion Constructors


        #region Properties

        [Description(@"Last known position of servofocus")]
		public Brimeto.Types.TS16 Value
        {
			get
			{
                // A getter has no implicit value parameter, so this name resolves to the field
                // here.
                return value;
            }
			set
			{
			    // The setter's implicit parameter is also named value, so this.value is needed to
			    // reach the field. Written without it, the setter would assign the parameter to
			    // itself and leave the stored position unchanged.
			    this.value = value;
			}
        }
        /// <summary>
        /// The id of the variable.
        /// </summary>
		public override ushort Variable_Id
		{
		    get
		    {
		        // This must match the VariableId constant. They are separate literals, so changing
		        // one does not change the other.
		        return 5633;
		    }
		}

		/// <summary>
		/// The category id of the variable.
		/// </summary>		
		public override ushort Category
		{
		    get
		    {
				// Category is set per variable. The other two variables in this file report 1.
				return 8;
		    }
		}

		/// <summary>
		/// The interface id of the variable.
		/// </summary>		
		public override byte Func_InterfaceId
		{
		    get
		    {
				// Every message and variable in this file reports interface 22.
				return 22;
		    }
		}

		#endregion Properties


		#region Override Standard methods

		/// <summary>
		/// A constant hash stays consistent with Equals. Equals compares fields the setter can
		/// change at any time, so a field-based hash could change while an instance is stored in a
		/// hash set.
		/// </summary>
		public override int GetHashCode()
		{
            return 0;
        }

		#region Equals

		public override bool Equals(object obj)
		{
		    if (obj == null)
		    {
		        return false;
		    }
		    // This is an exact type match, not an is test. A subclass instance is not compared
		    // field by field and falls through to the base comparison.
		    if (obj.GetType() == typeof(Var_LastServoFocusPos))
		    {
                Var_LastServoFocusPos comparedVariable = (Var_LastServoFocusPos)obj;
                

                // Equality rests on the single position value. Category and ids are fixed per
                // type, so they are not compared.
                if (!value.Equals(comparedVariable.value))
                    return false;

                return true;
			}
			return base.Equals(obj);
        }


		public static bool operator ==(Var_LastServoFocusPos a, Var_LastServoFocusPos b)
		{
            // Both sides are cast to object so these null tests compare references. Comparing the
            // typed operands would call this operator again and recurse without end.
            if ((object)a == null && (object)b == null)
                return true;

            // Only a null left side is handled here. A non-null a with a null b goes to Equals,
            // which returns false for null.
            if ((object)a == null)
                return false;

			return a.Equals(b);
		}

		public static bool operator !=(Var_LastServoFocusPos a, Var_LastServoFocusPos b) 
		{
		    // Defined as the negation of == so the two operators can never disagree, and null
		    // handling lives in one place.
		    return !(a == b);
		}

		#endregion Equals

		#endregion Override Standard methods


		#region Serializing

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
// This is the field, not a parameter. ToBinaryStream takes only the writer.
value.ToBinaryStream(writer);
			}
			catch (System.Exception)
            {
                throw;
            }
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
// No parameter or local here is named value, so the out argument replaces the field itself.
Brimeto.Types.Globals.UnPack(reader, out value);
                Parsed = Brimeto.Types.ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
				throw;
			}
		}

		#endregion Serializing

    }
#endregion LastServoFocusPos

#region FocusOffset
    /// <summary>
    /// Stepper position when focused at eternity
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Brimeto.Types.Variable]
    [Description(@"Stepper position when focused at eternity")]
    public class Var_FocusOffset : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// The id of the FocusOffset variable
        /// </summary>
        public const ushort VariableId = 5634;
        Brimeto.Types.TU16 steps;

        #region Constructors

        /// <summary>
        /// Empty Constructor for FocusOffset Variable
        /// </summary>
        public Var_FocusOffset()
        {
            // The value of 170 steps applies only to an instance built with the empty constructor.
            // A value that is passed in or parsed replaces it.
            steps = new Brimeto.Types.TU16(170);
        }

		/// <summary>
		/// Constructor for FocusOffset Variable
		/// </summary>
        /// <param name="steps"></param>
        public Var_FocusOffset(Brimeto.Types.TU16 steps)
        {
            this.steps = steps;
        }

        #endregion Constructors


        #region Properties

        [Description(@"")]
		public Brimeto.Types.TU16 Steps
        {
			get
			{
                return steps;
            }
			set
			{
			    steps = value;
			}
        }
        /// <summary>
        /// The id of the variable.
        /// </summary>
		public override ushort Variable_Id
		{
		    get
		    {
		        return 5634;
		    }
		}

		/// <summary>
		/// The category id of the variable.
		/// </summary>		
		public override ushort Category
		{
		    get
		    {
				return 1;
		    }
		}

		/// <summary>
		/// The interface id of the variable.
		/// </summary>		
		public override byte Func_InterfaceId
		{
		    get
		    {
				return 22;
		    }
		}

		#endregion Properties


		#region Override Standard methods

		public override int GetHashCode()
		{
            return 0;
        }

		#region Equals

		public override bool Equals(object obj)
		{
		    if (obj == null)
		    {
		        return false;
		    }
		    if (obj.GetType() == typeof(Var_FocusOffset))
		    {
                Var_FocusOffset comparedVariable = (Var_FocusOffset)obj;
                

                // Equality depends only on steps, so two instances with the same step count are
                // equal.
                if (!steps.Equals(comparedVariable.steps))
                    return false;

                return true;
			}
			return base.Equals(obj);
        }


		public static bool operator ==(Var_FocusOffset a, Var_FocusOffset b)
		{
            if ((object)a == null && (object)b == null)
                return true;

            if ((object)a == null)
                return false;

			return a.Equals(b);
		}

		public static bool operator !=(Var_FocusOffset a, Var_FocusOffset b) 
		{
		    return !(a == b);
		}

		#endregion Equals

		#endregion Override Standard methods


		#region Serializing

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
// This writes the single step value. ParseBinaryStream reads exactly this one field back.
steps.ToBinaryStream(writer);
			}
			catch (System.Exception)
            {
                throw;
            }
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
// The out argument replaces the field. Parsed is set only if this read succeeds.
Brimeto.Types.Globals.UnPack(reader, out steps);
                Parsed = Brimeto.Types.ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
				throw;
			}
		}

		#endregion Serializing

    }
#endregion FocusOffset

#region FocusCurveAdaption
    /// <summary>
    /// Least square adaption for sp(d)=C0/d+C1/(d*d)+C2/(d*d*d)+C3  d = dist to target in meters, sp = stepperposition in steps
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Brimeto.Types.Variable]
    [Description(@"Least square adaption for sp(d)=C0/d+C1/(d*d)+C2/(d*d*d)+C3  d = dist to target in meters, sp = stepperposition in steps")]
    public class OVar_FocusCurveAdaption: Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// The id of the FocusCurveAdaption variable
        /// </summary>
        public const ushort VariableId = 5635;
        /// <summary>
        /// Worked weights for the three stored terms: at d = 2 m the coefficients are multiplied by
        /// 0.5, 0.25 and 0.125. At d = 10 m they are multiplied by 0.1, 0.01 and 0.001, so their
        /// share of sp falls quickly as distance grows.
        /// </summary>
        Brimeto.Types.TD64 c0;
        Brimeto.Types.TD64 c1;
        Brimeto.Types.TD64 c2;

        #region Constructors

        /// <summary>
        /// Empty Constructor for FocusCurveAdaption Variable
        /// </summary>
        public OVar_FocusCurveAdaption()
        {
            // The coefficients start at the TD64 default, so no fitted values are assumed until
            // they are set or parsed.
            c0 = new Brimeto.Types.TD64();
            c1 = new Brimeto.Types.TD64();
            c2 = new Brimeto.Types.TD64();
        }

		/// <summary>
		/// Constructor for FocusCurveAdaption Variable
		/// </summary>
        /// <param name="c0"></param>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        public OVar_FocusCurveAdaption(Brimeto.Types.TD64 c0, Brimeto.Types.TD64 c1, Brimeto.Types.TD64 c2)
        {
            this.c0 = c0;
            this.c1 = c1;
            this.c2 = c2;
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Polynomal coeff for 1/d
        /// </summary>
        [Description(@"Polynomal coeff for 1/d")]
		public Brimeto.Types.TD64 C0
        {
			get
			{
                return c0;
            }
			set
			{
			    c0 = value;
			}
        }
        /// <summary>
        /// Polynomal coeff for 1/(d*d)
        /// </summary>
        [Description(@"Polynomal coeff for 1/(d*d)")]
		public Brimeto.Types.TD64 C1
        {
			get
			{
                return c1;
            }
			set
			{
			    c1 = value;
			}
        }
        /// <summary>
        /// Polynomal coeff for 1/(d*d*d)
        /// </summary>
        [Description(@"Polynomal coeff for 1/(d*d*d)")]
		public Brimeto.Types.TD64 C2
        {
			get
			{
                return c2;
            }
			set
			{
			    c2 = value;
			}
        }
        /// <summary>
        /// The id of the variable.
        /// </summary>
		public override ushort Variable_Id
		{
		    get
		    {
		        // This must match the VariableId constant 5635. The three variables here use
		        // consecutive ids starting at 5633.
		        return 5635;
		    }
		}

		/// <summary>
		/// The category id of the variable.
		/// </summary>		
		public override ushort Category
		{
		    get
		    {
				return 1;
		    }
		}

		/// <summary>
		/// The interface id of the variable.
		/// </summary>		
		public override byte Func_InterfaceId
		{
		    get
		    {
				return 22;
		    }
		}

		#endregion Properties


		#region Override Standard methods

		public override int GetHashCode()
		{
            return 0;
        }

		#region Equals

		public override bool Equals(object obj)
		{
		    if (obj == null)
		    {
		        return false;
		    }
		    if (obj.GetType() == typeof(OVar_FocusCurveAdaption))
		    {
                OVar_FocusCurveAdaption comparedVariable = (OVar_FocusCurveAdaption)obj;
                

                // All three coefficients must match. The first mismatch returns false without
                // checking the rest.
                if (!c0.Equals(comparedVariable.c0))
                    return false;
                

                if (!c1.Equals(comparedVariable.c1))
                    return false;
                

                if (!c2.Equals(comparedVariable.c2))
                    return false;

                return true;
			}
			return base.Equals(obj);
        }


		public static bool operator ==(OVar_FocusCurveAdaption a, OVar_FocusCurveAdaption b)
		{
            if ((object)a == null && (object)b == null)
                return true;

            if ((object)a == null)
                return false;

			return a.Equals(b);
		}

		public static bool operator !=(OVar_FocusCurveAdaption a, OVar_FocusCurveAdaption b) 
		{
		    return !(a == b);
		}

		#endregion Equals

		#endregion Override Standard methods


		#region Serializing

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
// The write order c0, c1, c2 is the wire layout. ParseBinaryStream must read in this same order,
// or every coefficient lands in the wrong field.
c0.ToBinaryStream(writer);
c1.ToBinaryStream(writer);
c2.ToBinaryStream(writer);
			}
			catch (System.Exception)
            {
                throw;
            }
		}

		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
// The reads mirror the write order in ToBinaryStream.
Brimeto.Types.Globals.UnPack(reader, out c0);
Brimeto.Types.Globals.UnPack(reader, out c1);
Brimeto.Types.Globals.UnPack(reader, out c2);
                // This is reached only after all three reads succeed. If c1 or c2 fails, the
                // earlier coefficients already hold new values while Parsed reads INCOMPLETE.
                Parsed = Brimeto.Types.ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// The status is updated before the rethrow, so a caller that catches the exception
				// can still see that the variable was not fully read.
				Parsed = Brimeto.Types.ParsedStatus.INCOMPLETE;
				throw;
			}
		}

		#endregion Serializing

    }
#endregion FocusCurveAdaption

#endregion Variables

}
