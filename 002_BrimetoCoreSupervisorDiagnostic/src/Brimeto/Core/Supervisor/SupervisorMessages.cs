namespace Brimeto.Core.Supervisor {
	using Brimeto.Core.Variables;
	using System;
	using Brimeto.Types;
	using Brimeto.Types.Devices;
	using Brimeto.Core.CommonTypes;
	using System.ComponentModel;

	/// <summary>
	/// Unlock the instrument with the PUK code. This will disable the PIN code.
	/// </summary>
	[Request]
	[Description(@"Unlock the instrument with the PUK code. This will disable the PIN code.")]
	public class UnlockWithPuk_Request : DeviceRequest<UnlockWithPuk_Request> {
		
		/// <summary>
		/// Func_Id returns this same number, and the matching response class uses it too. Change
		/// all four together, or a reply will not pair with its request.
		/// </summary>
		public const byte Id = 46;
		/// <summary>
		/// Never null after the parameterless constructor, so ToBinaryStream can write it without a
		/// check. A null passed to the other constructor or the setter makes ToBinaryStream throw.
		/// </summary>
		TStringA code;
		
		public UnlockWithPuk_Request() {
			code = new TStringA();
		}
		public UnlockWithPuk_Request(TStringA code) {
			this.code = code;
		}

		/// <summary>
		/// Puk code as a string of 10 numeric characters.
		/// </summary>
		[Description(@"Puk code as a string of 10 numeric characters.")]
		public TStringA Code {
			get {
				return code;
			}
			set {
				// The value is stored as given. The 10-numeric-character form described above is
				// not checked here.
				code = value;
			}
		}
		
		/// <summary>
		/// The DefaultValue of false matches the getter, so property grids do not show this value
		/// as changed.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		/// <summary>
		/// Hidden from property grids because it is fixed protocol data, not something a user
		/// edits.
		/// </summary>
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				// Must equal Id. Only the constant can be used where a compile-time value is
				// needed, but framing code reads this override.
				return 46;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "UnlockWithPuk";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			// Every message in this file uses 0xFF for the interface id. A different value here
			// would break pairing with the response, which also returns 0xFF.
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				// Unlock is the only message here with a non-zero default timeout. Keep it the
				// same in the request and the response.
				return 3;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// The PUK string is the whole payload. ParseBinaryStream reads back exactly this
				// one value, so the write order and the read order must match.
				code.ToBinaryStream(writer);
			}
			catch (Exception) {
				// A bare throw rethrows with the original stack trace, so the failure still points
				// into the field serializer.
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			// count is not used. The payload length comes from what UnPack consumes for a single
			// TStringA.
			try {
				Globals.UnPack<TStringA>(reader, out code);
				// Ok is set only after UnPack returns. A partial read never reports success.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				// Error is recorded before rethrowing, so a caller that catches the exception can
				// still see that this message failed to parse.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Unlock the instrument with the PUK code. This will disable the PIN code.
	/// </summary>
	[Response]
	[Description(@"Unlock the instrument with the PUK code. This will disable the PIN code.")]
	public class UnlockWithPuk_Response : DeviceResponse<UnlockWithPuk_Response> {
		
		/// <summary>
		/// Same id as the request. The pair is matched on this number, not on the class name.
		/// </summary>
		public const byte Id = 46;
		
		public UnlockWithPuk_Response() {
		}

		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 46;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "UnlockWithPuk";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 3;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			// This response has no payload, so nothing is written. ParseBinaryStream must stay
			// empty to match, or the reader would consume bytes belonging to the next message.
			try {
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				// An empty payload always parses as Ok. The catch only guards against a failure in
				// the Parsed setter.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Retrieve the lowest firmware version allowed to downgrade to
	/// </summary>
	[Request]
	[Description(@"Retrieve the lowest firmware version allowed to downgrade to")]
	public class GetLowestAllowedFwVersion_Request : DeviceRequest<GetLowestAllowedFwVersion_Request> {
		
		/// <summary>
		/// Ids in this file run from 46 to 53, one per request and response pair. Reusing a number
		/// would make two functions indistinguishable.
		/// </summary>
		public const byte Id = 47;
		
		public GetLowestAllowedFwVersion_Request() {
		}

		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 47;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetLowestAllowedFwVersion";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				// Unlike UnlockWithPuk, this message uses a default timeout of 0. Keep the request
				// and the response values equal.
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Retrieve the lowest firmware version allowed to downgrade to
	/// </summary>
	[Response]
	[Description(@"Retrieve the lowest firmware version allowed to downgrade to")]
	public class GetLowestAllowedFwVersion_Response : DeviceResponse<GetLowestAllowedFwVersion_Response> {
		
		public const byte Id = 47;
		/// <summary>
		/// The response carries exactly one PackageVersion. The parameterless constructor gives it
		/// an empty instance so serialization never sees null.
		/// </summary>
		PackageVersion lowestAllowedFwVersion;
		
		public GetLowestAllowedFwVersion_Response() {
			lowestAllowedFwVersion = new PackageVersion();
		}
		public GetLowestAllowedFwVersion_Response(PackageVersion lowestAllowedFwVersion) {
			this.lowestAllowedFwVersion = lowestAllowedFwVersion;
		}
		
		[Description(null)]
		public PackageVersion LowestAllowedFwVersion {
			get {
				return lowestAllowedFwVersion;
			}
			set {
				lowestAllowedFwVersion = value;
			}
		}
		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 47;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetLowestAllowedFwVersion";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// The response payload is the version alone. Its layout must match what
				// ParseBinaryStream reads back with UnPack.
				lowestAllowedFwVersion.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				// count is ignored here as well. If extra fields are ever added, read them after
				// this one, in the same order they are written.
				Globals.UnPack<PackageVersion>(reader, out lowestAllowedFwVersion);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Set LowestAllowedFwVersion. New version must be equal or higher to current value. Requires TAG to be equal to current value.
	/// </summary>
	[Request]
	[Description(@"Set LowestAllowedFwVersion. New version must be equal or higher to current value. Requires TAG to be equal to current value.")]
	public class SetLowestAllowedFwVersion_Request : DeviceRequest<SetLowestAllowedFwVersion_Request> {
		
		public const byte Id = 48;
		/// <summary>
		/// The version sent here may only stay the same or go up. The check is not made in this
		/// class; whatever is passed is serialized.
		/// </summary>
		PackageVersion lowestAllowedFwVersion;
		
		public SetLowestAllowedFwVersion_Request() {
			lowestAllowedFwVersion = new PackageVersion();
		}
		public SetLowestAllowedFwVersion_Request(PackageVersion lowestAllowedFwVersion) {
			this.lowestAllowedFwVersion = lowestAllowedFwVersion;
		}

		/// <summary>
		/// Increment only value
		/// </summary>
		[Description(@"Increment only value")]
		public PackageVersion LowestAllowedFwVersion {
			get {
				return lowestAllowedFwVersion;
			}
			set {
				// No comparison with the current value happens on assignment, so a lower version
				// can still be sent.
				lowestAllowedFwVersion = value;
			}
		}
		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 48;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetLowestAllowedFwVersion";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// Only the version is written. Nothing else in this class is serialized with it.
				lowestAllowedFwVersion.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				Globals.UnPack<PackageVersion>(reader, out lowestAllowedFwVersion);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Set LowestAllowedFwVersion. New version must be equal or higher to current value. Requires TAG to be equal to current value.
	/// </summary>
	[Response]
	[Description(@"Set LowestAllowedFwVersion. New version must be equal or higher to current value. Requires TAG to be equal to current value.")]
	public class SetLowestAllowedFwVersion_Response : DeviceResponse<SetLowestAllowedFwVersion_Response> {
		
		public const byte Id = 48;
		
		/// <summary>
		/// The reply carries no data. Success or failure is not encoded in this payload.
		/// </summary>
		public SetLowestAllowedFwVersion_Response() {
		}

		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 48;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetLowestAllowedFwVersion";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			// Empty on purpose, to mirror the empty ParseBinaryStream below.
			try {
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Next service date. This date is used by Brimeto Access to display a service interval information to the customer.
	/// The service interval for the SX10 is two years due to the drift of the TCXO.
	/// When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.
	/// NextServiceDate should be set in the instrument in the delivery station. 
	/// Two years + three months for shipping = 27 months from the current date.
	/// </summary>
	[Request]
	[Description(@"Next service date. This date is used by Brimeto Access to display a service interval information to the customer.
The service interval for the SX10 is two years due to the drift of the TCXO.
When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.
NextServiceDate should be set in the instrument in the delivery station. 
Two years + three months for shipping = 27 months from the current date.")]
	public class GetNextServiceDate_Request : DeviceRequest<GetNextServiceDate_Request> {
		
		/// <summary>
		/// Reading the date takes no parameters, so this request's payload is empty.
		/// </summary>
		public const byte Id = 49;
		
		public GetNextServiceDate_Request() {
		}

		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 49;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetNextServiceDate";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Next service date. This date is used by Brimeto Access to display a service interval information to the customer.
	/// The service interval for the SX10 is two years due to the drift of the TCXO.
	/// When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.
	/// NextServiceDate should be set in the instrument in the delivery station. 
	/// Two years + three months for shipping = 27 months from the current date.
	/// </summary>
	[Response]
	[Description(@"Next service date. This date is used by Brimeto Access to display a service interval information to the customer.
The service interval for the SX10 is two years due to the drift of the TCXO.
When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.
NextServiceDate should be set in the instrument in the delivery station. 
Two years + three months for shipping = 27 months from the current date.")]
	public class GetNextServiceDate_Response : DeviceResponse<GetNextServiceDate_Response> {
		
		public const byte Id = 49;
		/// <summary>
		/// TSyncTime is the only field. It holds the date the instrument reports, which may be one
		/// it set itself after a firmware update when none was stored.
		/// </summary>
		TSyncTime nextServiceDate;
		
		public GetNextServiceDate_Response() {
			nextServiceDate = new TSyncTime();
		}
		public GetNextServiceDate_Response(TSyncTime nextServiceDate) {
			this.nextServiceDate = nextServiceDate;
		}
		
		/// <summary>
		/// When the date has passed it is time for instrument service.
		/// </summary>
		[Description(@"When the date has passed it is time for instrument service.")]
		public TSyncTime NextServiceDate {
			get {
				// The reference is returned as is, so callers share this instance with the
				// message.
				return nextServiceDate;
			}
			set {
				nextServiceDate = value;
			}
		}
		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 49;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetNextServiceDate";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// The date is the whole payload. It is written and read through TSyncTime's own
				// format, so the byte layout is defined there.
				nextServiceDate.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				Globals.UnPack<TSyncTime>(reader, out nextServiceDate);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Sets next service date. This date is used by Brimeto Access to display a service interval information to the customer.
	/// The service interval for the SX10 is two years due to the drift of the TCXO.
	/// When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.
	/// NextServiceDate should be set in the instrument in the delivery station. 
	/// Two years + three months for shipping = 27 months from the current date.
	/// </summary>
	[Request]
	[Description(@"Sets next service date. This date is used by Brimeto Access to display a service interval information to the customer.
The service interval for the SX10 is two years due to the drift of the TCXO.
When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.
NextServiceDate should be set in the instrument in the delivery station. 
Two years + three months for shipping = 27 months from the current date.")]
	public class SetNextServiceDate_Request : DeviceRequest<SetNextServiceDate_Request> {

		public const byte Id = 50;
		/// <summary>
		/// The date to store. At the delivery station it is 27 months ahead, made of 24 months of
		/// service interval plus 3 months for shipping. For example, an instrument prepared in
		/// month 0 gets month 27.
		/// </summary>
		TSyncTime nextServiceDate;
		
		public SetNextServiceDate_Request() {
			nextServiceDate = new TSyncTime();
		}
		public SetNextServiceDate_Request(TSyncTime nextServiceDate) {
			this.nextServiceDate = nextServiceDate;
		}

		/// <summary>
		/// Sets the date for instrument service.
		/// </summary>
		[Description(@"Sets the date for instrument service.")]
		public TSyncTime NextServiceDate {
			get {
				return nextServiceDate;
			}
			set {
				nextServiceDate = value;
			}
		}
		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 50;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetNextServiceDate";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// The payload must match GetNextServiceDate_Response, since both carry one
				// TSyncTime in the same format.
				nextServiceDate.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				// Parsing a request supports round-tripping and inspection. It reads the same
				// single TSyncTime that ToBinaryStream writes.
				Globals.UnPack<TSyncTime>(reader, out nextServiceDate);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Sets next service date. This date is used by Brimeto Access to display a service interval information to the customer.
	/// The service interval for the SX10 is two years due to the drift of the TCXO.
	/// When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.
	/// NextServiceDate should be set in the instrument in the delivery station. 
	/// Two years + three months for shipping = 27 months from the current date.
	/// </summary>
	[Response]
	[Description(@"Sets next service date. This date is used by Brimeto Access to display a service interval information to the customer.
The service interval for the SX10 is two years due to the drift of the TCXO.
When the firmware is updated (by customer), and the NextServiceDate variable is not previously set, it will be set to current date + two years.
NextServiceDate should be set in the instrument in the delivery station. 
Two years + three months for shipping = 27 months from the current date.")]
	public class SetNextServiceDate_Response : DeviceResponse<SetNextServiceDate_Response> {
		
		public const byte Id = 50;
		
		/// <summary>
		/// This reply has no fields, unlike GetNextServiceDate_Response, which carries the date.
		/// </summary>
		public SetNextServiceDate_Response() {
		}

		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 50;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetNextServiceDate";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Get information about hardware warranty.
	/// </summary>
	[Request]
	[Description(@"Get information about hardware warranty.")]
	public class GetHwWarrantyDate_Request : DeviceRequest<GetHwWarrantyDate_Request> {
		
		public const byte Id = 51;
		
		public GetHwWarrantyDate_Request() {
		}

		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 51;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetHwWarrantyDate";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Get information about hardware warranty.
	/// </summary>
	[Response]
	[Description(@"Get information about hardware warranty.")]
	public class GetHwWarrantyDate_Response : DeviceResponse<GetHwWarrantyDate_Response> {
		
		public const byte Id = 51;
		/// <summary>
		/// The warranty date uses the same TSyncTime type as the service date, so both go through
		/// the same serializer.
		/// </summary>
		TSyncTime hwWarrantyDate;
		
		public GetHwWarrantyDate_Response() {
			hwWarrantyDate = new TSyncTime();
		}
		public GetHwWarrantyDate_Response(TSyncTime hwWarrantyDate) {
			this.hwWarrantyDate = hwWarrantyDate;
		}
		
		/// <summary>
		/// Information about hardware warranty.
		/// </summary>
		[Description(@"Information about hardware warranty.")]
		public TSyncTime HwWarrantyDate {
			get {
				return hwWarrantyDate;
			}
			set {
				hwWarrantyDate = value;
			}
		}
		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 51;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetHwWarrantyDate";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				hwWarrantyDate.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				Globals.UnPack<TSyncTime>(reader, out hwWarrantyDate);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Set information about hardware warranty.
	/// </summary>
	[Request]
	[Description(@"Set information about hardware warranty.")]
	public class SetHwWarrantyDate_Request : DeviceRequest<SetHwWarrantyDate_Request> {

		public const byte Id = 52;
		/// <summary>
		/// The warranty date to store. It is sent as a single TSyncTime with no other fields.
		/// </summary>
		TSyncTime hwWarrantyDate;
		
		public SetHwWarrantyDate_Request() {
			hwWarrantyDate = new TSyncTime();
		}
		public SetHwWarrantyDate_Request(TSyncTime hwWarrantyDate) {
			this.hwWarrantyDate = hwWarrantyDate;
		}

		/// <summary>
		/// Information about hardware warranty.
		/// </summary>
		[Description(@"Information about hardware warranty.")]
		public TSyncTime HwWarrantyDate {
			get {
				return hwWarrantyDate;
			}
			set {
				hwWarrantyDate = value;
			}
		}
		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 52;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetHwWarrantyDate";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// This must stay the same shape as GetHwWarrantyDate_Response's payload, one
				// TSyncTime.
				hwWarrantyDate.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				Globals.UnPack<TSyncTime>(reader, out hwWarrantyDate);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Set information about hardware warranty.
	/// </summary>
	[Response]
	[Description(@"Set information about hardware warranty.")]
	public class SetHwWarrantyDate_Response : DeviceResponse<SetHwWarrantyDate_Response> {
		
		public const byte Id = 52;
		
		public SetHwWarrantyDate_Response() {
		}

		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 52;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetHwWarrantyDate";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Verify that all configuration options are present.
	/// </summary>
	[Request]
	[Description(@"Verify that all configuration options are present.")]
	public class VerifyConfiguration_Request : DeviceRequest<VerifyConfiguration_Request> {

		public const byte Id = 53;
		/// <summary>
		/// The configuration travels as an encoded TVariable. Its contents are not interpreted in
		/// this class.
		/// </summary>
		TVariable configuration;
		
		public VerifyConfiguration_Request() {
			configuration = new TVariable();
		}
		public VerifyConfiguration_Request(TVariable configuration) {
			this.configuration = configuration;
		}

		/// <summary>
		/// Configuration variable (encoded).
		/// </summary>
		[Description(@"Configuration variable (encoded).")]
		public TVariable Configuration {
			get {
				return configuration;
			}
			set {
				configuration = value;
			}
		}
		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 53;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "VerifyConfiguration";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// Serialization of the configuration is delegated entirely to TVariable. This
				// message adds no header or length around it.
				configuration.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				// UnPack decides how many bytes the TVariable takes, and the count argument is not
				// consulted.
				Globals.UnPack<TVariable>(reader, out configuration);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}

	/// <summary>
	/// Verify that all configuration options are present.
	/// </summary>
	[Response]
	[Description(@"Verify that all configuration options are present.")]
	public class VerifyConfiguration_Response : DeviceResponse<VerifyConfiguration_Response> {
		
		public const byte Id = 53;
		/// <summary>
		/// A single TBool. True means the configuration is fully present. A default-constructed
		/// response holds a new TBool, not a reply value.
		/// </summary>
		TBool result;
		
		public VerifyConfiguration_Response() {
			result = new TBool();
		}
		public VerifyConfiguration_Response(TBool result) {
			this.result = result;
		}
		
		/// <summary>
		/// True if configuration is fully present.
		/// </summary>
		[Description(@"True if configuration is fully present.")]
		public TBool Result {
			get {
				return result;
			}
			set {
				result = value;
			}
		}
		
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		[Browsable(false)]
		public override Byte Func_Id {
			get {
				return 53;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "VerifyConfiguration";
			}
		}
		
		[Browsable(false)]
		public override Byte Func_InterfaceId {
			get {
				return 0xFF;
			}
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}
		
		/// <summary>
		/// Convert TVariable to binary format.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// The result is the only byte content of the reply.
				result.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Convert TVariable from binary stream format.
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				// The parse succeeds only if one TBool can be read. A short stream leaves Parsed
				// set to Error and rethrows.
				Globals.UnPack<TBool>(reader, out result);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception) {
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
