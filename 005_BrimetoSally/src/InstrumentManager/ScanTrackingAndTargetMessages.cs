/*
 * Defines matched request and response message classes for a group of device functions on
 * interface 14: scan time estimation, suspended-scan state and resume, predictive tracking time,
 * the DrTarget2 target settings, a laser pointer acknowledgment flash and laser pointer
 * collimation calibration. Each request and its response share one function id, given both by the
 * constant Id and by the overridden Func_Id, along with a function name and a default timeout. A
 * message turns its fields into bytes in ToBinaryStream and rebuilds them in ParseBinaryStream,
 * which must read the same fields, of the same types, in the same order. ParseBinaryStream records
 * the outcome in Parsed and marks failure before rethrowing, so a caller that catches the error
 * still sees the status.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Sally;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.InstrumentManager;
namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Response for function 59. Its whole wire payload is one ScanEstimation value.
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Returns an estimate of points and time for a given scan frame.")]
    public class EstimateScanTimePlanarFrameAngularResolution_Response : Brimeto.Types.Devices.DeviceResponse<EstimateScanTimePlanarFrameAngularResolution_Response>
    {
        /// <summary>
        /// Wire function id. It must equal the literal returned by Func_Id, because both name the
        /// same function and nothing in the class ties the two together.
        /// </summary>
        public const byte Id = 59;
        /// <summary>
        /// Holds the estimate. ParseBinaryStream reassigns this field through an out argument
        /// instead of filling the existing value in place.
        /// </summary>
        private ScanEstimation estimation;
        /// <summary>
        /// Starts from a default ScanEstimation, so ToBinaryStream has a value to write even if
        /// Estimation is never set.
        /// </summary>
        public EstimateScanTimePlanarFrameAngularResolution_Response()
        {
            this.estimation = new ScanEstimation();
        }
        /// <summary>
        /// Stores the given estimate without checking it.
        /// </summary>
        public EstimateScanTimePlanarFrameAngularResolution_Response(ScanEstimation estimation)
        {
            this.estimation = estimation;
        }
        /// <summary>
        /// Description(null) attaches no descriptive text for designers.
        /// </summary>
        [Description(null)]
        public ScanEstimation Estimation
        {
            get {return estimation;}
            set {estimation = value;}
        }
        /// <summary>
        /// DefaultValue(false) tells a property grid that false is the default, so this property is
        /// not shown as changed.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // Fixed at false for every class in this document.
            get {return false;}
        }
        /// <summary>
        /// Browsable(false) hides this identity property from property grids. Its value is fixed
        /// for each class and has no setter.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // Must match the Id constant above.
            get {return 59;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            // Function name shared with any request that uses id 59.
            get {return "EstimateScanTimePlanarFrameAngularResolution";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            // Every class in this document returns 14 here.
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns 5, the same as both SetActiveTargetDr2 classes. Most other classes here
            // return 0.
            get { return (TU16)5; }
        }
        /// <summary>
        /// Writes the estimate as the entire payload. ParseBinaryStream below must read exactly
        /// this layout.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The catch only rethrows. A throw without an operand keeps the original stack trace.
            try
            {
                estimation.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads one ScanEstimation from the reader into the field, then marks the message as
        /// parsed successfully.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // UnPack assigns the field through its out argument, which replaces the previous
                // estimate.
                Globals.UnPack<ScanEstimation>(reader, out estimation);
                // Set only after the read returns, so Parsed never reports success for a read that
                // threw.
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                // Failure is recorded before the rethrow, so a caller that catches the exception
                // can still inspect Parsed.
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request for function 60. It has no parameters, and the state comes back in
    /// GetScanState_Response under the same id.
    /// </summary>
    [Brimeto.Types.Request]
    [Description("Check if there is a scan suspended")]
    public class GetScanState_Request : Brimeto.Types.Devices.DeviceRequest<GetScanState_Request>
    {
        /// <summary>
        /// Same id as GetScanState_Response. The request and the response are matched by this
        /// value.
        /// </summary>
        public const byte Id = 60;
        /// <summary>
        /// Nothing to initialize, because the request has no fields.
        /// </summary>
        public GetScanState_Request()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 60;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "GetScanState";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns 0, as most classes here do. What a zero timeout means is decided by the base
            // class.
            get { return (TU16)0; }
        }
        /// <summary>
        /// With no fields, nothing is written and the payload is empty.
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
        /// With nothing to read, parsing succeeds at once and consumes no bytes from the reader.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Reply for function 60, carrying one SuspendableTaskState.
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Check if there is a scan suspended")]
    public class GetScanState_Response : Brimeto.Types.Devices.DeviceResponse<GetScanState_Response>
    {
        public const byte Id = 60;
        /// <summary>
        /// Current scan state, described as Idle or Suspended.
        /// </summary>
        private SuspendableTaskState state;
        public GetScanState_Response()
        {
            // The parameterless constructor starts at Idle, so a response that has not been parsed
            // reports Idle.
            this.state = SuspendableTaskState.Idle;
        }
        public GetScanState_Response(SuspendableTaskState state)
        {
            this.state = state;
        }
        [Description("State of scanning (Idle/Suspended)")]
        public SuspendableTaskState State
        {
            get {return state;}
            set {state = value;}
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 60;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "GetScanState";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Same timeout value as the matching request.
            get { return (TU16)0; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Because the state is an enum, it is encoded with TrblSerializeRoot.WriteEnum
                // instead of a ToBinaryStream call on the value. ParseBinaryStream decodes it with
                // the matching ReadEnum.
                TrblSerializeRoot.WriteEnum<SuspendableTaskState>(state, writer); ;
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
                // The result of ReadEnum is cast back to SuspendableTaskState before it is stored.
                state = (SuspendableTaskState)TrblSerializeRoot.ReadEnum<SuspendableTaskState>(reader); ;
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                // On failure, state keeps whatever value it had before this call, because the
                // assignment comes after the read.
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request for function 61, carrying one TU32 time value. The matching response has no payload.
    /// </summary>
    [Brimeto.Types.Request]
    [Description("Sets the predictive timeout time (how long the tracker will continue in the same direction if the target is lost). Default is 2000 ms.")]
    public class SetPredictiveTrackingTime_Request : Brimeto.Types.Devices.DeviceRequest<SetPredictiveTrackingTime_Request>
    {
        public const byte Id = 61;
        /// <summary>
        /// Tracking time to send. Neither the constructor nor the setter checks its range.
        /// </summary>
        private TU32 time;
        public SetPredictiveTrackingTime_Request()
        {
            // A default TU32 is created so ToBinaryStream always has a value to write, even if
            // Time is never set.
            this.time = new TU32();
        }
        public SetPredictiveTrackingTime_Request(TU32 time)
        {
            this.time = time;
        }
        [Description(null)]
        public TU32 Time
        {
            get {return time;}
            set {time = value;}
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 61;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "SetPredictiveTrackingTime";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The time is the whole payload.
                time.ToBinaryStream(writer);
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
                // Reads the TU32 back from the position where ToBinaryStream wrote it.
                Globals.UnPack<TU32>(reader, out time);
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Acknowledgment for function 61, with an empty payload in both directions.
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Sets the predictive timeout time (how long the tracker will continue in the same direction if the target is lost). Default is 2000 ms.")]
    public class SetPredictiveTrackingTime_Response : Brimeto.Types.Devices.DeviceResponse<SetPredictiveTrackingTime_Response>
    {
        public const byte Id = 61;
        public SetPredictiveTrackingTime_Response()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 61;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "SetPredictiveTrackingTime";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        /// <summary>
        /// Writes nothing, because the response has no fields.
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
        /// Marks success without reading anything.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request for function 62 with no parameters. The time comes back in
    /// GetPredictiveTrackingTime_Response.
    /// </summary>
    [Brimeto.Types.Request]
    [Description("Returns the predictive timout time in ms. (how long the tracker will continue in the same direction if the target is lost)")]
    public class GetPredictiveTrackingTime_Request : Brimeto.Types.Devices.DeviceRequest<GetPredictiveTrackingTime_Request>
    {
        /// <summary>
        /// Differs from SetPredictiveTrackingTime's 61, so reading and setting the time are
        /// separate functions.
        /// </summary>
        public const byte Id = 62;
        public GetPredictiveTrackingTime_Request()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 62;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "GetPredictiveTrackingTime";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        /// <summary>
        /// Empty payload.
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
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Reply for function 62. Its payload is one TU32, the same layout as the
    /// SetPredictiveTrackingTime request, under a different function id.
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Returns the predictive timout time in ms. (how long the tracker will continue in the same direction if the target is lost)")]
    public class GetPredictiveTrackingTime_Response : Brimeto.Types.Devices.DeviceResponse<GetPredictiveTrackingTime_Response>
    {
        public const byte Id = 62;
        /// <summary>
        /// Time reported by the device. A response that has not been parsed holds a default TU32.
        /// </summary>
        private TU32 time;
        public GetPredictiveTrackingTime_Response()
        {
            this.time = new TU32();
        }
        public GetPredictiveTrackingTime_Response(TU32 time)
        {
            this.time = time;
        }
        [Description(null)]
        public TU32 Time
        {
            get {return time;}
            set {time = value;}
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 62;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "GetPredictiveTrackingTime";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes the single TU32 that ParseBinaryStream reads back.
                time.ToBinaryStream(writer);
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
                // Replaces the time field with the value read from the stream.
                Globals.UnPack<TU32>(reader, out time);
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request for function 63 with no parameters. The reply carries a scan header file name.
    /// </summary>
    [Brimeto.Types.Request]
    [Description("Resume the current suspended scan, return the name of the scan header file")]
    public class ResumeScanV2_Request : Brimeto.Types.Devices.DeviceRequest<ResumeScanV2_Request>
    {
        public const byte Id = 63;
        public ResumeScanV2_Request()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 63;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "ResumeScanV2";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        /// <summary>
        /// Empty payload.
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
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Reply for function 63. Its whole payload is one TStringA.
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Resume the current suspended scan, return the name of the scan header file")]
    public class ResumeScanV2_Response : Brimeto.Types.Devices.DeviceResponse<ResumeScanV2_Response>
    {
        public const byte Id = 63;
        /// <summary>
        /// Header file name. It holds an empty TStringA until it is parsed or set.
        /// </summary>
        private TStringA scanHeaderFileName;
        public ResumeScanV2_Response()
        {
            // Creates a TStringA, so ToBinaryStream has a value to write on a new response.
            this.scanHeaderFileName = new TStringA();
        }
        public ResumeScanV2_Response(TStringA scanHeaderFileName)
        {
            this.scanHeaderFileName = scanHeaderFileName;
        }
        [Description("The name of the ScanHeaderFile")]
        public TStringA ScanHeaderFileName
        {
            get {return scanHeaderFileName;}
            set {scanHeaderFileName = value;}
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 63;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "ResumeScanV2";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The string is encoded by TStringA itself, so the length and character handling
                // are defined there, not in this class.
                scanHeaderFileName.ToBinaryStream(writer);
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
                // Reads the TStringA in the form its own ToBinaryStream writes.
                Globals.UnPack<TStringA>(reader, out scanHeaderFileName);
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request for function 64, carrying a whole DrTarget2 settings value. GetDrTarget2 (id 65)
    /// reads the same type back.
    /// </summary>
    [Brimeto.Types.Request]
    [Description("Sets the active target to Dr, DrTarget2 has more properties on the laserpointer.")]
    public class SetActiveTargetDr2_Request : Brimeto.Types.Devices.DeviceRequest<SetActiveTargetDr2_Request>
    {
        public const byte Id = 64;
        /// <summary>
        /// Target settings to apply. The whole value is written, not single properties.
        /// </summary>
        private DrTarget2 drTarget2;
        public SetActiveTargetDr2_Request()
        {
            // A default DrTarget2 is created, so a request built without arguments still
            // serializes.
            this.drTarget2 = new DrTarget2();
        }
        public SetActiveTargetDr2_Request(DrTarget2 drTarget2)
        {
            this.drTarget2 = drTarget2;
        }
        [Description(null)]
        public DrTarget2 DrTarget2
        {
            get {return drTarget2;}
            set {drTarget2 = value;}
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 64;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "SetActiveTargetDr2";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns 5, the same as its response. Both differ from GetDrTarget2, which uses 0.
            get { return (TU16)5; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The DrTarget2 value is the whole payload.
                drTarget2.ToBinaryStream(writer);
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
                // Reads the DrTarget2 in the layout that ToBinaryStream writes.
                Globals.UnPack<DrTarget2>(reader, out drTarget2);
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Acknowledgment for function 64 with an empty payload.
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Sets the active target to Dr, DrTarget2 has more properties on the laserpointer.")]
    public class SetActiveTargetDr2_Response : Brimeto.Types.Devices.DeviceResponse<SetActiveTargetDr2_Response>
    {
        public const byte Id = 64;
        public SetActiveTargetDr2_Response()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 64;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "SetActiveTargetDr2";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)5; }
        }
        /// <summary>
        /// Writes nothing.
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
        /// Marks success without reading.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request for function 65 with no parameters. Unlike most pairs here, it carries no
    /// Description attribute.
    /// </summary>
    [Brimeto.Types.Request]
    public class GetDrTarget2_Request : Brimeto.Types.Devices.DeviceRequest<GetDrTarget2_Request>
    {
        public const byte Id = 65;
        public GetDrTarget2_Request()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 65;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "GetDrTarget2";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        /// <summary>
        /// Empty payload.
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
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Reply for function 65. Its payload is one DrTarget2, the same type that
    /// SetActiveTargetDr2_Request sends.
    /// </summary>
    [Brimeto.Types.Response]
    public class GetDrTarget2_Response : Brimeto.Types.Devices.DeviceResponse<GetDrTarget2_Response>
    {
        public const byte Id = 65;
        /// <summary>
        /// Settings reported by the device. A response that has not been parsed holds a default
        /// DrTarget2.
        /// </summary>
        private DrTarget2 drTarget2;
        public GetDrTarget2_Response()
        {
            this.drTarget2 = new DrTarget2();
        }
        public GetDrTarget2_Response(DrTarget2 drTarget2)
        {
            this.drTarget2 = drTarget2;
        }
        [Description(null)]
        public DrTarget2 DrTarget2
        {
            get {return drTarget2;}
            set {drTarget2 = value;}
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 65;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "GetDrTarget2";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes the DrTarget2 value as the whole payload.
                drTarget2.ToBinaryStream(writer);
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
                // Replaces drTarget2 with the value read from the stream.
                Globals.UnPack<DrTarget2>(reader, out drTarget2);
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request for function 66, carrying one TU8 count of flash periods.
    /// </summary>
    [Brimeto.Types.Request]
    [Description("Temporarily flash 1Hz 50% duty cycle, then back to DrTarget2 settings. No of periods are adjustable by user (used to show a stored measurment)")]
    public class LaserPointerAckFlash_Request : Brimeto.Types.Devices.DeviceRequest<LaserPointerAckFlash_Request>
    {
        public const byte Id = 66;
        /// <summary>
        /// Number of periods. Neither the constructor nor the setter checks the value against the
        /// maximum of 5 given in its description, so any TU8 is written as given.
        /// </summary>
        private TU8 periods;
        public LaserPointerAckFlash_Request()
        {
            // Defaults to 1, not 0, so a request built without arguments asks for one period.
            this.periods = new TU8(1);
        }
        public LaserPointerAckFlash_Request(TU8 periods)
        {
            this.periods = periods;
        }
        [Description("Nr of periods to flash, 5 is max.")]
        public TU8 Periods
        {
            get {return periods;}
            set {periods = value;}
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 66;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "LaserPointerAckFlash";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns 1. The other classes here return 0 or 5.
            get { return (TU16)1; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The single TU8 is the whole payload.
                periods.ToBinaryStream(writer);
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
                // Reads the period count back as one TU8.
                Globals.UnPack<TU8>(reader, out periods);
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Acknowledgment for function 66 with an empty payload.
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Temporarily flash 1Hz 50% duty cycle, then back to DrTarget2 settings. No of periods are adjustable by user (used to show a stored measurment)")]
    public class LaserPointerAckFlash_Response : Brimeto.Types.Devices.DeviceResponse<LaserPointerAckFlash_Response>
    {
        public const byte Id = 66;
        public LaserPointerAckFlash_Response()
        {
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 66;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "LaserPointerAckFlash";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)1; }
        }
        /// <summary>
        /// Writes nothing.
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
        /// Marks success without reading.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request for function 67, carrying two SphericalAngle measurements. The response returns two
    /// TD64 calibration values.
    /// </summary>
    [Brimeto.Types.Request]
    [Description("Calculate new user collimation calibration values from the measured angles")]
    public class CalculateLaserPointerCollimationCalibration_Request : Brimeto.Types.Devices.DeviceRequest<CalculateLaserPointerCollimationCalibration_Request>
    {
        public const byte Id = 67;
        /// <summary>
        /// The two measurements are written in the order F1, then F2. Swapping either the writes or
        /// the reads would exchange them on the wire.
        /// </summary>
        private SphericalAngle measurementF1;
        private SphericalAngle measurementF2;
        /// <summary>
        /// Both angles start as default SphericalAngle values, so the request serializes even
        /// before they are set.
        /// </summary>
        public CalculateLaserPointerCollimationCalibration_Request()
        {
            this.measurementF1 = new SphericalAngle();
            this.measurementF2 = new SphericalAngle();
        }
        public CalculateLaserPointerCollimationCalibration_Request(SphericalAngle measurementF1, SphericalAngle measurementF2)
        {
            this.measurementF1 = measurementF1;
            this.measurementF2 = measurementF2;
        }
        [Description("Measured spherical angles in first face")]
        public SphericalAngle MeasurementF1
        {
            get {return measurementF1;}
            set {measurementF1 = value;}
        }
        [Description("Measured spherical angles in first face")]
        public SphericalAngle MeasurementF2
        {
            get {return measurementF2;}
            set {measurementF2 = value;}
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 67;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "CalculateLaserPointerCollimationCalibration";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // F1 is written before F2, matching the order of the reads in ParseBinaryStream.
                measurementF1.ToBinaryStream(writer);
                measurementF2.ToBinaryStream(writer);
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
                // F1 is read before F2. If the first read throws, the second never runs, and
                // measurementF2 is left as it was.
                Globals.UnPack<SphericalAngle>(reader, out measurementF1);
                Globals.UnPack<SphericalAngle>(reader, out measurementF2);
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
    /// <summary>
    /// Reply for function 67: the horizontal value newHa followed by the vertical value newVa.
    /// </summary>
    [Brimeto.Types.Response]
    [Description("Calculate new user collimation calibration values from the measured angles")]
    public class CalculateLaserPointerCollimationCalibration_Response : Brimeto.Types.Devices.DeviceResponse<CalculateLaserPointerCollimationCalibration_Response>
    {
        public const byte Id = 67;
        /// <summary>
        /// Calculated horizontal value. It is written and read before newVa.
        /// </summary>
        private TD64 newHa;
        private TD64 newVa;
        public CalculateLaserPointerCollimationCalibration_Response()
        {
            // Both values start as default TD64 instances until they are parsed or set.
            this.newHa = new TD64();
            this.newVa = new TD64();
        }
        public CalculateLaserPointerCollimationCalibration_Response(TD64 newHa, TD64 newVa)
        {
            this.newHa = newHa;
            this.newVa = newVa;
        }
        [Description("Calculated horizontal collimation calibration")]
        public TD64 NewHa
        {
            get {return newHa;}
            set {newHa = value;}
        }
        [Description("Calculated vertical collimation calibration")]
        public TD64 NewVa
        {
            get {return newVa;}
            set {newVa = value;}
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get {return false;}
        }
        [Browsable(false)]
        public override byte Func_Id
        {
            get {return 67;}
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get {return "CalculateLaserPointerCollimationCalibration";}
        }
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get {return 14;}
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return (TU16)0; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order newHa, then newVa, must match the reads below.
                newHa.ToBinaryStream(writer);
                newVa.ToBinaryStream(writer);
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
                // If reading newVa throws, newHa has already been replaced while Parsed is set to
                // UnsuccessfullyParsed, so the two fields can come from different messages.
                Globals.UnPack<TD64>(reader, out newHa);
                Globals.UnPack<TD64>(reader, out newVa);
                this.Parsed = ParsedStatus.Successfully;
            }
            catch (Exception ex)
            {
                this.Parsed = ParsedStatus.UnsuccessfullyParsed;
                throw;
            }
        }
    }
}
