/*
 * Defines timer modes and a settings object for one digital output, holding a channel number, a
 * label, on and off delays, a timer mode and a count, grouped by Category for designer display.
 */
using System.ComponentModel;

namespace TeldeVik
{
    public enum timer
    {
        /// <summary>
        /// Normal is 1, so OneShot is 2, PWM is 3 and 0 names no mode.
        /// </summary>
        Normal = 1,
        OneShot,
        PWM
    }

	[Description("Digial Output Settings")]
    public class SettingDOUT
    {
	    /// <summary>
	    /// The initial values equal the DefaultValue attributes below, which keeps a fresh object
	    /// showing as unmodified in designers.
	    /// </summary>
	    int output = 1;
	    string label = "DOUT";
	    timer timerType = timer.Normal;
	    int ton = 0;
	    int toff = 0;
	    int timerCount = 0;

        // Default Settings
	    [Category("Default")]
	    [DefaultValue(1)]
	    public int Output
	    {
		    get { return output; }
		    set { output=value; }
	    }
	    [Category("Default")]
	    [DefaultValue("DOUT")]
	    public string Label
	    {
		    get { return label; }
		    set { label=value; }
	    }

        // Timer Settings
	    [Category("Timer")]
	    [DefaultValue(0)]
	    public int TimeDelayOn
	    {
		    get { return ton; }
		    set { ton=value; }
	    }
	    [Category("Timer")]
	    [DefaultValue(0)]
	    public int TimeDelayOff
	    {
		    get { return toff; }
		    set { toff=value; }
	    }
	    [Category("Timer")]
	    [DefaultValue(timer.Normal)]
	    public timer TimerType
	    {
		    get { return timerType; }
		    set { timerType=value; }
	    }
	    [Category("Timer")]
	    [DefaultValue(0)]
	    public int TimerCount
	    {
		    get { return timerCount; }
		    set { timerCount=value; }
	    }
    }
}
