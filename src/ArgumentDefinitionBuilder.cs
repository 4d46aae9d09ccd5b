/*
 * Collects an argument's name, description, switches, flag setting and default values through
 * chained setters that each return the same builder, then turns them into a CommandArgument when
 * Build is called. Setters can be called in any order and repeated. Scalar settings keep the last
 * value given. Switches and defaults accumulate, and Build removes duplicates from both.
 */
using System.Collections.Generic;
using System.Linq;

namespace Petabridge.Cmd
{
    /// <summary>
    /// Used for building <see cref="CommandArgument"/> instances
    /// </summary>
    public sealed class ArgumentDefinitionBuilder
    {
        /// <summary>
        /// Only non-empty strings reach this list, so a stored default is never null or "".
        /// </summary>
        private readonly List<string> _defaultValues = new List<string>();
        private readonly List<string> _switches = new List<string>();
        private bool _allowMultiple;

        private string _description;
        private bool _isFlag;
        private bool _isMandatory;
        private string _name;

        public ArgumentDefinitionBuilder WithName(string name)
        {
            _name = name;
            return this;
        }

        public ArgumentDefinitionBuilder WithDescription(string description)
        {
            _description = description;
            return this;
        }

        /// <summary>
        /// Repeated calls add more switches; the same switch added twice is collapsed to one by
        /// Build.
        /// </summary>
        public ArgumentDefinitionBuilder WithSwitch(string switchSymbol)
        {
            _switches.Add(switchSymbol);
            return this;
        }

        public ArgumentDefinitionBuilder IsMandatory(bool isMandatory)
        {
            _isMandatory = isMandatory;
            return this;
        }

        public ArgumentDefinitionBuilder AllowMultiple(bool allowMultiple)
        {
            _allowMultiple = allowMultiple;
            return this;
        }

        /// <summary>
        /// If a value is treated as a "flag," then only its presence in the argument is
        /// evaluated and its value will be <see cref="string.Empty"/>
        /// </summary>
        public ArgumentDefinitionBuilder TreatAsFlag(bool flagTreatment)
        {
            _isFlag = flagTreatment;
            return this;
        }

        /// <summary>
        /// Null or empty values are dropped without error rather than stored.
        /// </summary>
        public ArgumentDefinitionBuilder WithDefaultValue(string defaultValue)
        {
            if (!string.IsNullOrEmpty(defaultValue))
                _defaultValues.Add(defaultValue);
            return this;
        }

        /// <summary>
        /// A null array is ignored and each null or empty entry is skipped, so
        /// WithDefaultValues("a", "", "a") stores "a" twice until Build reduces it to one.
        /// </summary>
        public ArgumentDefinitionBuilder WithDefaultValues(params string[] defaultValues)
        {
            if (defaultValues != null)
            {
                foreach (var defaultValue in defaultValues.Where(x => !string.IsNullOrEmpty(x)))
                    _defaultValues.Add(defaultValue);
            }
            return this;
        }

        public CommandArgument Build()
        {
            // Distinct keeps the first occurrence of each value in insertion order; a name that
            // was never set is passed on as null.
            return new CommandArgument(_name, _switches.Distinct().ToArray(), _description, _isMandatory,
                _allowMultiple, _isFlag, _defaultValues.Distinct().ToArray());
        }
    }
}
