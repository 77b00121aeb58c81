/*
 * Converts between the integer units a drive uses and the units a user has chosen, and keeps the
 * chosen units in one shared instance. Position, velocity and acceleration are scaled through a
 * fixed count of encoder steps per revolution, a static spindle pitch for linear units and the
 * gear ratio held in ApplicationSettings. Voltage, current and temperature use fixed factors or
 * offsets. UnitChanged records a new choice for one quantity, rewrites the WinForms labels
 * registered for that quantity and then tells every registered IUnitListener. Conversions called
 * with unit -1 read the current choice from the shared instance, so they depend on earlier
 * UnitChanged calls.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MotionControlInterface.Drive.Utilities;

#endregion

namespace MotionControlInterface.Units
{
  /// <summary>
  /// Holds the chosen unit for each quantity, the labels that show those units and the listeners to
  /// notify, plus static conversion helpers that read that state.
  /// </summary>
  public class UnitManager
  {
    #region private Fields

    /// <summary>
    /// Not set by the constructor, so it holds default(UnitSystem) until ActualUnitSystem is
    /// assigned.
    /// </summary>
    private UnitSystem _actualUnitSystem;
    private PositionUnits _actualPositionUnit;
    private VelocityUnits _actualVelocityUnit;
    private AccelerationUnits _actualaccelerationUnit;
    private CurrentUnits _actualCurrentUnit;
    private VoltageUnits _actualVoltageUnit;
    private TemperatureUnits _actualTemperatureUnit;
    private ForceUnits _actualForceUnit;
    private TorqueUnits _actualTorqueUnit;
    /// <summary>
    /// Listeners are called in registration order from UnitChanged; nothing here removes them.
    /// </summary>
    private List<IUnitListener> _unitListeners;
    /// <summary>
    /// Each label list is rewritten in UnitChanged when its quantity's unit changes.
    /// </summary>
    private List<Label> _positionLabels;
    private List<Label> _velocityLabels;
    private List<Label> _accelerationLabels;
    private List<Label> _currentLabels;
    private List<Label> _voltageLabels;
    private List<Label> _temperatureLabels;
    private List<Label> _torqueLabels;
    private List<Label> _forceLabels;
    /// <summary>
    /// Counts per motor revolution; every rotary and linear conversion for position, velocity and
    /// acceleration divides or multiplies by this value.
    /// </summary>
    private const int StandardCountsPerRevolution = 65535;
    /// <summary>
    /// Inches in one metre, applied after a millimetre value has been divided by 1000.
    /// </summary>
    private const double OneMetreInInches = 39.3701;

    /// <summary>
    /// Backing field for the lazily created shared instance returned by UManager.
    /// </summary>
    private static UnitManager _uManager;
    #endregion

    #region Construction
    /// <summary>
    /// Starts with drive-native units for motion (counts, counts per second, counts per second
    /// squared) and SI units for the rest, so a -1 conversion before any UnitChanged returns raw or
    /// SI values.
    /// </summary>
    public UnitManager()
    {
      _actualPositionUnit = PositionUnits.Counts;
      _actualVelocityUnit = VelocityUnits.CountsPerSecond;
      _actualaccelerationUnit = AccelerationUnits.CountsPerSecondSquared;
      _actualCurrentUnit = CurrentUnits.Amperes;
      _actualVoltageUnit = VoltageUnits.Volts;
      _actualTemperatureUnit = TemperatureUnits.Celsius;
      _actualForceUnit = ForceUnits.Newton;
      _actualTorqueUnit = TorqueUnits.NewtonMeter;
      _unitListeners = new List<IUnitListener>();
      _positionLabels = new List<Label>();
      _velocityLabels = new List<Label>();
      _accelerationLabels = new List<Label>();
      _currentLabels = new List<Label>();
      _voltageLabels = new List<Label>();
      _temperatureLabels = new List<Label>();
      _torqueLabels = new List<Label>();
      _forceLabels = new List<Label>();
    }


    #endregion

    #region Properties

    /// <summary>
    /// Creates the shared instance on first access and returns the same one afterwards; the static
    /// conversions read their default units only from this instance, not from any other instance
    /// made with the public constructor.
    /// </summary>
    public static UnitManager UManager
    {
      get
      {
        if (_uManager == null)
        {
          _uManager = new UnitManager();
        }
        return _uManager;
      }
    }

    /// <summary>
    /// Lists every UnitSystem value except General, materialised as a List so callers can enumerate
    /// it more than once.
    /// </summary>
    public static IEnumerable<UnitSystem> UnitSystemStrings
    {
      get
      {
        return ((UnitSystem[])Enum.GetValues(typeof(UnitSystem))).Where(p => p != UnitSystem.General).ToList();
      }
    }

    /// <summary>
    /// Returns every declared PositionUnits value in the enum's order; the other *UnitsStrings
    /// properties work the same way for their own enums.
    /// </summary>
    public static IEnumerable<PositionUnits> PositionUnitsStrings
    {
      get
      {
        return (PositionUnits[])Enum.GetValues(typeof(PositionUnits));
      }
    }

    public static IEnumerable<VelocityUnits> VelocityUnitsStrings
    {
      get
      {

        return (VelocityUnits[])Enum.GetValues(typeof(VelocityUnits));
      }
    }

    public static IEnumerable<AccelerationUnits> AccelerationUnitsStrings
    {
      get
      {
        return (AccelerationUnits[])Enum.GetValues(typeof(AccelerationUnits));
      }
    }

    public static IEnumerable<VoltageUnits> VoltageUnitsStrings
    {
      get
      {
        return (VoltageUnits[])Enum.GetValues(typeof(VoltageUnits));
      }
    }

    public static IEnumerable<CurrentUnits> CurrentUnitsStrings
    {
      get
      {
        return (CurrentUnits[])Enum.GetValues(typeof(CurrentUnits));
      }
    }

    public static IEnumerable<TemperatureUnits> TemperatureUnitsStrings
    {
      get
      {
        return (TemperatureUnits[])Enum.GetValues(typeof(TemperatureUnits));
      }
    }

    public static IEnumerable<ForceUnits> ForceUnitsStrings
    {
      get
      {
        return (ForceUnits[])Enum.GetValues(typeof(ForceUnits));
      }
    }

    public static IEnumerable<TorqueUnits> TorqueUnitsStrings
    {
      get
      {
        return (TorqueUnits[])Enum.GetValues(typeof(TorqueUnits));
      }
    }

    /// <summary>
    /// Used as millimetres per revolution: the linear conversions compute revolutions times this
    /// value for millimetres. Static, so all instances share it.
    /// </summary>
    private static int _linearSpindlePitch;
    /// <summary>
    /// With a pitch of 0, linear drive-to-target conversions give 0 and linear source-to-drive
    /// conversions divide by zero, giving an infinite double that Convert.ToInt32 rejects with an
    /// OverflowException.
    /// </summary>
    public static int LinearSpindlePitch
    {
      get { return _linearSpindlePitch; }
      set { _linearSpindlePitch = value; }
    }
    private static int _linearMaximumStroke;
    public static int LinearMaximumStroke
    {
      get { return _linearMaximumStroke; }
      set { _linearMaximumStroke = value; }
    }

    /// <summary>
    /// Only stored here; none of the conversions below read it.
    /// </summary>
    public UnitSystem ActualUnitSystem
    {
      get { return _actualUnitSystem; }
      set { _actualUnitSystem = value; }
    }

    /// <summary>
    /// Read by the position conversions when they are passed -1 as the unit; assigning it directly
    /// updates no labels and notifies no listeners, unlike UnitChanged.
    /// </summary>
    public PositionUnits ActualPositionUnit
    {
      get { return _actualPositionUnit; }
      set { _actualPositionUnit = value; }
    }

    public VelocityUnits ActualVelocityUnit
    {
      get { return _actualVelocityUnit; }
      set { _actualVelocityUnit = value; }
    }

    public AccelerationUnits ActualAccelerationUnit
    {
      get { return _actualaccelerationUnit; }
      set { _actualaccelerationUnit = value; }
    }

    public VoltageUnits ActualVoltageUnit
    {
      get { return _actualVoltageUnit; }
      set { _actualVoltageUnit = value; }
    }

    public CurrentUnits ActualCurrentUnit
    {
      get { return _actualCurrentUnit; }
      set { _actualCurrentUnit = value; }
    }

    public TemperatureUnits ActualTemperatureUnit
    {
      get { return _actualTemperatureUnit; }
      set { _actualTemperatureUnit = value; }
    }

    public ForceUnits ActualForceUnit
    {
      get { return _actualForceUnit; }
      set { _actualForceUnit = value; }
    }

    public TorqueUnits ActualTorqueUnit
    {
      get { return _actualTorqueUnit; }
      set { _actualTorqueUnit = value; }
    }

    #region ListProperties

    /// <summary>
    /// The setter replaces the whole list; UnitChanged then updates the new list, and a null list
    /// would make its ForEach throw a NullReferenceException.
    /// </summary>
    public List<Label> PositionLabels
    {
      get { return _positionLabels; }
      set { _positionLabels = value; }
    }

    public List<Label> VelocityLabels
    {
      get { return _velocityLabels; }
      set { _velocityLabels = value; }
    }

    public List<Label> AccelerationLabels
    {
      get { return _accelerationLabels; }
      set { _accelerationLabels = value; }
    }

    public List<Label> CurrentLabels
    {
      get { return _currentLabels; }
      set { _currentLabels = value; }
    }

    public List<Label> VoltageLabels
    {
      get { return _voltageLabels; }
      set { _voltageLabels = value; }
    }

    public List<Label> TemperatureLabels
    {
      get { return _temperatureLabels; }
      set { _temperatureLabels = value; }
    }

    public List<Label> TorqueLabels
    {
      get { return _torqueLabels; }
      set { _torqueLabels = value; }
    }

    public List<Label> ForceLabels
    {
      get { return _forceLabels; }
      set { _forceLabels = value; }
    }
    #endregion
    #endregion

    #region Public Methods

    /// <summary>
    /// type is cast to UnitType and value to that quantity's unit enum without range checks. The
    /// matching Actual*Unit is stored first and its labels rewritten, so listeners see the new unit
    /// when they read the manager.
    /// </summary>
    public void UnitChanged(int type, int value)
    {
      // A type with no case below, such as None, changes no unit or label but still reaches the
      // listener loop.
      var t = (UnitType)type;
      switch (t)
      {
        case UnitType.Position:
          {
            ActualPositionUnit = (PositionUnits)value;
            // value is cast once per label inside the lambda; each label gets the same description
            // text.
            PositionLabels.ForEach(x => x.Text = Unit.GetUnitDescription((PositionUnits)value));
            break;
          }
        case UnitType.Velocity:
          {
            ActualVelocityUnit = (VelocityUnits)value;
            VelocityLabels.ForEach(x => x.Text = Unit.GetUnitDescription((VelocityUnits)value));
            break;
          }
        case UnitType.Acceleration:
          {
            ActualAccelerationUnit = (AccelerationUnits)value;
            AccelerationLabels.ForEach(x => x.Text = Unit.GetUnitDescription((AccelerationUnits)value));
            break;
          }
        case UnitType.Voltage:
          {
            ActualVoltageUnit = (VoltageUnits)value;
            VoltageLabels.ForEach(x => x.Text = Unit.GetUnitDescription((VoltageUnits)value));
            break;
          }
        case UnitType.Current:
          {
            ActualCurrentUnit = (CurrentUnits)value;
            CurrentLabels.ForEach(x => x.Text = Unit.GetUnitDescription((CurrentUnits)value));
            break;
          }
        case UnitType.Temperature:
          {
            ActualTemperatureUnit = (TemperatureUnits)value;
            TemperatureLabels.ForEach(x => x.Text = Unit.GetUnitDescription((TemperatureUnits)value));
            break;
          }
        case UnitType.Force:
          {
            ActualForceUnit = (ForceUnits)value;
            ForceLabels.ForEach(x => x.Text = Unit.GetUnitDescription((ForceUnits)value));
            break;
          }
        case UnitType.Torque:
          {
            ActualTorqueUnit = (TorqueUnits)value;
            TorqueLabels.ForEach(x => x.Text = Unit.GetUnitDescription((TorqueUnits)value));
            break;
          }
      }

      // Runs after the switch for every type, including ones the switch ignored, so listeners are
      // called even when no stored unit changed.
      foreach (var l in _unitListeners)
      {
        l.NotifyUnitChanged(t, value);
      }
    }

    /// <summary>
    /// Stores both ratios in ApplicationSettings, which every motion conversion reads on each call,
    /// so the next conversion uses them; labels and listeners are not updated here.
    /// </summary>
    public void GearRatioChanged(double rotToRot, double rotToLin)
    {
      ApplicationSettings.gearRatioRot = rotToRot;
      ApplicationSettings.gearRatioLin = rotToLin;
    }

    /// <summary>
    /// No duplicate check: registering the same listener twice makes UnitChanged call it twice.
    /// </summary>
    public void RegisterListener(IUnitListener l)
    {
      _unitListeners.Add(l);
    }
    #endregion

    #region Static Methods

    #region Conversion Functions

    /// <summary>
    /// Dispatches a raw drive value to the converter for its quantity. targetUnit -1 means use the
    /// shared instance's current unit. Any UnitType without a case here, such as Force or Torque,
    /// leaves the result at 0.0.
    /// </summary>
    public static double ConvertDriveToTargetUnits(int v, UnitType type, int targetUnit)
    {
      double result = 0.0;
      switch (type)
      {
        // None passes the integer through unchanged as a double.
        case UnitType.None:
          result = Convert.ToDouble(v);
          break;
        case UnitType.Position:
          result = ConvertPositionDriveToTargetUnits(v, targetUnit);
          break;
        case UnitType.Velocity:
          result = ConvertVelocityDriveToTargetUnits(v, targetUnit);
          break;
        case UnitType.Acceleration:
          result = ConvertAccelerationDriveToTargetUnits(v, targetUnit);
          break;
        case UnitType.Voltage:
          result = ConvertVoltageDriveToTargetUnits(v, targetUnit);
          break;
        case UnitType.Current:
          result = ConvertCurrentDriveToTargetUnits(v, targetUnit);
          break;
        case UnitType.Temperature:
          result = ConvertTemperatureDriveToTargetUnits(v, targetUnit);
          break;
      }

      return result;
    }

    /// <summary>
    /// Shortcut that always converts to the unit currently chosen in the shared instance.
    /// </summary>
    public static double ConvertDriveToTargetUnits(int v, UnitType type)
    {
      return ConvertDriveToTargetUnits(v, type, -1);
    }

    /// <summary>
    /// Inverse of ConvertDriveToTargetUnits: turns a user value into a drive integer. sourceUnit -1
    /// uses the current unit, and a type without a case returns 0.
    /// </summary>
    public static int ConvertSourceToDriveUnits(double v, UnitType type, int sourceUnit)
    {
      int result = 0;
      switch (type)
      {
        case UnitType.None:
          // Convert.ToInt32 rounds to the nearest integer with halves going to the even neighbour,
          // so 2.5 gives 2 and 3.5 gives 4.
          result = Convert.ToInt32(v);
          break;
        case UnitType.Position:
          result = ConvertPositionSourceToDriveUnits(v, sourceUnit);
          break;
        case UnitType.Velocity:
          result = ConvertVelocitySourceToDriveUnits(v, sourceUnit);
          break;
        case UnitType.Acceleration:
          result = ConvertAccelerationSourceToDriveUnits(v, sourceUnit);
          break;
        case UnitType.Voltage:
          result = ConvertVoltageSourceToDriveUnits(v, sourceUnit);
          break;
        case UnitType.Current:
          result = ConvertCurrentSourceToDriveUnits(v, sourceUnit);
          break;
        case UnitType.Temperature:
          result = ConvertTemperatureSourceToDriveUnits(v, sourceUnit);
          break;
      }
      return result;
    }

    /// <summary>
    /// Shortcut that treats v as being in the unit currently chosen in the shared instance.
    /// </summary>
    public static int ConvertSourceToDriveUnits(double v, UnitType type)
    {
      return ConvertSourceToDriveUnits(v, type, -1);
    }


    /// <summary>
    /// Scales counts to revolutions, then to angle or length, rounds each branch, and finally
    /// divides by the gear ratio. An unknown unit leaves 0.0, which stays 0 after the gear step.
    /// </summary>
    private static double ConvertPositionDriveToTargetUnits(int v, int targetUnit)
    {
      // -1 is the marker for "use the chosen unit"; any other value is taken as a PositionUnits
      // member's integer.
      if (targetUnit == -1)
      {
        targetUnit = (int)UManager.ActualPositionUnit;
      }

      double result = 0.0;
      double currentPos = v;
      switch (targetUnit)
      {

        case ((int)PositionUnits.Counts):
          {
            result = currentPos;
            break;
          }
        // 131070 counts / 65535 = 2.0 revolutions.
        case ((int)PositionUnits.Revolutions):
          {
            result = currentPos / StandardCountsPerRevolution;
            result = Math.Round(result, 4);
            break;
          }
        // 16384 counts * 360 / 65535 = 90.00137, rounded to 90.0 degrees.
        case ((int)PositionUnits.Degrees):
          {
            result = (currentPos * 360) / StandardCountsPerRevolution;
            result = Math.Round(result, 2);
            break;
          }
        case ((int)PositionUnits.Radians):
          {
            result = currentPos * 2 * Math.PI / StandardCountsPerRevolution;
            result = Math.Round(result, 4);
            break;
          }
        // Revolutions times pitch: with pitch 5, 65535 counts give 1 revolution and 5.0 mm.
        case ((int)PositionUnits.Millimeter):
          {
            result = (currentPos / StandardCountsPerRevolution) * LinearSpindlePitch;
            result = Math.Round(result, 4);
            break;
          }
        // Same as millimetres divided by 1000: pitch 5 and 65535 counts give 0.005 m.
        case ((int)PositionUnits.Meter):
          {
            result = (currentPos / StandardCountsPerRevolution) * LinearSpindlePitch / 1000;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)PositionUnits.Micrometer):
          {
            result = (currentPos / StandardCountsPerRevolution) * LinearSpindlePitch * 1000;
            result = Math.Round(result, 4);
            break;
          }
        // Millimetres converted to metres and then to inches: pitch 5 and 65535 counts give 0.005
        // * 39.3701 = 0.1969 inches after rounding.
        case ((int)PositionUnits.Inch):
          {
            result = (currentPos / StandardCountsPerRevolution) * LinearSpindlePitch / 1000 * OneMetreInInches;
            result = Math.Round(result, 4);
            break;
          }
      }

      // Rounding happens before this step, so the result can carry more decimals than the branch
      // rounded to: 2.0 revolutions with gearRatioRot 3 and gearRatioLin 1 give 0.666666… A
      // gearRatioLin of 0 makes the divisor infinite and the result 0.
      result = result / (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);

      return result;
    }

    /// <summary>
    /// Exact inverse of ConvertPositionDriveToTargetUnits without rounding until the last step: the
    /// value is turned into counts, multiplied by the gear ratio and converted to int. An unknown
    /// unit yields 0.
    /// </summary>
    private static int ConvertPositionSourceToDriveUnits(double v, int sourceUnit)
    {
      if (sourceUnit == -1)
      {
        sourceUnit = (int)UManager.ActualPositionUnit;
      }

      double result = 0.0;
      switch (sourceUnit)
      {
        case ((int)PositionUnits.Counts):
          {

            result = v;
            break;
          }
        case ((int)PositionUnits.Revolutions):
          {
            result = v * StandardCountsPerRevolution;
            break;
          }
        case ((int)PositionUnits.Degrees):
          {
            result = (v * StandardCountsPerRevolution) / 360;
            break;
          }
        case ((int)PositionUnits.Radians):
          {
            result = (v * StandardCountsPerRevolution) / (2 * Math.PI);
            break;
          }
        case ((int)PositionUnits.Millimeter):
          {
            // 5 mm with pitch 5 gives 5 * 65535 / 5 = 65535 counts before the gear ratio.
            result = (v * StandardCountsPerRevolution) / LinearSpindlePitch;
            break;
          }
        case ((int)PositionUnits.Meter):
          {
            result = (v * StandardCountsPerRevolution) / LinearSpindlePitch * 1000;
            break;
          }
        case ((int)PositionUnits.Micrometer):
          {
            result = (v * StandardCountsPerRevolution) / LinearSpindlePitch / 1000;
            break;
          }
        case ((int)PositionUnits.Inch):
          {
            // Inches are turned into metres by dividing by 39.3701 after the metre formula,
            // undoing the drive-to-target inch branch.
            result = ((v * StandardCountsPerRevolution) / LinearSpindlePitch * 1000) / OneMetreInInches;
            break;
          }
      }

      // Multiplying by rotary over linear ratio undoes the division done when reading: with ratio
      // 3, 1 revolution becomes 196605 counts.
      result = result * (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);
      // Throws OverflowException if the scaled value is NaN or outside the int range, for example
      // after a zero pitch or a zero linear gear ratio.
      return Convert.ToInt32(result);
    }

    /// <summary>
    /// Same scheme as the position converter with counts per second as the drive unit; the
    /// per-minute branches multiply by 60 before the per-revolution scaling.
    /// </summary>
    private static double ConvertVelocityDriveToTargetUnits(int v, int targetUnit)
    {
      if (targetUnit == -1)
      {
        targetUnit = (int)UManager.ActualVelocityUnit;
      }

      double result = 0.0;
      double currentVelocity = v;
      switch (targetUnit)
      {
        case ((int)VelocityUnits.CountsPerSecond):
          {
            result = currentVelocity;
            break;
          }
        // 65535 counts per second * 60 / 65535 = 60.0 rpm, rounded to two places; the per-second
        // rotary branches round to four except degrees.
        case ((int)VelocityUnits.RevolutionsPerMinute):
          {
            result = (currentVelocity * 60) / StandardCountsPerRevolution;
            result = Math.Round(result, 2);
            break;
          }
        case ((int)VelocityUnits.RevolutionsPerSecond):
          {
            result = currentVelocity / StandardCountsPerRevolution;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)VelocityUnits.DegreesPerSecond):
          {
            result = (currentVelocity * 360) / StandardCountsPerRevolution;
            result = Math.Round(result, 2);
            break;
          }
        case ((int)VelocityUnits.RadiansPerSecond):
          {
            result = currentVelocity * 2 * Math.PI / StandardCountsPerRevolution;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)VelocityUnits.MillimeterPerSecond):
          {
            result = (currentVelocity / StandardCountsPerRevolution) * LinearSpindlePitch;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)VelocityUnits.MillimeterPerMinute):
          {
            // Pitch 5 and 65535 counts per second give 60 revolutions per minute times 5, so 300.0
            // mm per minute.
            result = (currentVelocity * 60 / StandardCountsPerRevolution) * LinearSpindlePitch;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)VelocityUnits.MeterPerSecond):
          {
            result = (currentVelocity / StandardCountsPerRevolution) * LinearSpindlePitch / 1000;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)VelocityUnits.MeterPerMinute):
          {
            result = (currentVelocity * 60 / StandardCountsPerRevolution) * LinearSpindlePitch / 1000;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)VelocityUnits.MicrometerPerSecond):
          {
            result = (currentVelocity / StandardCountsPerRevolution) * LinearSpindlePitch * 1000;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)VelocityUnits.MicrometerPerMinute):
          {
            result = (currentVelocity * 60 / StandardCountsPerRevolution) * LinearSpindlePitch * 1000;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)VelocityUnits.InchPerSecond):
          {
            result = (currentVelocity / StandardCountsPerRevolution) * LinearSpindlePitch / 1000 * OneMetreInInches;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)VelocityUnits.InchPerMinute):
          {
            result = (currentVelocity * 60 / StandardCountsPerRevolution) * LinearSpindlePitch / 1000 * OneMetreInInches;
            result = Math.Round(result, 4);
            break;
          }
      }
      // Applied after rounding, like the position converter, so the same gear ratio example yields
      // unrounded results.
      result = result / (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);

      return result;
    }

    /// <summary>
    /// Inverse of the velocity drive converter: every branch turns the value into counts per
    /// second, the per-minute branches dividing by 60, then the gear ratio is applied and
    /// Convert.ToInt32 rounds to nearest.
    /// </summary>
    public static int ConvertVelocitySourceToDriveUnits(double vel, int sourceUnit)
    {
      if (sourceUnit == -1)
      {
        sourceUnit = (int)UManager.ActualVelocityUnit;
      }

      double result = 0.0;
      switch (sourceUnit)
      {
        case ((int)VelocityUnits.CountsPerSecond):
          {
            result = vel;
            break;
          }
        case ((int)VelocityUnits.RevolutionsPerMinute):
          {
            // 60 rpm * 65535 / 60 = 65535 counts per second.
            result = (vel * StandardCountsPerRevolution) / 60;
            break;
          }
        case ((int)VelocityUnits.RevolutionsPerSecond):
          {
            result = vel * StandardCountsPerRevolution;
            break;
          }
        case ((int)VelocityUnits.DegreesPerSecond):
          {
            result = (vel * StandardCountsPerRevolution) / 360;
            break;
          }
        case ((int)VelocityUnits.RadiansPerSecond):
          {
            result = (vel * StandardCountsPerRevolution) / (2 * Math.PI);
            break;
          }
        case ((int)VelocityUnits.MillimeterPerSecond):
          {
            result = (vel * StandardCountsPerRevolution) / LinearSpindlePitch;
            break;
          }
        case ((int)VelocityUnits.MillimeterPerMinute):
          {
            // 300 mm per minute with pitch 5 gives 300 * 65535 / 5 / 60 = 65535 counts per second.
            result = ((vel * StandardCountsPerRevolution) / LinearSpindlePitch) / 60;
            break;
          }
        case ((int)VelocityUnits.MeterPerSecond):
          {
            result = ((vel * StandardCountsPerRevolution) / LinearSpindlePitch) * 1000;
            break;
          }
        case ((int)VelocityUnits.MeterPerMinute):
          {
            result = ((vel * StandardCountsPerRevolution) / LinearSpindlePitch) * 1000 / 60;
            break;
          }
        case ((int)VelocityUnits.MicrometerPerSecond):
          {
            result = (vel * StandardCountsPerRevolution) / LinearSpindlePitch / 1000;
            break;
          }
        case ((int)VelocityUnits.MicrometerPerMinute):
          {
            result = (vel * StandardCountsPerRevolution) / LinearSpindlePitch / 1000 / 60;
            break;
          }
        case ((int)VelocityUnits.InchPerSecond):
          {
            result = (vel * StandardCountsPerRevolution) / LinearSpindlePitch * 1000 / OneMetreInInches;
            break;
          }
        case ((int)VelocityUnits.InchPerMinute):
          {
            result = ((vel * StandardCountsPerRevolution) / LinearSpindlePitch * 1000) / 60 / OneMetreInInches;
            break;
          }
      }

      result = result * (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);
      // Throws OverflowException for NaN or values beyond the int range, as in the position
      // converter.
      return Convert.ToInt32(result);
    }

    /// <summary>
    /// Mirrors the position converter with counts per second squared; every non-count branch rounds
    /// to four places before the gear ratio division.
    /// </summary>
    private static double ConvertAccelerationDriveToTargetUnits(int v, int targetUnit)
    {
      if (targetUnit == -1)
      {
        targetUnit = (int)UManager.ActualAccelerationUnit;
      }

      double result = 0.0;
      double currentAcceleration = v;
      switch (targetUnit)
      {
        case ((int)AccelerationUnits.CountsPerSecondSquared):
          {
            result = currentAcceleration;
            break;
          }
        case ((int)AccelerationUnits.DegreesPerSecondSquared):
          {
            result = (currentAcceleration * 360) / StandardCountsPerRevolution;
            // 16384 counts per second squared give 90.0014 degrees per second squared after
            // rounding to four places.
            result = Math.Round(result, 4);
            break;
          }
        case ((int)AccelerationUnits.RadiansPerSecondSquared):
          {
            result = currentAcceleration * 2 * Math.PI / StandardCountsPerRevolution;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)AccelerationUnits.RevolutionsPerSecondSquared):
          {
            result = currentAcceleration / StandardCountsPerRevolution;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)AccelerationUnits.MillimeterPerSecondSquared):
          {
            result = (currentAcceleration / StandardCountsPerRevolution) * LinearSpindlePitch;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)AccelerationUnits.MeterPerSecondSquared):
          {
            result = (currentAcceleration / StandardCountsPerRevolution) * LinearSpindlePitch / 1000;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)AccelerationUnits.MicrometerPerSecondSquared):
          {
            result = (currentAcceleration / StandardCountsPerRevolution) * LinearSpindlePitch * 1000;
            result = Math.Round(result, 4);
            break;
          }
        case ((int)AccelerationUnits.InchPerSecondSquared):
          {
            result = (currentAcceleration / StandardCountsPerRevolution) * LinearSpindlePitch / 1000 * OneMetreInInches;
            result = Math.Round(result, 4);
            break;
          }
      }

      // Division by the gear ratio after rounding, the same order as for position and velocity.
      result = result / (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);
      return result;
    }

    /// <summary>
    /// Inverse of the acceleration drive converter; values are taken to counts per second squared,
    /// multiplied by the gear ratio and rounded to nearest by Convert.ToInt32.
    /// </summary>
    public static int ConvertAccelerationSourceToDriveUnits(double acc, int sourceUnit)
    {
      if (sourceUnit == -1)
      {
        sourceUnit = (int)UManager.ActualAccelerationUnit;
      }

      double result = 0.0;
      switch (sourceUnit)
      {
        case ((int)AccelerationUnits.CountsPerSecondSquared):
          {
            result = acc;
            break;
          }
        case ((int)AccelerationUnits.DegreesPerSecondSquared):
          {
            result = (acc * StandardCountsPerRevolution) / 360;
            break;
          }
        case ((int)AccelerationUnits.RadiansPerSecondSquared):
          {
            result = (acc * StandardCountsPerRevolution) / (2 * Math.PI);
            break;
          }
        case ((int)AccelerationUnits.RevolutionsPerSecondSquared):
          {
            result = acc * StandardCountsPerRevolution;
            break;
          }
        case ((int)AccelerationUnits.MillimeterPerSecondSquared):
          {
            result = (acc * StandardCountsPerRevolution) / LinearSpindlePitch;
            break;
          }
        case ((int)AccelerationUnits.MeterPerSecondSquared):
          {
            result = ((acc * StandardCountsPerRevolution) / LinearSpindlePitch) * 1000;
            break;
          }
        case ((int)AccelerationUnits.MicrometerPerSecondSquared):
          {
            result = (acc * StandardCountsPerRevolution) / LinearSpindlePitch / 1000;
            break;
          }
        case ((int)AccelerationUnits.InchPerSecondSquared):
          {
            result = ((acc * StandardCountsPerRevolution) / LinearSpindlePitch * 1000) / OneMetreInInches;
            break;
          }
      }

      result = result * (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);

      return Convert.ToInt32(result);
    }

    /// <summary>
    /// Drive voltage is in millivolts; no gear ratio is applied, and an unknown unit returns 0.0.
    /// </summary>
    private static double ConvertVoltageDriveToTargetUnits(int v, int targetUnit)
    {
      if (targetUnit == -1)
      {
        targetUnit = (int)UManager.ActualVoltageUnit;
      }

      double result = 0.0;
      switch (targetUnit)
      {
        case ((int)VoltageUnits.Volts):
          {
            // Dividing by 1000.0 keeps the fraction: 12340 mV gives 12.34 V, whereas v / 1000
            // would use integer division.
            result = v / 1000.0;
            result = Math.Round(result, 2);
            break;
          }

        case ((int)VoltageUnits.Millivolts):
          {
            result = v;
            break;
          }
      }

      return result;
    }

    /// <summary>
    /// Unlike the motion converters, the result is made with an int cast, which truncates toward
    /// zero instead of rounding: 1.7 mV becomes 1 and -1.7 mV becomes -1.
    /// </summary>
    public static int ConvertVoltageSourceToDriveUnits(double volt, int sourceUnit)
    {
      if (sourceUnit == -1)
      {
        sourceUnit = (int)UManager.ActualVoltageUnit;
      }

      int result = 0;
      switch (sourceUnit)
      {
        case ((int)VoltageUnits.Volts):
          {
            // 12.5 V becomes 12500 mV; the product is truncated, not rounded.
            result = (int)(volt * 1000);
            break;
          }

        case ((int)VoltageUnits.Millivolts):
          {
            result = (int)volt;
            break;
          }
      }

      return result;
    }

    /// <summary>
    /// Drive current is in milliamperes; amperes are rounded to two places, milliamperes passed
    /// through, anything else returns 0.0.
    /// </summary>
    private static double ConvertCurrentDriveToTargetUnits(int v, int targetUnit)
    {
      if (targetUnit == -1)
      {
        targetUnit = (int)UManager.ActualCurrentUnit;
      }

      double result = 0.0;
      switch (targetUnit)
      {
        case ((int)CurrentUnits.Amperes):
          {
            result = v / 1000.0;
            result = Math.Round(result, 2);
            break;
          }

        case ((int)CurrentUnits.MilliAmperes):
          {
            result = v;
            break;
          }
      }

      return result;
    }

    /// <summary>
    /// Amperes are scaled by 1000 and truncated toward zero; milliamperes are only truncated; an
    /// unknown unit returns 0.
    /// </summary>
    public static int ConvertCurrentSourceToDriveUnits(double curr, int sourceUnit)
    {
      if (sourceUnit == -1)
      {
        sourceUnit = (int)UManager.ActualCurrentUnit;
      }

      int result = 0;
      switch (sourceUnit)
      {
        case ((int)CurrentUnits.Amperes):
          {
            result = (int)(curr * 1000);
            break;
          }

        case ((int)CurrentUnits.MilliAmperes):
          {
            result = (int)curr;
            break;
          }
      }

      return result;
    }

    /// <summary>
    /// Drive temperature is in degrees Celsius; results are not rounded and an unknown unit returns
    /// 0.0.
    /// </summary>
    private static double ConvertTemperatureDriveToTargetUnits(int v, int targetUnit)
    {
      if (targetUnit == -1)
      {
        targetUnit = (int)UManager.ActualTemperatureUnit;
      }

      double result = 0.0;
      switch (targetUnit)
      {
        case ((int)TemperatureUnits.Celsius):
          {
            result = v * 1;
            break;
          }

        case ((int)TemperatureUnits.Fahrenheit):
          {
            // 9.0 forces floating-point maths: 100 °C gives 212.0 °F, and 37 °C gives 98.6 rather
            // than an integer-division result.
            result = (v * 9.0 / 5) + 32;
            break;
          }

        case ((int)TemperatureUnits.Kelvin):
          {
            // 100 °C gives 373.15 K.
            result = v + 273.15;
            break;
          }
      }

      return result;
    }

    /// <summary>
    /// Inverse of the temperature converter, truncating toward zero; Celsius and any unrecognised
    /// unit fall to the default branch.
    /// </summary>
    public static int ConvertTemperatureSourceToDriveUnits(double temp, int sourceUnit)
    {
      if (sourceUnit == -1)
      {
        sourceUnit = (int)UManager.ActualTemperatureUnit;
      }

      int result = 0;
      switch (sourceUnit)
      {
        case ((int)TemperatureUnits.Fahrenheit):
          {
            // 212 °F gives (180 * 5) / 9 = 100 °C; 100 °F gives 37.77… and is cut to 37.
            result = (int)(((temp - 32) * 5) / 9);
            break;
          }

        case ((int)TemperatureUnits.Kelvin):
          {
            // 300 K gives 26.85 and is truncated to 26 °C.
            result = (int)(temp - 273.15);
            break;
          }

        // Celsius and every other unit value land here, so an out-of-range unit is still treated
        // as Celsius rather than returning 0.
        default:
          {
            result = (int)temp;
            break;
          }

      }

      return result;
    }


    /// <summary>
    /// The unit is matched by integer value against TemperatureUnits members: a force unit whose
    /// value equals Celsius passes v through, one equal to Fahrenheit gets v * 9 / 5 + 32, and any
    /// other value returns 0.0.
    /// </summary>
    private static double ConvertForceDriveToTargetUnits(int v, int targetUnit)
    {
      if (targetUnit == -1)
      {
        targetUnit = (int)UManager.ActualForceUnit;
      }

      double result = 0.0;
      switch (targetUnit)
      {
        // Matches whichever ForceUnits value has the same integer as TemperatureUnits.Celsius.
        case ((int)TemperatureUnits.Celsius):
          {
            result = v * 1;
            break;
          }

        case ((int)TemperatureUnits.Fahrenheit):
          {
            result = (v * 9.0 / 5) + 32;
            break;
          }
      }

      return result;
    }


    /// <summary>
    /// Matches the force unit's integer against TemperatureUnits values; the two matching branches
    /// apply offset formulas, and every other value is only truncated to int.
    /// </summary>
    public static int ConvertForceSourceToDriveUnits(double force, int sourceUnit)
    {
      if (sourceUnit == -1)
      {
        sourceUnit = (int)UManager.ActualForceUnit;
      }

      int result = 0;
      switch (sourceUnit)
      {
        // A unit equal in value to Celsius gets (force - 32) * 5 / 9, truncated: 212 gives 100.
        case ((int)TemperatureUnits.Celsius):
          {
            result = (int)(((force - 32) * 5) / 9);
            break;
          }

        case ((int)TemperatureUnits.Fahrenheit):
          {
            result = (int)(force - 273.15);
            break;
          }

        default:
          {
            result = (int)force;
            break;
          }

      }

      return result;
    }

    /// <summary>
    /// Same matching as the force converter, by integer value against the three TemperatureUnits
    /// members; values equal to Celsius, Fahrenheit or Kelvin get pass-through, the 9/5 + 32
    /// formula or +273.15, others 0.0.
    /// </summary>
    private static double ConvertTorqueDriveToTargetUnits(int v, int targetUnit)
    {
      if (targetUnit == -1)
      {
        targetUnit = (int)UManager.ActualTorqueUnit;
      }

      double result = 0.0;
      switch (targetUnit)
      {
        case ((int)TemperatureUnits.Celsius):
          {
            result = v * 1;
            break;
          }

        case ((int)TemperatureUnits.Fahrenheit):
          {
            result = (v * 9.0 / 5) + 32;
            break;
          }

        case ((int)TemperatureUnits.Kelvin):
          {
            result = v + 273.15;
            break;
          }
      }

      return result;
    }


    /// <summary>
    /// Matches the torque unit's integer against TemperatureUnits values, applying the same offset
    /// formulas as the force converter; every other value is truncated to int.
    /// </summary>
    public static int ConvertTorqueSourceToDriveUnits(double torque, int sourceUnit)
    {
      if (sourceUnit == -1)
      {
        sourceUnit = (int)UManager.ActualTorqueUnit;
      }

      int result = 0;
      switch (sourceUnit)
      {
        // A unit equal in value to Celsius gets (torque - 32) * 5 / 9, truncated toward zero.
        case ((int)TemperatureUnits.Celsius):
          {
            result = (int)(((torque - 32) * 5) / 9);
            break;
          }

        case ((int)TemperatureUnits.Fahrenheit):
          {
            result = (int)(torque - 273.15);
            break;
          }

        default:
          {
            result = (int)torque;
            break;
          }

      }

      return result;
    }

    #endregion
    #endregion
  }
}
