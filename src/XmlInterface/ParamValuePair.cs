using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface
{
    /// <summary>
    /// Contains result of the device's capabilities requested by the driver.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ParamValuePairResponse))]
    public class ParamValuePair : ICloneable
    {
        /// <summary>
        /// Number of an EntityCaps's multiple instances. Example, the stream number.
        /// </summary>
        [XmlAttribute]
        public int Num { get; set; }

        /// <summary>
        /// Indicates whether <see cref="Num"/> was specified.
        /// </summary>
        [XmlIgnore]
        public bool NumSpecified { get; set; }

        /// <summary>
        /// Access parameter as <see cref="ParameterType"/> type.
        /// </summary>
        [XmlIgnore]
        public ParameterType ParamEnum
        {
            // Unlike ConvertStringToEnum, this parse is case-sensitive, and any unknown name
            // yields Unknown rather than throwing.
            get
            {
                ParameterType pt;
                // Enum.TryParse also accepts numeric strings, so "5" maps to member 5 even when no
                // member has that value.
                return Enum.TryParse(Param, out pt)
                    ? pt
                    : ParameterType.Unknown;
            }
            // Stores the enum name, so the serialized Param attribute holds text such as a member
            // name rather than a number.
            set { Param = value.ToString(); }
        }

        /// <summary>
        /// String containing the type (indexing) of a given capability that is indexed per entity (a resolution, a bit rate units, PTZ, etc.)
        /// </summary>
        [XmlAttribute]
        public string Param { get; set; } = string.Empty;

        /// <summary>
        /// String containing the serialized form of the value of a given capability associated with the preceding field type.
        /// </summary>
        [XmlAttribute]
        public string Value { get; set; } = string.Empty;

        /// <summary>
        /// Default parameter for Xml Serialization.
        /// </summary>
        public ParamValuePair()
        {
        }

        /// <summary>
        /// Boolean parameter constructor
        /// </summary>
        public ParamValuePair(ParameterType param, bool value)
            : this(param, value.ToString(CultureInfo.InvariantCulture))
        {
        }

        /// <summary>
        /// GUID constructor
        /// </summary>
        public ParamValuePair(ParameterType param, Guid guid) : this(param, guid.ToString("B"))
        {            
        }

        /// <summary>
        /// Double constructor
        /// </summary>
        public ParamValuePair(ParameterType param, double value)
            : this(param, value.ToString(CultureInfo.InvariantCulture))
        {
        }

        /// <summary>
        /// Constructor with <see cref="Num"/> parameter
        /// </summary>
        public ParamValuePair(ParameterType param, int num, bool value)
            : this(param, num, value.ToString(CultureInfo.InvariantCulture))
        {
        }

        /// <summary>
        /// Constructor with <see cref="Num"/> parameter
        /// </summary>
        public ParamValuePair(ParameterType param, int num, double value)
            : this(param, num, value.ToString(CultureInfo.InvariantCulture))
        {
        }

        /// <summary>
        /// Constructor with <see cref="Num"/> parameter
        /// </summary>
        public ParamValuePair(ParameterType param, int num, int value)
            : this(param, num, value.ToString())
        {
        }

        /// <summary>
        /// Constructor with <see cref="Num"/> parameter
        /// </summary>
        public ParamValuePair(ParameterType param, int num, string value)
        {
            // Num is set together with NumSpecified = true so the Num attribute is written by
            // XmlSerializer; the constructors without num leave it omitted.
            ParamEnum = param;
            Value = value;
            NumSpecified = true;
            Num = num;
        }

        /// <summary>
        /// Constructor that takes an integer as parameter
        /// </summary>
        public ParamValuePair(ParameterType param, int value) : this(param, value.ToString())
        {
        }

        /// <summary>
        /// Constructor taking a string value as parameter.
        /// </summary>
        public ParamValuePair(ParameterType param, string value)
        {
            // NumSpecified stays false here, so Num stays 0 and is not serialized.
            ParamEnum = param;
            Value = value;
        }

        /// <summary>
        /// Copy Ctor
        /// </summary>
        public ParamValuePair(ParamValuePair param)
        {
            // Param is copied as the raw string, not through ParamEnum, so names this build does
            // not know survive the copy.
            this.Param = param.Param;
            this.Value = param.Value;
            this.NumSpecified = param.NumSpecified;
            this.Num = param.Num;
        }

        /// <summary>
        /// Converts an integer securely to our now exposed as user friendly strings enum type. In case the integer is unknown to this dll version, we default to Unknown
        /// </summary>
        /// <param name="val">int to convert</param>
        /// <returns>parsed enum, or 'Unknown' if the ParameterType is unknown</returns>
        public static ParameterType ConvertIntToEnum(int val)
        {
            return ConvertStringToEnum(val.ToString());
        }

        /// <summary>
        /// Converts a string securely to our now exposed as user friendly strings enum type. 
        /// In case the string is unknown to this dll version, we default to Unknown
        /// </summary>
        /// <param name="str">string to convert</param>
        /// <returns>parsed enum, or 'Unknown' if the parameter type is unknown</returns>
        public static ParameterType ConvertStringToEnum(string str)
        {
            ParameterType parameterType;
            // ignoreCase is true, so "resolution" and "Resolution" resolve to the same member.
            return Enum.TryParse(str, true, out parameterType) && Enum.IsDefined(typeof(ParameterType), parameterType)
                ? parameterType
                : ParameterType.Unknown;
        }

        #region Utility Functions

        /// <summary>
        /// Provides a string representation of this object.
        /// </summary>
        public override string ToString()
        {
            return Param + " = " + Value;
        }

        /// <summary>
        /// Creates a copy of this instance. 
        /// </summary>
        public Object Clone()
        {
            // All four fields are value types or immutable strings, so this copy is fully
            // independent of the source.
            return new ParamValuePair(this);
        }

        /// <summary>
        /// Tests if the two parameters/value pair have the same parameter's name and number.
        /// </summary>
        /// <param name="other">Parameter to test with.</param>
        public bool IsSameParam(ParamValuePair other)
        {
            // Compares Num even when NumSpecified is false; such pairs carry Num 0 and match a
            // specified Num of 0.
            return Param == other.Param && Num == other.Num;
        }

        /// <summary>
        /// Wraps the string value into its boolean type if possible.
        /// </summary>
        /// <param name="rValue">Returned value if successful.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool TryGetBoolValue(ref bool rValue)
        {
            bool val;
            // rValue is left unchanged on failure, which lets callers keep a default they set
            // beforehand.
            if (TryGetValue(out val))
            {
                rValue = val;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps the string value into its double type if possible.
        /// </summary>
        /// <param name="rValue">Returned value if successful.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool TryGetDoubleValue(ref double rValue)
        {
            double val;
            if (TryGetValue(out val))
            {
                rValue = val;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps the string value into its int type if possible.
        /// </summary>
        /// <param name="rValue">Returned value if successful.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool TryGetIntValue(ref int rValue)
        {
            int val;
            if (TryGetValue(out val))
            {
                rValue = val;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps the string value into its T type if possible.
        /// </summary>
        /// <typeparam name="T">Type of the value we're trying to retireve.</typeparam>
        /// <param name="val">Returned value if successful.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool TryGetValue<T>(out T val)
        {
            try
            {
                // The invariant-culture converter parses "1.5" the same on every machine locale;
                // bool accepts "True" or "false" in any case.
                val = (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(this.Value);
            }
            catch
            {
                try
                {
                    // This second attempt runs only after the converter throws; Convert.ChangeType
                    // covers types whose converter cannot read strings.
                    val = (T)Convert.ChangeType(this.Value, typeof(T), CultureInfo.InvariantCulture);
                }
                catch
                {
                    // Catching everything turns any parse failure, including a null Value, into a
                    // false return with default(T).
                    val = default(T);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the string value.
        /// </summary>
        /// <param name="val">Returned value if successful.</param>
        /// <returns>True if successful, false otherwise.</returns>
        public bool TryGetValue(out string val)
        {
            val = this.Value;
            return true;
        }

        #endregion
    }
}
