/*
 * Defines nine calibration variables for the camera subsystem. Each is a VariableType subclass
 * that holds one or two values, reports a fixed identifier, category and interface number, and
 * moves its fields to and from a binary stream. The identifiers run from 6955 to 6963 in order,
 * and every class reports interface 27. ToBinaryStream writes the fields in declaration order, and
 * ParseBinaryStream reads them back in that same order through Globals.UnPack, then records the
 * outcome in Parsed. Equality compares field by field, but only between instances of exactly the
 * same class, and every instance hashes to 0.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.InstrumentManager;

namespace Brimeto.Sally
{
	namespace CameraS
	{
		#region Var_CompensationFocusMotorPositionTele 


            /// <summary>
            /// Compensation model for focus motor position, compensates principal distance for lens position.
            /// </summary>
            [Variable]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [Description("Compensation models for focus motor position, compensate principal distance for lens position")]
            public class Var_CompensationFocusMotorPositionTele : VariableType
			{
				/// <summary>
				///  6955
				/// </summary>
				public const UInt16 VariableId = 6955;
				/// <summary>
				/// Holds the focus compensation coefficients. The default constructor fills it with
				/// a new HyperbolicCoefficients, and ParseBinaryStream replaces it through an out
				/// argument to Globals.UnPack.
				/// </summary>
				HyperbolicCoefficients principalDistance;

			
				/// <summary>
				/// Default ctor
				/// </summary>
				public Var_CompensationFocusMotorPositionTele()
				{
					// Gives a default-constructed instance its own coefficients object, which
					// Equals and ToBinaryStream then call into.
					this.principalDistance = new HyperbolicCoefficients();				
				}

                /// <summary> 
                /// ctor
                /// </summary>
                /// <param name="principalDistance">A linear model describing how the principal distance changes with the focus distance for the tele camera</param>
				public Var_CompensationFocusMotorPositionTele(
					HyperbolicCoefficients principalDistance)
				{
					// Stores the argument as given, with no check for null.
					this.principalDistance = principalDistance;
				}

				#region Properties

                /// <summary>
                /// A linear model describing how the principal distance changes with the focus distance for the tele camera
                /// </summary>
                [Description("A linear model describing how the principal distance changes with the focus distance for the tele camera")]
                public HyperbolicCoefficients PrincipalDistance
                {
					// The setter replaces the coefficients without validation, and the next
					// ToBinaryStream writes whatever was assigned here.
					get { return this.principalDistance; }
					set { this.principalDistance = value; }
				}
				#endregion

				#region VariableType property overrides

				/// <summary>
				/// Returns the class constant 6955, so the identifier can be read from an instance
				/// or, through VariableId, from the type alone.
				/// </summary>
				public override UInt16 Variable_Id
				{
					get { return Var_CompensationFocusMotorPositionTele.VariableId; }
				}

				public override UInt16 Category
				{
					// Category 2 appears only in this class in this file; the collimation classes
					// report 8 and the temperature classes report 1.
					get { return 2; }
				}
			
				public override byte Func_InterfaceId
				{
					// Every class in this file returns the same interface number, 27.
					get { return 27; }
				}
				#endregion

				#region Methods

				#region Object Equals, GetHashCode, operator==, operator!= overrides

				public override int GetHashCode()
				{
					// Every instance hashes to 0. This stays consistent with the field-based
					// Equals, because equal objects always get equal codes, but in a hashed
					// collection all instances share one bucket.
					return 0;
				}

				/// <summary>
				/// Compares by content: two instances of exactly this class are equal when their
				/// coefficients compare equal.
				/// </summary>
				public override bool Equals(object obj)
				{
					if (obj == null)
						return false;
					// The exact type test excludes subclasses and the other variable classes. A
					// Var_TelePrincipalDistanceTemperatureCompensation passed in here therefore
					// goes to the base comparison and skips the field check.
					if (obj.GetType() == typeof(Var_CompensationFocusMotorPositionTele))
					{
						Var_CompensationFocusMotorPositionTele tmp
							  = (Var_CompensationFocusMotorPositionTele)obj;

						// Calls Equals on this instance's field, so the result follows
						// HyperbolicCoefficients' own idea of equality.
						if (this.principalDistance.Equals(tmp.principalDistance) == false) return false;

						return true;
					}

			// For any object that is not exactly this class, the answer comes from VariableType's
			// Equals.
			return base.Equals(obj);
				}


				/// <summary>
				/// Gives == value semantics by handing off to Equals once the null cases are
				/// settled. The casts to object make those null tests reference comparisons instead
				/// of recursive calls to this operator.
				/// </summary>
				public static bool operator ==(
						 Var_CompensationFocusMotorPositionTele a,
						 Var_CompensationFocusMotorPositionTele b)
				{
					// If both are null, return true.
					if (((object)a == null) && ((object)b == null))
					{
						return true;
					}

					// If only a is null, return false.
					if ((object)a == null)
					{
						return false;
					}
					// Here a is not null, so a null b reaches Equals and yields false through its
					// first check. Two separate instances with equal coefficients yield true.
					return a.Equals(b);
				}

				public static bool operator !=(
					 Var_CompensationFocusMotorPositionTele a,
					Var_CompensationFocusMotorPositionTele b)
				{
			// Defined as the negation of ==, so null handling matches it: null != null is false,
			// and null != instance is true.
			return !(a == b);
				}
				#endregion

				/// <summary>
				/// Writes only the coefficients, with no identifier or length in front. The caller
				/// has already chosen this class when it calls ParseBinaryStream to read them back.
				/// </summary>
				public override void ToBinaryStream(BinaryWriter writer)
				{
					try
					{
						this.principalDistance.ToBinaryStream(writer);
					}
					catch (Exception)
					{
						// Exceptions from the coefficient writer reach the caller unchanged.
						throw;
					}
				}

				/// <summary>
				/// Reads the coefficients in the layout ToBinaryStream writes them and records
				/// success or failure in Parsed.
				/// </summary>
				public override void ParseBinaryStream(BinaryReader reader, int count)
				{
					try
					{
						Globals.UnPack(reader, out this.principalDistance);
						// Parsed becomes Ok only after UnPack returns without throwing.
						this.Parsed = Brimeto.Types.ParsedStatus.Ok;
					}
					catch (Exception)
					{
						// On any exception Parsed is set to Error before the rethrow, so a caller
						// that catches the exception can still see the failed status on the
						// instance.
						this.Parsed = Brimeto.Types.ParsedStatus.Error;
						throw;
					}
				}
				#endregion

			}
		#endregion

		#region Var_UserCollimationCalibrationTele 


            /// <summary>
            /// User collimation calibration for tele camera 
            /// </summary>
            [Variable]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [Description("User collimation calibration for tele camera")]
            public class Var_UserCollimationCalibrationTele : VariableType
			{
				/// <summary>
				///  6956
				/// </summary>
				public const UInt16 VariableId = 6956;
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
				TD64 ha;
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
				TD64 va;

			
				/// <summary>
				/// Default ctor
				/// </summary>
				public Var_UserCollimationCalibrationTele()
				{
					// Both angles start at TD64 zero, so a default-constructed instance serializes
					// as two zero values.
					this.ha = new TD64(0);				
					this.va = new TD64(0);				
				}

			
				/// <summary>
				/// ctor
				/// </summary>
				/// <param name="ha">*Position of collimation in [rad]</param>
				/// <param name="va">*Position of collimation in [rad]</param>
				public Var_UserCollimationCalibrationTele(
					TD64 ha,
					TD64 va)
				{
					// The two angles are stored as given, with no range check on the radian
					// values.
					this.ha = ha;
					this.va = va;
				}

				#region Properties
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
                [Description("Collimation correction in [rad]")]
				public TD64 Ha
				{
					// Ha and Va are plain accessors. The Description text is what a property grid
					// shows, and the class's ExpandableObjectConverter lets the grid expand an
					// instance into these two entries.
					get { return this.ha; }
					set { this.ha = value; }
				}

				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
                [Description("Collimation correction in [rad]")]
				public TD64 Va
				{
					get { return this.va; }
					set { this.va = value; }
				}
				#endregion

				#region VariableType property overrides

				public override UInt16 Variable_Id
				{
					// Returns 6956, the identifier that follows the focus compensation class.
					get { return Var_UserCollimationCalibrationTele.VariableId; }
				}

				public override UInt16 Category
				{
					// Category 8 is shared by all four collimation classes in this file.
					get { return 8; }
				}
			
				public override byte Func_InterfaceId
				{
					// Same interface number, 27, as the other classes here.
					get { return 27; }
				}
				#endregion

				#region Methods

				#region Object Equals, GetHashCode, operator==, operator!= overrides

				public override int GetHashCode()
				{
					// Constant hash, as in every class here; it stays consistent with the
					// field-based Equals.
					return 0;
				}

				/// <summary>
				/// Equal when the other object is exactly this class and both ha and va match.
				/// </summary>
				public override bool Equals(object obj)
				{
					if (obj == null)
						return false;
					// The other collimation classes have the same two fields but fail this exact
					// type test. A Tele and a Meas object holding identical angles are therefore
					// never compared field by field.
					if (obj.GetType() == typeof(Var_UserCollimationCalibrationTele))
					{
						Var_UserCollimationCalibrationTele tmp
							  = (Var_UserCollimationCalibrationTele)obj;

						// Checks ha first and returns false at the first mismatch, so va is
						// compared only when ha agrees.
						if (this.ha.Equals(tmp.ha) == false) return false;
						if (this.va.Equals(tmp.va) == false) return false;

						return true;
					}

			// Objects of any other type are judged by VariableType's Equals.
			return base.Equals(obj);
				}


				/// <summary>
				/// Null-safe equality: two nulls are equal, and a null left operand against an
				/// instance is not.
				/// </summary>
				public static bool operator ==(
						 Var_UserCollimationCalibrationTele a,
						 Var_UserCollimationCalibrationTele b)
				{
					// If both are null, return true.
					if (((object)a == null) && ((object)b == null))
					{
						return true;
					}

					// If only a is null, return false.
					if ((object)a == null)
					{
						return false;
					}
					// With two separate instances both holding ha = 0.1 and va = 0.2, this returns
					// true through Equals. With b null it returns false.
					return a.Equals(b);
				}

				public static bool operator !=(
					 Var_UserCollimationCalibrationTele a,
					Var_UserCollimationCalibrationTele b)
				{
			// Negation of ==, so it shares that operator's null rules.
			return !(a == b);
				}
				#endregion

				/// <summary>
				/// Writes ha, then va. ParseBinaryStream must read them in this same order, or the
				/// two angles swap.
				/// </summary>
				public override void ToBinaryStream(BinaryWriter writer)
				{
					try
					{
						this.ha.ToBinaryStream(writer);
						this.va.ToBinaryStream(writer);
					}
					catch (Exception)
					{
						// Write failures propagate to the caller unchanged.
						throw;
					}
				}

				/// <summary>
				/// Reads the two angles back in the order ToBinaryStream wrote them.
				/// </summary>
				public override void ParseBinaryStream(BinaryReader reader, int count)
				{
					try
					{
						// ha is read first to match the writer. If this read throws, va is not
						// read and Parsed becomes Error.
						Globals.UnPack(reader, out this.ha);
						Globals.UnPack(reader, out this.va);
						// Marked Ok only after both angles have been unpacked.
						this.Parsed = Brimeto.Types.ParsedStatus.Ok;
					}
					catch (Exception)
					{
						// Records the failure on the instance before the exception continues to
						// the caller.
						this.Parsed = Brimeto.Types.ParsedStatus.Error;
						throw;
					}
				}
				#endregion

			}
		#endregion

		#region Var_UserCollimationCalibrationMeas 


            /// <summary>
            /// User collimation calibration for measure camera 
            /// </summary>
            [Variable]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [Description("User collimation calibration for measure camera")]
            public class Var_UserCollimationCalibrationMeas : VariableType
			{
				/// <summary>
				///  6957
				/// </summary>
				public const UInt16 VariableId = 6957;
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
				TD64 ha;
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
				TD64 va;

			
				/// <summary>
				/// Default ctor
				/// </summary>
				public Var_UserCollimationCalibrationMeas()
				{
					// Default angles are TD64 zero for both axes, the same starting point as the
					// other collimation classes.
					this.ha = new TD64(0);				
					this.va = new TD64(0);				
				}

			
				/// <summary>
				/// ctor
				/// </summary>
				/// <param name="ha">*Position of collimation in [rad]</param>
				/// <param name="va">*Position of collimation in [rad]</param>
				public Var_UserCollimationCalibrationMeas(
					TD64 ha,
					TD64 va)
				{
					// Stores both angles as passed, without validation.
					this.ha = ha;
					this.va = va;
				}

				#region Properties
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
                [Description("Collimation correction in [rad]")]
				public TD64 Ha
				{
					// Plain get and set over ha; Va below works the same way for the second angle.
					get { return this.ha; }
					set { this.ha = value; }
				}

				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
                [Description("Collimation correction in [rad]")]
				public TD64 Va
				{
					get { return this.va; }
					set { this.va = value; }
				}
				#endregion

				#region VariableType property overrides

				public override UInt16 Variable_Id
				{
					// Returns 6957; this class differs from the Tele and Over variants only in
					// this identifier and in its exact type.
					get { return Var_UserCollimationCalibrationMeas.VariableId; }
				}

				public override UInt16 Category
				{
					// Category 8, the value shared by the collimation classes.
					get { return 8; }
				}
			
				public override byte Func_InterfaceId
				{
					// Interface number 27, as everywhere in this file.
					get { return 27; }
				}
				#endregion

				#region Methods

				#region Object Equals, GetHashCode, operator==, operator!= overrides

				public override int GetHashCode()
				{
					// All instances hash to 0, so any two equal instances trivially share a hash
					// code.
					return 0;
				}

				public override bool Equals(object obj)
				{
					if (obj == null)
						return false;
					// Only an exact Var_UserCollimationCalibrationMeas reaches the field
					// comparison; a subclass instance falls through to the base comparison.
					if (obj.GetType() == typeof(Var_UserCollimationCalibrationMeas))
					{
						Var_UserCollimationCalibrationMeas tmp
							  = (Var_UserCollimationCalibrationMeas)obj;

						// Returns false at the first differing angle, so va is compared only when
						// ha matches.
						if (this.ha.Equals(tmp.ha) == false) return false;
						if (this.va.Equals(tmp.va) == false) return false;

						return true;
					}

			// Non-matching types are handed to VariableType's Equals.
			return base.Equals(obj);
				}


				/// <summary>
				/// Settles the null cases itself, then delegates to Equals.
				/// </summary>
				public static bool operator ==(
						 Var_UserCollimationCalibrationMeas a,
						 Var_UserCollimationCalibrationMeas b)
				{
					// If both are null, return true.
					if (((object)a == null) && ((object)b == null))
					{
						return true;
					}

					// If only a is null, return false.
					if ((object)a == null)
					{
						return false;
					}
					// a is non-null here; a null b makes Equals return false at its null check.
					return a.Equals(b);
				}

				public static bool operator !=(
					 Var_UserCollimationCalibrationMeas a,
					Var_UserCollimationCalibrationMeas b)
				{
			// Same null behaviour as ==, inverted.
			return !(a == b);
				}
				#endregion

				/// <summary>
				/// Serializes ha before va, the order ParseBinaryStream relies on.
				/// </summary>
				public override void ToBinaryStream(BinaryWriter writer)
				{
					try
					{
						this.ha.ToBinaryStream(writer);
						this.va.ToBinaryStream(writer);
					}
					catch (Exception)
					{
						// Exceptions pass through unchanged.
						throw;
					}
				}

				public override void ParseBinaryStream(BinaryReader reader, int count)
				{
					try
					{
						// Reads ha first, then va, matching the writer's layout. A failure on ha
						// leaves va unread.
						Globals.UnPack(reader, out this.ha);
						Globals.UnPack(reader, out this.va);
						// Ok is set only once both angles have been read.
						this.Parsed = Brimeto.Types.ParsedStatus.Ok;
					}
					catch (Exception)
					{
						// Status is Error whenever either unpack throws, and the exception then
						// continues to the caller.
						this.Parsed = Brimeto.Types.ParsedStatus.Error;
						throw;
					}
				}
				#endregion

			}
		#endregion

		#region Var_UserCollimationCalibrationOver 


            /// <summary>
            /// User collimation calibration for overview camera 
            /// </summary>
            [Variable]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [Description("User collimation calibration for overview camera")]
            public class Var_UserCollimationCalibrationOver : VariableType
			{
				/// <summary>
				///  6958
				/// </summary>
				public const UInt16 VariableId = 6958;
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
				TD64 ha;
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
				TD64 va;

			
				/// <summary>
				/// Default ctor
				/// </summary>
				public Var_UserCollimationCalibrationOver()
				{
					// Both angles default to TD64 zero.
					this.ha = new TD64(0);				
					this.va = new TD64(0);				
				}

			
				/// <summary>
				/// ctor
				/// </summary>
				/// <param name="ha">*Position of collimation in [rad]</param>
				/// <param name="va">*Position of collimation in [rad]</param>
				public Var_UserCollimationCalibrationOver(
					TD64 ha,
					TD64 va)
				{
					// Takes the angles without checking them.
					this.ha = ha;
					this.va = va;
				}

				#region Properties
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
                [Description("Collimation correction in [rad]")]
				public TD64 Ha
				{
					// Simple accessor pair; the Description attribute supplies the label shown for
					// this value.
					get { return this.ha; }
					set { this.ha = value; }
				}

				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
                [Description("Collimation correction in [rad]")]
				public TD64 Va
				{
					get { return this.va; }
					set { this.va = value; }
				}
				#endregion

				#region VariableType property overrides

				public override UInt16 Variable_Id
				{
					// Returns 6958, the third collimation identifier.
					get { return Var_UserCollimationCalibrationOver.VariableId; }
				}

				public override UInt16 Category
				{
					// Category 8, as for the other collimation classes.
					get { return 8; }
				}
			
				public override byte Func_InterfaceId
				{
					// Interface number 27.
					get { return 27; }
				}
				#endregion

				#region Methods

				#region Object Equals, GetHashCode, operator==, operator!= overrides

				public override int GetHashCode()
				{
					// Constant hash of 0 for every instance.
					return 0;
				}

				public override bool Equals(object obj)
				{
					if (obj == null)
						return false;
					// Exact type match is required; other collimation variants with the same
					// angles go to the base comparison instead.
					if (obj.GetType() == typeof(Var_UserCollimationCalibrationOver))
					{
						Var_UserCollimationCalibrationOver tmp
							  = (Var_UserCollimationCalibrationOver)obj;

						// Compares ha, then va, and stops at the first difference.
						if (this.ha.Equals(tmp.ha) == false) return false;
						if (this.va.Equals(tmp.va) == false) return false;

						return true;
					}

			// Other types defer to VariableType's Equals.
			return base.Equals(obj);
				}


				/// <summary>
				/// Two nulls compare equal; a null left side against an instance does not.
				/// </summary>
				public static bool operator ==(
						 Var_UserCollimationCalibrationOver a,
						 Var_UserCollimationCalibrationOver b)
				{
					// If both are null, return true.
					if (((object)a == null) && ((object)b == null))
					{
						return true;
					}

					// If only a is null, return false.
					if ((object)a == null)
					{
						return false;
					}
					// Delegates to Equals, which returns false for a null b.
					return a.Equals(b);
				}

				public static bool operator !=(
					 Var_UserCollimationCalibrationOver a,
					Var_UserCollimationCalibrationOver b)
				{
			// Inverse of ==, including its null cases.
			return !(a == b);
				}
				#endregion

				/// <summary>
				/// Emits ha, then va; the reader depends on this order.
				/// </summary>
				public override void ToBinaryStream(BinaryWriter writer)
				{
					try
					{
						this.ha.ToBinaryStream(writer);
						this.va.ToBinaryStream(writer);
					}
					catch (Exception)
					{
						// Write exceptions reach the caller unchanged.
						throw;
					}
				}

				public override void ParseBinaryStream(BinaryReader reader, int count)
				{
					try
					{
						// Reading starts with ha to mirror ToBinaryStream; an exception here skips
						// the va read.
						Globals.UnPack(reader, out this.ha);
						Globals.UnPack(reader, out this.va);
						// Parse status becomes Ok only after both values have been read.
						this.Parsed = Brimeto.Types.ParsedStatus.Ok;
					}
					catch (Exception)
					{
						// Any read failure marks the instance as Error before rethrowing.
						this.Parsed = Brimeto.Types.ParsedStatus.Error;
						throw;
					}
				}
				#endregion

			}
		#endregion

		#region Var_UserCollimationCalibrationPano 


            /// <summary>
            /// User collimation calibration for panorama camera 
            /// </summary>
            [Variable]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [Description("User collimation calibration for panorama camera")]
            public class Var_UserCollimationCalibrationPano : VariableType
			{
				/// <summary>
				///  6959
				/// </summary>
				public const UInt16 VariableId = 6959;
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
				TD64 ha;
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
				TD64 va;

			
				/// <summary>
				/// Default ctor
				/// </summary>
				public Var_UserCollimationCalibrationPano()
				{
					// Starts both angles at TD64 zero.
					this.ha = new TD64(0);				
					this.va = new TD64(0);				
				}

			
				/// <summary>
				/// ctor
				/// </summary>
				/// <param name="ha">*Position of collimation in [rad]</param>
				/// <param name="va">*Position of collimation in [rad]</param>
				public Var_UserCollimationCalibrationPano(
					TD64 ha,
					TD64 va)
				{
					// Assigns both angles directly.
					this.ha = ha;
					this.va = va;
				}

				#region Properties
				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
                [Description("Collimation correction in [rad]")]
				public TD64 Ha
				{
					// Accessor for ha with no validation; Va follows the same pattern.
					get { return this.ha; }
					set { this.ha = value; }
				}

				/// <summary>
				/// Position of collimation in [rad]
				/// </summary>
                [Description("Collimation correction in [rad]")]
				public TD64 Va
				{
					get { return this.va; }
					set { this.va = value; }
				}
				#endregion

				#region VariableType property overrides

				public override UInt16 Variable_Id
				{
					// Returns 6959, the last of the four collimation identifiers.
					get { return Var_UserCollimationCalibrationPano.VariableId; }
				}

				public override UInt16 Category
				{
					// Category 8, shared with the other collimation variables.
					get { return 8; }
				}
			
				public override byte Func_InterfaceId
				{
					// Interface number 27.
					get { return 27; }
				}
				#endregion

				#region Methods

				#region Object Equals, GetHashCode, operator==, operator!= overrides

				public override int GetHashCode()
				{
					// All instances hash to 0.
					return 0;
				}

				public override bool Equals(object obj)
				{
					if (obj == null)
						return false;
					// Requires exactly this class before comparing angles.
					if (obj.GetType() == typeof(Var_UserCollimationCalibrationPano))
					{
						Var_UserCollimationCalibrationPano tmp
							  = (Var_UserCollimationCalibrationPano)obj;

						// ha mismatch returns false immediately, and va is compared only after ha
						// agrees.
						if (this.ha.Equals(tmp.ha) == false) return false;
						if (this.va.Equals(tmp.va) == false) return false;

						return true;
					}

			// Other objects are judged by the base class.
			return base.Equals(obj);
				}


				/// <summary>
				/// Null handling comes first; only a non-null a calls Equals.
				/// </summary>
				public static bool operator ==(
						 Var_UserCollimationCalibrationPano a,
						 Var_UserCollimationCalibrationPano b)
				{
					// If both are null, return true.
					if (((object)a == null) && ((object)b == null))
					{
						return true;
					}

					// If only a is null, return false.
					if ((object)a == null)
					{
						return false;
					}
					// A null b returns false through Equals.
					return a.Equals(b);
				}

				public static bool operator !=(
					 Var_UserCollimationCalibrationPano a,
					Var_UserCollimationCalibrationPano b)
				{
			// Logical inverse of ==.
			return !(a == b);
				}
				#endregion

				/// <summary>
				/// Writes ha, then va, the order the parser expects.
				/// </summary>
				public override void ToBinaryStream(BinaryWriter writer)
				{
					try
					{
						this.ha.ToBinaryStream(writer);
						this.va.ToBinaryStream(writer);
					}
					catch (Exception)
					{
						// Propagates write errors unchanged.
						throw;
					}
				}

				public override void ParseBinaryStream(BinaryReader reader, int count)
				{
					try
					{
						// Unpacks ha, then va, in the writer's order.
						Globals.UnPack(reader, out this.ha);
						Globals.UnPack(reader, out this.va);
						// Set only after both reads succeed.
						this.Parsed = Brimeto.Types.ParsedStatus.Ok;
					}
					catch (Exception)
					{
						// Marks the failure before the exception continues.
						this.Parsed = Brimeto.Types.ParsedStatus.Error;
						throw;
					}
				}
				#endregion

			}
		#endregion

		#region Var_TelePrincipalDistanceTemperatureCompensation 


            /// <summary>
            /// Compensate principal distance for temprature and delivers a model describing the relationship.
            /// </summary>
            [Variable]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [Description("Temperature compensation calibration values for principal distance")]
            public class Var_TelePrincipalDistanceTemperatureCompensation : VariableType
			{
				/// <summary>
				///  6960
				/// </summary>
				public const UInt16 VariableId = 6960;
				/// <summary>
				/// Holds the temperature compensation coefficients, replaced wholesale by
				/// ParseBinaryStream.
				/// </summary>
				CorrectionCoefficients principalDistance;

			
				/// <summary>
				/// Default ctor
				/// </summary>
				public Var_TelePrincipalDistanceTemperatureCompensation()
				{
					// A default instance gets its own new CorrectionCoefficients, so Equals and
					// ToBinaryStream have an object to call.
					this.principalDistance = new CorrectionCoefficients();				
				}

                /// <summary> 
                /// ctor
                /// </summary>
                /// <param name="principalDistance">A linear model describing how the principal distance changes with temperature for the tele camera</param>
				public Var_TelePrincipalDistanceTemperatureCompensation(
					CorrectionCoefficients principalDistance)
				{
					// Stores the coefficients exactly as passed.
					this.principalDistance = principalDistance;
				}

				#region Properties

                /// <summary>
                /// A linear model describing how the principal distance changes with temperature for the tele camera
                /// </summary>
                [Description("A linear model describing how the principal distance changes with temperature for the tele camera")]
                public CorrectionCoefficients PrincipalDistance
                {
					// Getter and setter pass the coefficients object through unchanged.
					get { return this.principalDistance; }
					set { this.principalDistance = value; }
				}
				#endregion

				#region VariableType property overrides

				public override UInt16 Variable_Id
				{
					// Returns 6960, the first of the four temperature compensation identifiers.
					get { return Var_TelePrincipalDistanceTemperatureCompensation.VariableId; }
				}

				public override UInt16 Category
				{
					// Category 1 is shared by the four temperature compensation classes.
					get { return 1; }
				}
			
				public override byte Func_InterfaceId
				{
					// Interface number 27.
					get { return 27; }
				}
				#endregion

				#region Methods

				#region Object Equals, GetHashCode, operator==, operator!= overrides

				public override int GetHashCode()
				{
					// Every instance hashes to 0, consistent with the content-based Equals.
					return 0;
				}

				public override bool Equals(object obj)
				{
					if (obj == null)
						return false;
					// Only an exact Var_TelePrincipalDistanceTemperatureCompensation is compared
					// by coefficients. The Meas, Over and Pano variants carry the same field type
					// but fail this test.
					if (obj.GetType() == typeof(Var_TelePrincipalDistanceTemperatureCompensation))
					{
						Var_TelePrincipalDistanceTemperatureCompensation tmp
							  = (Var_TelePrincipalDistanceTemperatureCompensation)obj;

						// Equality rests entirely on CorrectionCoefficients.Equals for the single
						// field.
						if (this.principalDistance.Equals(tmp.principalDistance) == false) return false;

						return true;
					}

			// Non-matching types go to VariableType's Equals.
			return base.Equals(obj);
				}


				/// <summary>
				/// Handles both-null and left-null first, then uses Equals.
				/// </summary>
				public static bool operator ==(
						 Var_TelePrincipalDistanceTemperatureCompensation a,
						 Var_TelePrincipalDistanceTemperatureCompensation b)
				{
					// If both are null, return true.
					if (((object)a == null) && ((object)b == null))
					{
						return true;
					}

					// If only a is null, return false.
					if ((object)a == null)
					{
						return false;
					}
					// A null b yields false through the null check in Equals.
					return a.Equals(b);
				}

				public static bool operator !=(
					 Var_TelePrincipalDistanceTemperatureCompensation a,
					Var_TelePrincipalDistanceTemperatureCompensation b)
				{
			// Inverse of ==, null cases included.
			return !(a == b);
				}
				#endregion

				public override void ToBinaryStream(BinaryWriter writer)
				{
					try
					{
						// Delegates the whole payload to the coefficients' own serializer.
						this.principalDistance.ToBinaryStream(writer);
					}
					catch (Exception)
					{
						// Exceptions reach the caller unchanged.
						throw;
					}
				}

				public override void ParseBinaryStream(BinaryReader reader, int count)
				{
					try
					{
						// Reads the coefficients in the layout their writer produces.
						Globals.UnPack(reader, out this.principalDistance);
						// Ok is recorded only after a successful unpack.
						this.Parsed = Brimeto.Types.ParsedStatus.Ok;
					}
					catch (Exception)
					{
						// A failed unpack sets Error and then rethrows.
						this.Parsed = Brimeto.Types.ParsedStatus.Error;
						throw;
					}
				}
				#endregion

			}
		#endregion

		#region Var_MeasPrincipalDistanceTemperatureCompensation 


            /// <summary>
            /// Compensate principal distance for temprature and delivers a model describing the relationship.
            /// </summary>
            [Variable]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [Description("Temperature compensation calibration values for principal distance")]
            public class Var_MeasPrincipalDistanceTemperatureCompensation : VariableType
			{
				/// <summary>
				///  6961
				/// </summary>
				public const UInt16 VariableId = 6961;
				/// <summary>
				/// Coefficients for the measure camera's temperature compensation.
				/// </summary>
				CorrectionCoefficients principalDistance;

			
				/// <summary>
				/// Default ctor
				/// </summary>
				public Var_MeasPrincipalDistanceTemperatureCompensation()
				{
					// Default instance starts with a new CorrectionCoefficients.
					this.principalDistance = new CorrectionCoefficients();				
				}

                /// <summary> 
                /// ctor
                /// </summary>
                /// <param name="principalDistance">A linear model describing how the principal distance changes with temperature for the meas camera</param>
				public Var_MeasPrincipalDistanceTemperatureCompensation(
					CorrectionCoefficients principalDistance)
				{
					// Keeps the passed coefficients as given.
					this.principalDistance = principalDistance;
				}

				#region Properties

                /// <summary>
                /// A linear model describing how the principal distance changes with temperature for the meas camera
                /// </summary>
                [Description("A linear model describing how the principal distance changes with temperature for the meas camera")]
                public CorrectionCoefficients PrincipalDistance
                {
					// The setter replaces the coefficients without validation.
					get { return this.principalDistance; }
					set { this.principalDistance = value; }
				}
				#endregion

				#region VariableType property overrides

				public override UInt16 Variable_Id
				{
					// Returns 6961.
					get { return Var_MeasPrincipalDistanceTemperatureCompensation.VariableId; }
				}

				public override UInt16 Category
				{
					// Category 1, as for the other temperature classes.
					get { return 1; }
				}
			
				public override byte Func_InterfaceId
				{
					// Interface number 27.
					get { return 27; }
				}
				#endregion

				#region Methods

				#region Object Equals, GetHashCode, operator==, operator!= overrides

				public override int GetHashCode()
				{
					// Constant hash of 0.
					return 0;
				}

				public override bool Equals(object obj)
				{
					if (obj == null)
						return false;
					// Exact-type check; other temperature variants fall through to the base
					// comparison.
					if (obj.GetType() == typeof(Var_MeasPrincipalDistanceTemperatureCompensation))
					{
						Var_MeasPrincipalDistanceTemperatureCompensation tmp
							  = (Var_MeasPrincipalDistanceTemperatureCompensation)obj;

						// Compares the single coefficients field through its own Equals.
						if (this.principalDistance.Equals(tmp.principalDistance) == false) return false;

						return true;
					}

			// Other types defer to VariableType's Equals.
			return base.Equals(obj);
				}


				/// <summary>
				/// Both null returns true, and a null a alone returns false.
				/// </summary>
				public static bool operator ==(
						 Var_MeasPrincipalDistanceTemperatureCompensation a,
						 Var_MeasPrincipalDistanceTemperatureCompensation b)
				{
					// If both are null, return true.
					if (((object)a == null) && ((object)b == null))
					{
						return true;
					}

					// If only a is null, return false.
					if ((object)a == null)
					{
						return false;
					}
					// Non-null a delegates to Equals, which rejects a null b.
					return a.Equals(b);
				}

				public static bool operator !=(
					 Var_MeasPrincipalDistanceTemperatureCompensation a,
					Var_MeasPrincipalDistanceTemperatureCompensation b)
				{
			// Negation of ==.
			return !(a == b);
				}
				#endregion

				public override void ToBinaryStream(BinaryWriter writer)
				{
					try
					{
						// Serializes just the coefficients.
						this.principalDistance.ToBinaryStream(writer);
					}
					catch (Exception)
					{
						// Errors pass through unchanged.
						throw;
					}
				}

				public override void ParseBinaryStream(BinaryReader reader, int count)
				{
					try
					{
						// Unpacks the coefficients from the stream.
						Globals.UnPack(reader, out this.principalDistance);
						// Marked Ok only after the read completes.
						this.Parsed = Brimeto.Types.ParsedStatus.Ok;
					}
					catch (Exception)
					{
						// Failure is recorded before the rethrow.
						this.Parsed = Brimeto.Types.ParsedStatus.Error;
						throw;
					}
				}
				#endregion

			}
		#endregion

		#region Var_OverPrincipalDistanceTemperatureCompensation 


            /// <summary>
            /// Compensate principal distance for temprature and delivers a model describing the relationship.
            /// </summary>
            [Variable]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [Description("Temperature compensation calibration values for principal distance")]
            public class Var_OverPrincipalDistanceTemperatureCompensation : VariableType
			{
				/// <summary>
				///  6962
				/// </summary>
				public const UInt16 VariableId = 6962;
				/// <summary>
				/// Temperature compensation coefficients for this variable.
				/// </summary>
				CorrectionCoefficients principalDistance;

			
				/// <summary>
				/// Default ctor
				/// </summary>
				public Var_OverPrincipalDistanceTemperatureCompensation()
				{
					// Default instance starts with a new CorrectionCoefficients.
					this.principalDistance = new CorrectionCoefficients();				
				}

                /// <summary> 
                /// ctor
                /// </summary>
                /// <param name="principalDistance">A linear model describing how the principal distance changes with temperature for the measure camera</param>
				public Var_OverPrincipalDistanceTemperatureCompensation(
					CorrectionCoefficients principalDistance)
				{
					// Takes the passed coefficients as they are.
					this.principalDistance = principalDistance;
				}

				#region Properties

                /// <summary>
                /// A linear model describing how the principal distance changes with temperature for the measure camera
                /// </summary>
                [Description("A linear model describing how the principal distance changes with temperature for the measure camera")]
                public CorrectionCoefficients PrincipalDistance
                {
					// Direct accessor over the field.
					get { return this.principalDistance; }
					set { this.principalDistance = value; }
				}
				#endregion

				#region VariableType property overrides

				public override UInt16 Variable_Id
				{
					// Returns 6962.
					get { return Var_OverPrincipalDistanceTemperatureCompensation.VariableId; }
				}

				public override UInt16 Category
				{
					// Category 1.
					get { return 1; }
				}
			
				public override byte Func_InterfaceId
				{
					// Interface number 27.
					get { return 27; }
				}
				#endregion

				#region Methods

				#region Object Equals, GetHashCode, operator==, operator!= overrides

				public override int GetHashCode()
				{
					// Constant hash of 0 for every instance.
					return 0;
				}

				public override bool Equals(object obj)
				{
					if (obj == null)
						return false;
					// Exact class required before comparing coefficients.
					if (obj.GetType() == typeof(Var_OverPrincipalDistanceTemperatureCompensation))
					{
						Var_OverPrincipalDistanceTemperatureCompensation tmp
							  = (Var_OverPrincipalDistanceTemperatureCompensation)obj;

						// Equality is decided by the coefficients alone.
						if (this.principalDistance.Equals(tmp.principalDistance) == false) return false;

						return true;
					}

			// Other types defer to the base comparison.
			return base.Equals(obj);
				}


				/// <summary>
				/// Resolves the null cases, then delegates.
				/// </summary>
				public static bool operator ==(
						 Var_OverPrincipalDistanceTemperatureCompensation a,
						 Var_OverPrincipalDistanceTemperatureCompensation b)
				{
					// If both are null, return true.
					if (((object)a == null) && ((object)b == null))
					{
						return true;
					}

					// If only a is null, return false.
					if ((object)a == null)
					{
						return false;
					}
					// A null b returns false through Equals.
					return a.Equals(b);
				}

				public static bool operator !=(
					 Var_OverPrincipalDistanceTemperatureCompensation a,
					Var_OverPrincipalDistanceTemperatureCompensation b)
				{
			// Inverse of ==.
			return !(a == b);
				}
				#endregion

				public override void ToBinaryStream(BinaryWriter writer)
				{
					try
					{
						// Writes only the coefficients payload.
						this.principalDistance.ToBinaryStream(writer);
					}
					catch (Exception)
					{
						// Rethrows unchanged.
						throw;
					}
				}

				public override void ParseBinaryStream(BinaryReader reader, int count)
				{
					try
					{
						// Reads the coefficients back in the writer's layout.
						Globals.UnPack(reader, out this.principalDistance);
						// Ok only after success.
						this.Parsed = Brimeto.Types.ParsedStatus.Ok;
					}
					catch (Exception)
					{
						// Error status on failure, then rethrow.
						this.Parsed = Brimeto.Types.ParsedStatus.Error;
						throw;
					}
				}
				#endregion

			}
		#endregion

		#region Var_PanoPrincipalDistanceTemperatureCompensation 


            /// <summary>
            /// Compensate principal distance for temprature and delivers a model describing the relationship.
            /// </summary>
            [Variable]
            [TypeConverter(typeof(ExpandableObjectConverter))]
            [Description("Temperature compensation calibration values for principal distance")]
            public class Var_PanoPrincipalDistanceTemperatureCompensation : VariableType
			{
				/// <summary>
				///  6963
				/// </summary>
				public const UInt16 VariableId = 6963;
				/// <summary>
				/// Temperature compensation coefficients for the panorama camera, the last variable
				/// in this file.
				/// </summary>
				CorrectionCoefficients principalDistance;

			
				/// <summary>
				/// Default ctor
				/// </summary>
				public Var_PanoPrincipalDistanceTemperatureCompensation()
				{
					// Default instance gets a new CorrectionCoefficients.
					this.principalDistance = new CorrectionCoefficients();				
				}

                /// <summary> 
                /// ctor
                /// </summary>
                /// <param name="principalDistance">A linear model describing how the principal distance changes with temperature for the panorama camera</param>
				public Var_PanoPrincipalDistanceTemperatureCompensation(
					CorrectionCoefficients principalDistance)
				{
					// Stores the argument unchanged.
					this.principalDistance = principalDistance;
				}

				#region Properties

                /// <summary>
                /// A linear model describing how the principal distance changes with temperature for the panorama camera
                /// </summary>
                [Description("A linear model describing how the principal distance changes with temperature for the panorama camera")]
                public CorrectionCoefficients PrincipalDistance
                {
					// Accessor pair with no validation.
					get { return this.principalDistance; }
					set { this.principalDistance = value; }
				}
				#endregion

				#region VariableType property overrides

				public override UInt16 Variable_Id
				{
					// Returns 6963, the highest identifier defined here.
					get { return Var_PanoPrincipalDistanceTemperatureCompensation.VariableId; }
				}

				public override UInt16 Category
				{
					// Category 1, matching the other temperature classes.
					get { return 1; }
				}
			
				public override byte Func_InterfaceId
				{
					// Interface number 27.
					get { return 27; }
				}
				#endregion

				#region Methods

				#region Object Equals, GetHashCode, operator==, operator!= overrides

				public override int GetHashCode()
				{
					// Every instance hashes to 0.
					return 0;
				}

				public override bool Equals(object obj)
				{
					if (obj == null)
						return false;
					// Only exactly this class is compared by content.
					if (obj.GetType() == typeof(Var_PanoPrincipalDistanceTemperatureCompensation))
					{
						Var_PanoPrincipalDistanceTemperatureCompensation tmp
							  = (Var_PanoPrincipalDistanceTemperatureCompensation)obj;

						// Decided by CorrectionCoefficients.Equals.
						if (this.principalDistance.Equals(tmp.principalDistance) == false) return false;

						return true;
					}

			// Anything else goes to VariableType's Equals.
			return base.Equals(obj);
				}


				/// <summary>
				/// Null cases are settled before Equals is called.
				/// </summary>
				public static bool operator ==(
						 Var_PanoPrincipalDistanceTemperatureCompensation a,
						 Var_PanoPrincipalDistanceTemperatureCompensation b)
				{
					// If both are null, return true.
					if (((object)a == null) && ((object)b == null))
					{
						return true;
					}

					// If only a is null, return false.
					if ((object)a == null)
					{
						return false;
					}
					// Equals returns false when b is null.
					return a.Equals(b);
				}

				public static bool operator !=(
					 Var_PanoPrincipalDistanceTemperatureCompensation a,
					Var_PanoPrincipalDistanceTemperatureCompensation b)
				{
			// Inverse of ==.
			return !(a == b);
				}
				#endregion

				public override void ToBinaryStream(BinaryWriter writer)
				{
					try
					{
						// Serializes the coefficients only.
						this.principalDistance.ToBinaryStream(writer);
					}
					catch (Exception)
					{
						// Propagates exceptions unchanged.
						throw;
					}
				}

				public override void ParseBinaryStream(BinaryReader reader, int count)
				{
					try
					{
						// Unpacks the coefficients in the writer's layout.
						Globals.UnPack(reader, out this.principalDistance);
						// Ok is set after a successful read.
						this.Parsed = Brimeto.Types.ParsedStatus.Ok;
					}
					catch (Exception)
					{
						// Any exception marks the instance Error before it continues to the
						// caller.
						this.Parsed = Brimeto.Types.ParsedStatus.Error;
						throw;
					}
				}
				#endregion

			}
		#endregion

	}
}
