/*
 * Defines calibration and reference variables for a PcsService interface. Each is a VariableType
 * subclass that wraps one or more typed values: TU16 sensor row numbers, TD64 reference angles, a
 * CommutationAngle, or a set of four TD64 limits. Each class reports a fixed variable ID, a
 * category and interface ID 36 through overridden properties. Each writes its fields to a
 * BinaryWriter and reads them back with Globals.UnPack in the same order, recording success or
 * failure in the inherited Parsed status before any exception leaves. Equality compares field
 * values only against an object of exactly the same type, and the == operators route through
 * Equals so null handling matches.
 */
using System;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Sally
{
	namespace PcsService {
		/// <summary>
		/// Wraps the single TU16 row number used for vertical 1. The Description attributes give
		/// the class and its Value property their text in a property grid, and
		/// ExpandableObjectConverter lets that grid open the object to show Value as a nested,
		/// editable entry.
		/// </summary>
		[VariableAttribute()]
		[Description("Sensor row for vertical 1, used for fine-calibration (incremental angle).")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public class LineVertSensor1 : VariableType {
			
			/// <summary>
			/// Variable_Id returns this constant, so the ID read from the class and from an
			/// instance always agree. The IDs in this file are all distinct, and a new variable
			/// here needs one that no other class uses.
			/// </summary>
			public const ushort VariableId = 778;
			/// <summary>
			/// Only field serialized and compared; both constructors assign it, and the setter
			/// replaces it as a whole.
			/// </summary>
			private TU16 value;
			
			public LineVertSensor1() {
				// Default row is 0, unlike the coarse-line variables, which start at 150.
				value = new TU16(0);
			}
			
			/// <summary>
			/// Stores the given TU16 as passed, with no range check on the row number.
			/// </summary>
			public LineVertSensor1(TU16 value) {
				this.value = value;
			}
			
			[Description("The line on the ccd sensor we will use for fine code")]
			public TU16 Value {
				get {
					return value;
				}
				set {
					this.value = value;
				}
			}
			
			public override ushort Variable_Id {
				get {
					return VariableId;
				}
			}
			
			public override ushort Category {
				get {
					return 1;
				}
			}
			
			/// <summary>
			/// Interface ID 36 is returned by every class in this file.
			/// </summary>
			public override byte Func_InterfaceId {
				get {
					return 36;
				}
			}
			
			/// <summary>
			/// Returns 0 for every instance whatever its value. Two instances that Equals treats as
			/// equal therefore always hash alike, and changing Value after the object is placed in
			/// a hashed collection cannot change its hash.
			/// </summary>
			public override int GetHashCode() {
				Int32 hash = 0;
				
				
				return hash;
			}
			
			/// <summary>
			/// Compares by content. Another LineVertSensor1 with an equal TU16 gives true even when
			/// it is a different instance.
			/// </summary>
			public override bool Equals(Object obj) {
				LineVertSensor1 other;
				if((obj == null)) {
					return false;
				}
				// Matches the exact runtime type only, so an instance of a derived type is not
				// compared field by field and falls through to base.Equals.
				if((obj.GetType() == typeof(LineVertSensor1))) {
					other = ((LineVertSensor1)(obj));
					if(!value.Equals(other.value)) {
						return false;
					}
					return true;
				}
				else {
					return base.Equals(obj);
				}
			}
			
			/// <summary>
			/// Casting to object before the null tests avoids calling this operator again from
			/// inside itself.
			/// </summary>
			public static bool operator ==(LineVertSensor1 a, LineVertSensor1 b) {
				if(((object)a == null) 
						&& ((object)b == null)) {
					return true;
				}
				// Reached only when a is null and b is not, giving false. When a is set and b is
				// null, a.Equals(null) returns false at its first check, so both mixed cases are
				// unequal.
				if(((object)a == null)) {
					return false;
				}
				return a.Equals(b);
			}
			public static bool operator !=(LineVertSensor1 a, LineVertSensor1 b) {
				return !(a == b);
			}
			
			/// <summary>
			/// Writes just the TU16 payload, with no ID or length prefix. The byte layout is
			/// whatever TU16.ToBinaryStream emits, and ParseBinaryStream must read exactly that
			/// back.
			/// </summary>
			public override void ToBinaryStream(BinaryWriter writer) {
				try {
					this.value.ToBinaryStream(writer);
				}
				catch (System.Exception) {
					// A bare throw rethrows the same exception with its stack trace, so callers
					// see the writer's own failure.
					throw;
				}
			}

			/// <summary>
			/// Reads one TU16 from the reader's current position into value through Globals.UnPack.
			/// The reader advances past it, so the next variable in a shared stream starts right
			/// after.
			/// </summary>
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try {
					Globals.UnPack(reader, out this.value);
					// Parsed becomes Parsed only after UnPack has returned, so a failed read never
					// leaves it showing success.
					base.Parsed = ParsedStatus.Parsed;
				}
				catch (System.Exception) {
					// Marks the variable NotParsed before rethrowing, so a caller that catches the
					// exception can still tell from the object that this read failed.
					base.Parsed = ParsedStatus.NotParsed;
					throw;
				}
			}
		}
		/// <summary>
		/// Same layout and behaviour as LineVertSensor1, for vertical 2 under ID 779: one TU16 row,
		/// default 0, serialized as that TU16 alone.
		/// </summary>
		[VariableAttribute()]
		[Description("Sensor row for vertical 2, used for fine-calibration (incremental angle).")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public class LineVertSensor2 : VariableType {
			
			public const ushort VariableId = 779;
			private TU16 value;
			
			public LineVertSensor2() {
				value = new TU16(0);
			}
			
			/// <summary>
			/// Keeps the passed TU16 unchanged; the value is not validated.
			/// </summary>
			public LineVertSensor2(TU16 value) {
				this.value = value;
			}
			
			[Description("The line on the ccd sensor we will use for fine code.")]
			public TU16 Value {
				get {
					return value;
				}
				set {
					this.value = value;
				}
			}
			
			public override ushort Variable_Id {
				get {
					return VariableId;
				}
			}
			
			public override ushort Category {
				get {
					return 1;
				}
			}
			
			public override byte Func_InterfaceId {
				get {
					return 36;
				}
			}
			
			public override int GetHashCode() {
				Int32 hash = 0;
				
				
				return hash;
			}
			
			public override bool Equals(Object obj) {
				LineVertSensor2 other;
				if((obj == null)) {
					return false;
				}
				// Exact-type check; a LineVertSensor1 with the same row is not equal to this,
				// since it fails this test and goes to base.Equals.
				if((obj.GetType() == typeof(LineVertSensor2))) {
					other = ((LineVertSensor2)(obj));
					if(!value.Equals(other.value)) {
						return false;
					}
					return true;
				}
				else {
					return base.Equals(obj);
				}
			}
			
			public static bool operator ==(LineVertSensor2 a, LineVertSensor2 b) {
				if(((object)a == null) 
						&& ((object)b == null)) {
					return true;
				}
				if(((object)a == null)) {
					return false;
				}
				return a.Equals(b);
			}
			public static bool operator !=(LineVertSensor2 a, LineVertSensor2 b) {
				return !(a == b);
			}
			
			public override void ToBinaryStream(BinaryWriter writer) {
				try {
					this.value.ToBinaryStream(writer);
				}
				catch (System.Exception) {
					throw;
				}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try {
					// One UnPack call fills value; on success Parsed is set, otherwise NotParsed
					// is set and the exception is rethrown.
					Globals.UnPack(reader, out this.value);
					base.Parsed = ParsedStatus.Parsed;
				}
				catch (System.Exception) {
					base.Parsed = ParsedStatus.NotParsed;
					throw;
				}
			}
		}
		/// <summary>
		/// Holds the sensor row for horizontal 1 where the coarse position is computed, as one TU16
		/// under ID 790.
		/// </summary>
		[VariableAttribute()]
		[Description("Sensor row for horizontal 1, were we calculate the coarse position (absolut angle).")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public class CoarseLineHor1 : VariableType {
			
			public const ushort VariableId = 790;
			private TU16 value;
			
			public CoarseLineHor1() {
				// A new instance starts at row 150, as all four coarse-line variables do, not at
				// 0.
				value = new TU16(150);
			}
			
			public CoarseLineHor1(TU16 value) {
				this.value = value;
			}
			
			[Description("Line on the sensors were we calculate the coarse position.")]
			public TU16 Value {
				get {
					return value;
				}
				set {
					this.value = value;
				}
			}
			
			public override ushort Variable_Id {
				get {
					return VariableId;
				}
			}
			
			public override ushort Category {
				get {
					return 1;
				}
			}
			
			public override byte Func_InterfaceId {
				get {
					return 36;
				}
			}
			
			public override int GetHashCode() {
				Int32 hash = 0;
				
				
				return hash;
			}
			
			public override bool Equals(Object obj) {
				CoarseLineHor1 other;
				if((obj == null)) {
					return false;
				}
				if((obj.GetType() == typeof(CoarseLineHor1))) {
					other = ((CoarseLineHor1)(obj));
					// Equality depends only on the TU16 row, so two defaults built here, both 150,
					// compare equal.
					if(!value.Equals(other.value)) {
						return false;
					}
					return true;
				}
				else {
					return base.Equals(obj);
				}
			}
			
			public static bool operator ==(CoarseLineHor1 a, CoarseLineHor1 b) {
				if(((object)a == null) 
						&& ((object)b == null)) {
					return true;
				}
				if(((object)a == null)) {
					return false;
				}
				return a.Equals(b);
			}
			public static bool operator !=(CoarseLineHor1 a, CoarseLineHor1 b) {
				return !(a == b);
			}
			
			public override void ToBinaryStream(BinaryWriter writer) {
				try {
					this.value.ToBinaryStream(writer);
				}
				catch (System.Exception) {
					throw;
				}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try {
					// Reads a single TU16; the stream must hold the same bytes that ToBinaryStream
					// wrote for this class.
					Globals.UnPack(reader, out this.value);
					base.Parsed = ParsedStatus.Parsed;
				}
				catch (System.Exception) {
					base.Parsed = ParsedStatus.NotParsed;
					throw;
				}
			}
		}
		/// <summary>
		/// Horizontal 2 coarse-line row under ID 791, built and serialized the same way as
		/// CoarseLineHor1.
		/// </summary>
		[VariableAttribute()]
		[Description("Sensor row for horizontal 2, were we calculate the coarse position (absolut angle).")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public class CoarseLineHor2 : VariableType {
			
			public const ushort VariableId = 791;
			private TU16 value;
			
			public CoarseLineHor2() {
				// Default row 150, the same as the other coarse lines.
				value = new TU16(150);
			}
			
			public CoarseLineHor2(TU16 value) {
				this.value = value;
			}
			
			[Description("Line on the sensors were we calculate the coarse position.")]
			public TU16 Value {
				get {
					return value;
				}
				set {
					this.value = value;
				}
			}
			
			public override ushort Variable_Id {
				get {
					return VariableId;
				}
			}
			
			public override ushort Category {
				get {
					return 1;
				}
			}
			
			public override byte Func_InterfaceId {
				get {
					return 36;
				}
			}
			
			public override int GetHashCode() {
				Int32 hash = 0;
				
				
				return hash;
			}
			
			public override bool Equals(Object obj) {
				CoarseLineHor2 other;
				if((obj == null)) {
					return false;
				}
				if((obj.GetType() == typeof(CoarseLineHor2))) {
					other = ((CoarseLineHor2)(obj));
					if(!value.Equals(other.value)) {
						return false;
					}
					return true;
				}
				else {
					return base.Equals(obj);
				}
			}
			
			public static bool operator ==(CoarseLineHor2 a, CoarseLineHor2 b) {
				if(((object)a == null) 
						&& ((object)b == null)) {
					return true;
				}
				if(((object)a == null)) {
					return false;
				}
				return a.Equals(b);
			}
			public static bool operator !=(CoarseLineHor2 a, CoarseLineHor2 b) {
				return !(a == b);
			}
			
			public override void ToBinaryStream(BinaryWriter writer) {
				try {
					this.value.ToBinaryStream(writer);
				}
				catch (System.Exception) {
					throw;
				}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try {
					// Fills value from the reader, then marks the variable Parsed.
					Globals.UnPack(reader, out this.value);
					base.Parsed = ParsedStatus.Parsed;
				}
				catch (System.Exception) {
					base.Parsed = ParsedStatus.NotParsed;
					throw;
				}
			}
		}
		/// <summary>
		/// Vertical 1 coarse-line row under ID 792, a single TU16 with default 150.
		/// </summary>
		[VariableAttribute()]
		[Description("Sensor row for vertical 1, were we calculate the coarse position (absolut angle).")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public class CoarseLineVert1 : VariableType {
			
			public const ushort VariableId = 792;
			private TU16 value;
			
			public CoarseLineVert1() {
				value = new TU16(150);
			}
			
			public CoarseLineVert1(TU16 value) {
				this.value = value;
			}
			
			[Description("Line on the sensors were we calculate the coarse position.")]
			public TU16 Value {
				get {
					return value;
				}
				set {
					this.value = value;
				}
			}
			
			public override ushort Variable_Id {
				get {
					return VariableId;
				}
			}
			
			/// <summary>
			/// Reports category 2; every other single-value variable in this file reports 1.
			/// </summary>
			public override ushort Category {
				get {
					return 2;
				}
			}
			
			public override byte Func_InterfaceId {
				get {
					return 36;
				}
			}
			
			public override int GetHashCode() {
				Int32 hash = 0;
				
				
				return hash;
			}
			
			public override bool Equals(Object obj) {
				CoarseLineVert1 other;
				if((obj == null)) {
					return false;
				}
				if((obj.GetType() == typeof(CoarseLineVert1))) {
					other = ((CoarseLineVert1)(obj));
					if(!value.Equals(other.value)) {
						return false;
					}
					return true;
				}
				else {
					return base.Equals(obj);
				}
			}
			
			public static bool operator ==(CoarseLineVert1 a, CoarseLineVert1 b) {
				if(((object)a == null) 
						&& ((object)b == null)) {
					return true;
				}
				if(((object)a == null)) {
					return false;
				}
				return a.Equals(b);
			}
			public static bool operator !=(CoarseLineVert1 a, CoarseLineVert1 b) {
				return !(a == b);
			}
			
			public override void ToBinaryStream(BinaryWriter writer) {
				try {
					this.value.ToBinaryStream(writer);
				}
				catch (System.Exception) {
					throw;
				}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try {
					// Same one-field read as the other row variables, with Parsed set after UnPack
					// succeeds.
					Globals.UnPack(reader, out this.value);
					base.Parsed = ParsedStatus.Parsed;
				}
				catch (System.Exception) {
					base.Parsed = ParsedStatus.NotParsed;
					throw;
				}
			}
		}
		/// <summary>
		/// Vertical 2 coarse-line row under ID 793, a single TU16 with default 150 and category 1.
		/// </summary>
		[VariableAttribute()]
		[Description("Sensor row for vertical 2, were we calculate the coarse position (absolut angle).")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public class CoarseLineVert2 : VariableType {
			
			public const ushort VariableId = 793;
			private TU16 value;
			
			public CoarseLineVert2() {
				value = new TU16(150);
			}
			
			public CoarseLineVert2(TU16 value) {
				this.value = value;
			}
			
			[Description("Line on the sensors were we calculate the coarse position.")]
			public TU16 Value {
				get {
					return value;
				}
				set {
					this.value = value;
				}
			}
			
			public override ushort Variable_Id {
				get {
					return VariableId;
				}
			}
			
			public override ushort Category {
				get {
					return 1;
				}
			}
			
			public override byte Func_InterfaceId {
				get {
					return 36;
				}
			}
			
			public override int GetHashCode() {
				Int32 hash = 0;
				
				
				return hash;
			}
			
			public override bool Equals(Object obj) {
				CoarseLineVert2 other;
				if((obj == null)) {
					return false;
				}
				if((obj.GetType() == typeof(CoarseLineVert2))) {
					other = ((CoarseLineVert2)(obj));
					if(!value.Equals(other.value)) {
						return false;
					}
					return true;
				}
				else {
					return base.Equals(obj);
				}
			}
			
			public static bool operator ==(CoarseLineVert2 a, CoarseLineVert2 b) {
				if(((object)a == null) 
						&& ((object)b == null)) {
					return true;
				}
				if(((object)a == null)) {
					return false;
				}
				// When b is null, a.Equals(null) returns false; when both are null the earlier
				// check has already returned true.
				return a.Equals(b);
			}
			public static bool operator !=(CoarseLineVert2 a, CoarseLineVert2 b) {
				return !(a == b);
			}
			
			public override void ToBinaryStream(BinaryWriter writer) {
				try {
					this.value.ToBinaryStream(writer);
				}
				catch (System.Exception) {
					throw;
				}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try {
					// Reads one TU16; if UnPack throws, Parsed is set to NotParsed and the
					// exception propagates.
					Globals.UnPack(reader, out this.value);
					base.Parsed = ParsedStatus.Parsed;
				}
				catch (System.Exception) {
					base.Parsed = ParsedStatus.NotParsed;
					throw;
				}
			}
		}
		/// <summary>
		/// Holds the horizontal zero-angle reference as one TD64 under ID 801. The payload is the
		/// TD64 encoding alone.
		/// </summary>
		[VariableAttribute()]
		[Description("Reference angle for horizontal angle. Sets the zero-angle were we want it.")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public class HorRefAngleProduction : VariableType {
			
			public const ushort VariableId = 801;
			private TD64 value;
			
			public HorRefAngleProduction() {
				// Defaults to a reference angle of 0.
				value = new TD64(0);
			}
			
			public HorRefAngleProduction(TD64 value) {
				this.value = value;
			}
			
			/// <summary>
			/// A null Description leaves the property grid with no help text for Value.
			/// </summary>
			[Description(null)]
			public TD64 Value {
				get {
					return value;
				}
				set {
					this.value = value;
				}
			}
			
			public override ushort Variable_Id {
				get {
					return VariableId;
				}
			}
			
			public override ushort Category {
				get {
					return 1;
				}
			}
			
			public override byte Func_InterfaceId {
				get {
					return 36;
				}
			}
			
			public override int GetHashCode() {
				Int32 hash = 0;
				
				
				return hash;
			}
			
			public override bool Equals(Object obj) {
				HorRefAngleProduction other;
				if((obj == null)) {
					return false;
				}
				if((obj.GetType() == typeof(HorRefAngleProduction))) {
					other = ((HorRefAngleProduction)(obj));
					// Compares through TD64.Equals, so whatever equality TD64 defines for its
					// value decides the result.
					if(!value.Equals(other.value)) {
						return false;
					}
					return true;
				}
				else {
					return base.Equals(obj);
				}
			}
			
			public static bool operator ==(HorRefAngleProduction a, HorRefAngleProduction b) {
				if(((object)a == null) 
						&& ((object)b == null)) {
					return true;
				}
				if(((object)a == null)) {
					return false;
				}
				return a.Equals(b);
			}
			public static bool operator !=(HorRefAngleProduction a, HorRefAngleProduction b) {
				return !(a == b);
			}
			
			public override void ToBinaryStream(BinaryWriter writer) {
				try {
					this.value.ToBinaryStream(writer);
				}
				catch (System.Exception) {
					throw;
				}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try {
					// Unpacks a TD64 instead of a TU16, so the bytes consumed follow TD64's
					// encoding.
					Globals.UnPack(reader, out this.value);
					base.Parsed = ParsedStatus.Parsed;
				}
				catch (System.Exception) {
					base.Parsed = ParsedStatus.NotParsed;
					throw;
				}
			}
		}
		/// <summary>
		/// Vertical counterpart of HorRefAngleProduction under ID 803, a single TD64 with default
		/// 0.
		/// </summary>
		[VariableAttribute()]
		[Description("Reference angle for vertical angle. Sets the zero-angle were we want it.")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public class VertRefAngleProduction : VariableType {
			
			public const ushort VariableId = 803;
			private TD64 value;
			
			public VertRefAngleProduction() {
				value = new TD64(0);
			}
			
			public VertRefAngleProduction(TD64 value) {
				this.value = value;
			}
			
			[Description(null)]
			public TD64 Value {
				get {
					return value;
				}
				set {
					this.value = value;
				}
			}
			
			public override ushort Variable_Id {
				get {
					return VariableId;
				}
			}
			
			public override ushort Category {
				get {
					return 1;
				}
			}
			
			public override byte Func_InterfaceId {
				get {
					return 36;
				}
			}
			
			public override int GetHashCode() {
				Int32 hash = 0;
				
				
				return hash;
			}
			
			public override bool Equals(Object obj) {
				VertRefAngleProduction other;
				if((obj == null)) {
					return false;
				}
				if((obj.GetType() == typeof(VertRefAngleProduction))) {
					other = ((VertRefAngleProduction)(obj));
					// Equal only when both TD64 reference angles compare equal.
					if(!value.Equals(other.value)) {
						return false;
					}
					return true;
				}
				else {
					return base.Equals(obj);
				}
			}
			
			public static bool operator ==(VertRefAngleProduction a, VertRefAngleProduction b) {
				if(((object)a == null) 
						&& ((object)b == null)) {
					return true;
				}
				if(((object)a == null)) {
					return false;
				}
				return a.Equals(b);
			}
			public static bool operator !=(VertRefAngleProduction a, VertRefAngleProduction b) {
				return !(a == b);
			}
			
			public override void ToBinaryStream(BinaryWriter writer) {
				try {
					this.value.ToBinaryStream(writer);
				}
				catch (System.Exception) {
					throw;
				}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try {
					// Reads the TD64 angle; Parsed records whether that read finished.
					Globals.UnPack(reader, out this.value);
					base.Parsed = ParsedStatus.Parsed;
				}
				catch (System.Exception) {
					base.Parsed = ParsedStatus.NotParsed;
					throw;
				}
			}
		}
		/// <summary>
		/// Holds the horizontal commutation calibration as one CommutationAngle under ID 771.
		/// Equality and the byte layout both come from CommutationAngle itself.
		/// </summary>
		[VariableAttribute()]
		[Description("A calibration value that spacifies how the angle sensor is positioned relative to the windings.")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public class HorCommutation : VariableType {
			
			public const ushort VariableId = 771;
			private CommutationAngle value;
			
			public HorCommutation() {
				// Starts from CommutationAngle's parameterless constructor, so the default is
				// whatever that type sets.
				value = new CommutationAngle();
			}
			
			public HorCommutation(CommutationAngle value) {
				this.value = value;
			}
			
			[Description(null)]
			public CommutationAngle Value {
				get {
					return value;
				}
				set {
					this.value = value;
				}
			}
			
			public override ushort Variable_Id {
				get {
					return VariableId;
				}
			}
			
			public override ushort Category {
				get {
					return 1;
				}
			}
			
			public override byte Func_InterfaceId {
				get {
					return 36;
				}
			}
			
			public override int GetHashCode() {
				Int32 hash = 0;
				
				
				return hash;
			}
			
			public override bool Equals(Object obj) {
				HorCommutation other;
				if((obj == null)) {
					return false;
				}
				if((obj.GetType() == typeof(HorCommutation))) {
					other = ((HorCommutation)(obj));
					// Delegates the comparison to CommutationAngle.Equals.
					if(!value.Equals(other.value)) {
						return false;
					}
					return true;
				}
				else {
					return base.Equals(obj);
				}
			}
			
			public static bool operator ==(HorCommutation a, HorCommutation b) {
				if(((object)a == null) 
						&& ((object)b == null)) {
					return true;
				}
				if(((object)a == null)) {
					return false;
				}
				return a.Equals(b);
			}
			public static bool operator !=(HorCommutation a, HorCommutation b) {
				return !(a == b);
			}
			
			public override void ToBinaryStream(BinaryWriter writer) {
				try {
					// The whole payload is what CommutationAngle.ToBinaryStream writes.
					this.value.ToBinaryStream(writer);
				}
				catch (System.Exception) {
					throw;
				}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try {
					// Uses the Globals.UnPack form that produces a CommutationAngle, which must
					// read the layout written above.
					Globals.UnPack(reader, out this.value);
					base.Parsed = ParsedStatus.Parsed;
				}
				catch (System.Exception) {
					base.Parsed = ParsedStatus.NotParsed;
					throw;
				}
			}
		}
		/// <summary>
		/// Vertical commutation calibration under ID 772, built, compared and serialized exactly
		/// like HorCommutation.
		/// </summary>
		[VariableAttribute()]
		[Description("A calibration value that spacifies how the angle sensor is positioned relative to the windings.")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public class VertCommutation : VariableType {
			
			public const ushort VariableId = 772;
			private CommutationAngle value;
			
			public VertCommutation() {
				value = new CommutationAngle();
			}
			
			public VertCommutation(CommutationAngle value) {
				this.value = value;
			}
			
			[Description(null)]
			public CommutationAngle Value {
				get {
					return value;
				}
				set {
					this.value = value;
				}
			}
			
			public override ushort Variable_Id {
				get {
					return VariableId;
				}
			}
			
			public override ushort Category {
				get {
					return 1;
				}
			}
			
			public override byte Func_InterfaceId {
				get {
					return 36;
				}
			}
			
			public override int GetHashCode() {
				Int32 hash = 0;
				
				
				return hash;
			}
			
			public override bool Equals(Object obj) {
				VertCommutation other;
				if((obj == null)) {
					return false;
				}
				if((obj.GetType() == typeof(VertCommutation))) {
					other = ((VertCommutation)(obj));
					if(!value.Equals(other.value)) {
						return false;
					}
					return true;
				}
				else {
					return base.Equals(obj);
				}
			}
			
			public static bool operator ==(VertCommutation a, VertCommutation b) {
				if(((object)a == null) 
						&& ((object)b == null)) {
					return true;
				}
				if(((object)a == null)) {
					return false;
				}
				return a.Equals(b);
			}
			public static bool operator !=(VertCommutation a, VertCommutation b) {
				return !(a == b);
			}
			
			public override void ToBinaryStream(BinaryWriter writer) {
				try {
					this.value.ToBinaryStream(writer);
				}
				catch (System.Exception) {
					throw;
				}
			}

			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try {
					// Reads one CommutationAngle; on failure Parsed becomes NotParsed and the
					// exception is rethrown.
					Globals.UnPack(reader, out this.value);
					base.Parsed = ParsedStatus.Parsed;
				}
				catch (System.Exception) {
					base.Parsed = ParsedStatus.NotParsed;
					throw;
				}
			}
		}
		/// <summary>
		/// Holds four TD64 limits in radians under ID 9217 and category 32: an offset limit and an
		/// amplitude limit for each of the horizontal and vertical axes.
		/// </summary>
		[VariableAttribute()]
		[Description("Limit values for function CheckSensorOffset. All limits in rad.")]
		[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public class LimitsCheckSensorOffset : VariableType {
			
			public const ushort VariableId = 9217;
			/// <summary>
			/// The four fields are written and read in declaration order, so this order is part of
			/// the binary layout.
			/// </summary>
			private TD64 maxHorOffset;
			private TD64 maxHorAmplitude;
			private TD64 maxVertOffset;
			private TD64 maxVertAmplitude;
			
			public LimitsCheckSensorOffset() {
				// 0.5 gon is 0.5 × π / 200 ≈ 0.007854 rad, which matches the "Approx 0,5 gon"
				// description on the offset limits.
				maxHorOffset = new TD64(0.007854);
				// 2000 cc is 0.2 gon, and 0.2 × π / 200 ≈ 0.0031416 rad, which rounds to 0.00314
				// and matches the amplitude descriptions.
				maxHorAmplitude = new TD64(0.00314);
				maxVertOffset = new TD64(0.007854);
				maxVertAmplitude = new TD64(0.00314);
			}
			
			/// <summary>
			/// Arguments go in the same order as the stream layout: horizontal offset, horizontal
			/// amplitude, vertical offset, vertical amplitude.
			/// </summary>
			public LimitsCheckSensorOffset(TD64 maxHorOffset, TD64 maxHorAmplitude, TD64 maxVertOffset, TD64 maxVertAmplitude) {
				this.maxHorOffset = maxHorOffset;
				this.maxHorAmplitude = maxHorAmplitude;
				this.maxVertOffset = maxVertOffset;
				this.maxVertAmplitude = maxVertAmplitude;
			}
			
			[Description("Approx 0,5 gon")]
			public TD64 MaxHorOffset {
				get {
					return maxHorOffset;
				}
				set {
					maxHorOffset = value;
				}
			}
			
			[Description("Approx. 2000 cc")]
			public TD64 MaxHorAmplitude {
				get {
					return maxHorAmplitude;
				}
				set {
					maxHorAmplitude = value;
				}
			}
			
			[Description("Approx 0,5 gon")]
			public TD64 MaxVertOffset {
				get {
					return maxVertOffset;
				}
				set {
					maxVertOffset = value;
				}
			}
			
			[Description("Approx. 2000 cc")]
			public TD64 MaxVertAmplitude {
				get {
					return maxVertAmplitude;
				}
				set {
					maxVertAmplitude = value;
				}
			}
			
			public override ushort Variable_Id {
				get {
					return VariableId;
				}
			}
			
			public override ushort Category {
				get {
					return 32;
				}
			}
			
			public override byte Func_InterfaceId {
				get {
					return 36;
				}
			}
			
			public override int GetHashCode() {
				Int32 hash = 0;
				
				
				return hash;
			}
			
			public override bool Equals(Object obj) {
				LimitsCheckSensorOffset other;
				if((obj == null)) {
					return false;
				}
				// After the exact-type check, the four limits are compared in layout order, and
				// the first unequal one returns false.
				if((obj.GetType() == typeof(LimitsCheckSensorOffset))) {
					other = ((LimitsCheckSensorOffset)(obj));
					if(!maxHorOffset.Equals(other.maxHorOffset)) {
						return false;
					}
					if(!maxHorAmplitude.Equals(other.maxHorAmplitude)) {
						return false;
					}
					if(!maxVertOffset.Equals(other.maxVertOffset)) {
						return false;
					}
					if(!maxVertAmplitude.Equals(other.maxVertAmplitude)) {
						return false;
					}
					return true;
				}
				else {
					return base.Equals(obj);
				}
			}
			
			public static bool operator ==(LimitsCheckSensorOffset a, LimitsCheckSensorOffset b) {
				if(((object)a == null) 
						&& ((object)b == null)) {
					return true;
				}
				if(((object)a == null)) {
					return false;
				}
				return a.Equals(b);
			}
			public static bool operator !=(LimitsCheckSensorOffset a, LimitsCheckSensorOffset b) {
				return !(a == b);
			}
			
			/// <summary>
			/// Writes the four limits back to back with no separators, in the order
			/// ParseBinaryStream reads them. Reordering either method alone would load each value
			/// into the wrong field.
			/// </summary>
			public override void ToBinaryStream(BinaryWriter writer) {
				try {
					this.maxHorOffset.ToBinaryStream(writer);
					this.maxHorAmplitude.ToBinaryStream(writer);
					this.maxVertOffset.ToBinaryStream(writer);
					this.maxVertAmplitude.ToBinaryStream(writer);
				}
				catch (System.Exception) {
					throw;
				}
			}

			/// <summary>
			/// Unpacks the four limits one after another. If a later UnPack throws, the fields
			/// already read keep their new values while Parsed is set to NotParsed, so the object
			/// can hold a mix of old and new limits.
			/// </summary>
			public override void ParseBinaryStream(BinaryReader reader, int count)
			{
				try {
					Globals.UnPack(reader, out this.maxHorOffset);
					Globals.UnPack(reader, out this.maxHorAmplitude);
					Globals.UnPack(reader, out this.maxVertOffset);
					Globals.UnPack(reader, out this.maxVertAmplitude);
					// Reached only after all four reads succeed, so Parsed means the whole record
					// was read.
					base.Parsed = ParsedStatus.Parsed;
				}
				catch (System.Exception) {
					base.Parsed = ParsedStatus.NotParsed;
					throw;
				}
			}
		}
	}
}
