using Lantedor.DeviceIntegration.UnitDrivers.Interfaces.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface
{
    /// <summary>
    /// XmlInclude lets response pairs stored in this container serialize with their own type and
    /// Error attribute.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(ParamValuePairResponse))]
    public class ParamValuePairContainer : List<ParamValuePair>
    {
        public ParamValuePair this[int i]
        {
            get { return base[i]; }
            set { base[i] = value; }
        }
        /// <summary>
        /// Returns null rather than throwing when the type is absent, unlike the int indexer.
        /// </summary>
        public ParamValuePair this[ParameterType type] => GetPairOfType(type);

        //Shortcut method to check if one of the param in the list satisfies an expression.
        //It is recommended to define the expression as a lambda or an anonymous delegate
        //Example:  List.CheckParameter(ParameterType.Mode, mode => mode == 2);
        public bool CheckParameter<T>(ParameterType type, ConditionDelegate<T> condition)
        {
            // A null condition makes the check false even when the value is present and parses.
            // The condition runs only after both lookups succeed.
            return (TryGetValue(type, out ParamValuePair pair)) &&
                   (pair.TryGetValue<T>(out T val)) &&
                   (condition != null && condition(val));
        }

        /// <summary>
        /// Overload method to execute the condition operation only on the pairs with the corresponding num.
        /// This wille be use for sub unit so that checking IsDisabled for subUnit "1" would not return the same result as if it were checking
        /// the paramValuePair of subUnit "0"
        /// </summary>
        public bool CheckParameter<T>(ParameterType type, int num, ConditionDelegate<T> condition)
        {
            return (TryGetValue(type, num, out ParamValuePair pair)) &&
                   (pair.TryGetValue<T>(out T val)) &&
                   (condition != null && condition(val));
        }

        //Shortcut method to check if the list contains the parameter of certain type.
        public bool Contains(ParameterType type)
        {
            return GetPairOfType(type) != null;
        }

        /// <summary>
        /// Same as above overload but with pairs having the same num as method params.
        /// </summary>
        public bool Contains(ParameterType type, int num)
        {
            return GetPairOfType(type, num) != null;
        }

        public bool ContainsSameEnumAndNumber(ParamValuePair pair) => this.Any<ParamValuePair>(pair.IsSameParam);

        //Shortcut method to synchronize two containers
        //It will remove all elements from the current destinationlist and add a copy of the elements from sourceList
        public void DeepCopyFrom(ParamValuePairContainer sourceList)
        {
            // The list is cleared before reading the source, so passing this container as
            // sourceList leaves it empty. A null sourceList throws only after the clear.
            Clear();
            foreach (var pair in sourceList)
            {
                // If Clone returns something that is not a ParamValuePair, the cast yields null
                // and a null entry is added.
                Add(pair.Clone() as ParamValuePair);
            }
        }

        //Shortcut method to find the pair element of certain type
        public ParamValuePair GetPairOfType(ParameterType type)
        {
            // The first pair of this type wins whatever its Num, so with sub units this returns
            // the first one in list order and later duplicates are never seen.
            return this.FirstOrDefault(p => p.ParamEnum.Equals(type));
        }

        /// <summary>
        /// Overload method which will fetch the pair with the same type and num as method parameters.
        /// </summary>
        public ParamValuePair GetPairOfType(ParameterType type, int num)
        {
            // Both type and Num must match, so a sub unit "1" lookup never returns the pair of sub
            // unit "0".
            return this.FirstOrDefault(p => p.ParamEnum.Equals(type) && p.Num.Equals(num));
        }

        public void RemoveAll(params ParameterType[] type)
        {
            // Calling this with no types removes nothing. The call inside goes to List.RemoveAll
            // with a predicate, not back to this overload.
            RemoveAll(pvp => type.Contains<ParameterType>(pvp.ParamEnum));
        }

        public bool TryGetStringValue(ParameterType type, out string value)
        {
            value = (GetPairOfType(type))?.Value;
            // An empty string counts as not found, though the pair itself may exist.
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// These methods will return the value of the param if it exists.
        /// </summary>
        public bool TryGetValue(ParameterType type, out bool val)
        {
            // On a false return the out value keeps this default, whether the type was absent or
            // its value did not convert.
            val = false;
            return TryGetValue(type, out ParamValuePair pair) && pair.TryGetValue(out val);
        }

        /// <summary>
        /// These methods will return the value of the param if it exists.
        /// </summary>
        public bool TryGetValue(ParameterType type, out float val)
        {
            val = 0f;
            return TryGetValue(type, out ParamValuePair pair) && pair.TryGetValue(out val);
        }

        /// <summary>
        /// These methods will return the value of the param if it exists.
        /// </summary>
        public bool TryGetValue(ParameterType type, out double val)
        {
            val = 0d;
            return TryGetValue(type, out ParamValuePair pair) && pair.TryGetValue(out val);
        }

        /// <summary>
        /// These methods will return the value of the param if it exists.
        /// </summary>
        public bool TryGetValue(ParameterType type, out int val)
        {
            val = 0;
            return TryGetValue(type, out ParamValuePair pair) && pair.TryGetValue(out val);
        }

        /// <summary>
        /// These methods will return the value of the param if it exists.
        /// </summary>
        public bool TryGetValue(ParameterType type, out uint val)
        {
            val = 0;
            return TryGetValue(type, out ParamValuePair pair) && pair.TryGetValue(out val);
        }

        /// <summary>
        /// These methods will return the value of the param if it exists.
        /// </summary>
        public bool TryGetValue(ParameterType type, out ParamValuePair rPair)
        {
            rPair = GetPairOfType(type);
            return (rPair != null);
        }

        /// <summary>
        /// These methods will return the value of the param if it exists.
        /// </summary>
        public bool TryGetValue(ParameterType type, out string val)
        {
            val = string.Empty;
            return TryGetValue(type, out ParamValuePair pair) && pair.TryGetValue(out val);
        }

        ///<summary>
        ///Returns the param value as a list of string.
        ///(Useful if the value is something like: val1,val2,val3,val4,etc...)
        ///</summary>
        public bool TryGetValueList(ParameterType type, out List<string> rValueList)
        {
            bool retVal = false;
            rValueList = new List<string>();
            if (TryGetStringValue(type, out string value))
            {
                // Items are not trimmed and empty items are kept: "a, b,,c" gives "a", " b", ""
                // and "c".
                rValueList = value.Split(',').ToList<string>();
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// These methods will return the value of the param if it exists.
        /// </summary>
        public bool TryGetValue(ParameterType type, out Guid val)
        {
            val = Guid.Empty;
            return TryGetValue(type, out ParamValuePair pair) && pair.TryGetValue(out val);
        }

        /// <summary>
        /// This overload will return the pair element of the list with a corresponding type
        /// AND num to the method paramters.
        /// </summary>
        public bool TryGetValue(ParameterType type, int num, out ParamValuePair rPair)
        {
            rPair = GetPairOfType(type, num);
            return (rPair != null);
        }

        /// <summary>
        /// All those methods will update the first item in the list that has this specific type of value.
        /// If no value exists, it will add a new one to the list.
        /// </summary>
        public void UpdateOrAdd(ParameterType type, bool value)
        {
            // Invariant culture keeps the text the same on every machine, e.g. 1.5 is written as
            // "1.5" and never "1,5".
            UpdateOrAdd(type, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A null value leaves any existing pair of this type untouched instead of clearing it.
        /// </summary>
        public void UpdateOrAddIfNotNull(ParameterType type, bool? value)
        {
            if (value != null)
            {
                UpdateOrAdd(type, (bool)value);
            }
        }

        public void UpdateOrAdd(ParameterType type, double value)
        {
            UpdateOrAdd(type, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public void UpdateOrAddIfNotNull(ParameterType type, double? value)
        {
            if (value.HasValue)
            {
                UpdateOrAdd(type, (double)value);
            }
        }

        public void UpdateOrAdd(ParameterType type, int value)
        {
            UpdateOrAdd(type, value.ToString());
        }

        public void UpdateOrAddIfNotNull(ParameterType type, int? value)
        {
            if (value != null)
            {
                UpdateOrAdd(type, (int)value);
            }
        }

        public void UpdateOrAdd(ParameterType type, string value)
        {
            // This updates the first pair of the type whatever its Num, and a new pair is created
            // with the two-argument constructor.
            var parm = GetPairOfType(type);
            if (parm != null)
            {
                parm.Value = value;
            }
            else
            {
                Add(new ParamValuePair(type, value));
            }
        }

        public void UpdateOrAdd(ParameterType type, int num, uint value)
        {
            UpdateOrAdd(type, num, value.ToString());
        }
        public void UpdateOrAdd(ParameterType type, int num, string value)
        {
            var parm = GetPairOfType(type, num);
            if (parm != null)
            {
                parm.Value = value;
            }
            else
            {
                Add(new ParamValuePair(type, num, value));
            }
        }

        public void UpdateOrAdd(ParameterType type, Guid value)
        {
            // Format "B" writes the Guid inside braces, as {00000000-0000-0000-0000-000000000000}.
            UpdateOrAdd(type, value.ToString("B"));
        }

        /// <summary>
        /// Only null is skipped here, so an empty string still overwrites the stored value.
        /// </summary>
        public void UpdateOrAddIfNotNull(ParameterType type, string value)
        {
            if (value != null)
            {
                UpdateOrAdd(type, value);
            }
        }
        /// <summary>
        /// Unlike UpdateOrAddIfNotNull, this also skips empty strings, which would otherwise read
        /// as not found through TryGetStringValue.
        /// </summary>
        public void UpdateOrAddStringIfNotNullOrEmpty(ParameterType type, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                UpdateOrAdd(type, value);
            }
        }

        public void UpdateOrAdd(ParameterType type, uint value)
        {
            UpdateOrAdd(type, value.ToString());
        }

        public void UpdateOrAddIfNotNull(ParameterType type, uint? value)
        {
            if (value != null)
            {
                UpdateOrAdd(type, (uint)value);
            }
        }

        public bool TryAdd(ParamValuePair pvp) {
            // A null pair throws instead of returning false, so only failures after this point are
            // folded into false.
            ThrowIfArgumentNull(pvp, nameof(pvp));

            try
            {
                // Presence is judged by ParamEnum alone, so a pair with the same type but a
                // different Num still makes this return false and nothing is added.
                var retVal = !Contains(pvp.ParamEnum);
                if (retVal)
                    Add(new ParamValuePair(pvp.ParamEnum, pvp.Value) { Num = pvp.Num, NumSpecified = pvp.NumSpecified });
                return retVal;
            }
            catch
            {
                // Any exception from the check or the add ends up here and is reported as a plain
                // false, the same as an existing type.
                return false;
            }
        }

        private static void ThrowIfArgumentNull(ParamValuePair pvp, string pvpName)
        {
            if (pvp == null)
                throw new ArgumentNullException(pvpName, $"Parameter {pvpName} cannot be null.");
        }
    }
}
