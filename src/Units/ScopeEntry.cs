namespace MotionControlInterface.Units
{
    /// <summary>
    /// A scope source: the signal's name (shown by the source combo boxes through Name) and the
    /// UnitType its samples are converted with (UnitTyp).
    /// </summary>
    public class ScopeEntry : Unit
    {
        public ScopeEntry(string name, UnitType unit)
            : base(name, unit) { }
    }
}
