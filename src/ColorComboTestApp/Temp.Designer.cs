namespace ColorComboTestApp {
    
    /// <summary>
    /// The delegate used by the ColorChanged event.
    /// </summary>
    public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);
}
