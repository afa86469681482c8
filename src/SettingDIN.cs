/*
 * Defines edge and counter choices and a settings object for one digital input, holding a channel
 * number, a label and counter options. System.ComponentModel attributes group and describe the
 * properties for designers such as a property grid.
 */
using System.ComponentModel;

namespace TeldeVik
{
    public enum edge
    {
        /// <summary>
        /// Rising is 1, so Falling is 2 and 0 names no value.
        /// </summary>
        Rising = 1,
        Falling
    }
    public enum counter
    {
        /// <summary>
        /// Up is 1, so Down is 2 and 0 names no value.
        /// </summary>
        Up = 1,
        Down
    }

    [Description("Digial Input Settings")]
    public class SettingDIN
    {
        /// <summary>
        /// Each initializer matches its property's DefaultValue, so a new object shows every
        /// property as default; changing only one makes designers treat the value as modified.
        /// </summary>
        int input = 1;
        string label = "DIN";
        counter counterType = counter.Up;
        edge counterEdge = edge.Rising;
        edge resetEdge = edge.Rising;
        int resetValue = 0;

        // Default Settings
        [Category("Default")]
        [DefaultValue(1)]
        public int Inout
        {
            get { return input; }
            set { input=value; }
        }
        [Category("Default")]
        [DefaultValue("DIN")]
        public string Label
        {
            get { return label; }
            set { label=value; }
        }

        // Counter Settings
        [Category("Counter")]
        [DefaultValue(counter.Up)]
        public counter CounterType
        {
            get { return counterType; }
            set { counterType=value; }
        }
        [Category("Counter")]
        [DefaultValue(edge.Rising)]
        public edge CounterEdge
        {
            get { return counterEdge; }
            set { counterEdge=value; }
        }
        [Category("Counter")]
        [DefaultValue(edge.Rising)]
        public edge ResetEdge
        {
            get { return resetEdge; }
            set { resetEdge=value; }
        }
        [Category("Counter")]
        [DefaultValue(0)]
        public int ResetValue
        {
            get { return resetValue; }
            set { resetValue=value; }
        }
    }
}
