/*
 * Supplies a string entered by the user, checked against optional length limits and a regular
 * expression. Each limit or pattern setter recomputes Advanced, and the hard limits and the
 * pattern also announce IsValid. The warning limits only feed Advanced and are not checked by
 * IsValid. GetValue returns the text whether or not it passes.
 */
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
    [DataContract]
    public class CustomStringParameterValueProvider : InputValueProviderBase
    {
        /// <summary>
        /// Zero or negative lengths count as unset. ValidationRegexWarning is not tested here, so
        /// setting only it leaves Advanced false.
        /// </summary>
        private void SetAdvanced()
        {
            if( MaxLength > 0 || MaxLengthWarning > 0 || MinLength > 0 || MinLengthWarning > 0 || !string.IsNullOrEmpty(ValidationRegex) )
            {
                Advanced = true;
                return;
            }

            Advanced = false;
        }

        [DataMember]
        public string DisplayName { get; private set; } = "Textbox";

        [DataMember]
        public string DefaultValue
        {
            get;
            set;
        }

        private bool _advanced;
        [DataMember]
        public bool Advanced
        {
            get { return _advanced; }
            private set
            {
                _advanced = value;
                OnPropertyChanged("Advanced");
            }
        }

        private int _maxLength;

        [DataMember]
        public int MaxLength
        {
            get { return _maxLength; }
            set {
                _maxLength = value;
                // SetAdvanced runs before IsValid is announced, so listeners see Advanced already
                // updated.
                SetAdvanced();
                OnPropertyChanged("IsValid");
            }
        }

        private int _maxLengthWarning;

        [DataMember]
        public int MaxLengthWarning
        {
            get { return _maxLengthWarning; }
            set {
                _maxLengthWarning = value;
                SetAdvanced();
            }
        }

        private int _minLength;

        [DataMember]
        public int MinLength
        {
            get { return _minLength; }
            set {
                _minLength = value;
                SetAdvanced();
                OnPropertyChanged("IsValid");
            }
        }

        private int _minLengthWarning;

        [DataMember]
        public int MinLengthWarning
        {
            get { return _minLengthWarning; }
            set {
                _minLengthWarning = value;
                SetAdvanced();
            }
        }

        private string _validationRegex;

        [DataMember]
        public string ValidationRegex
        {
            get { return _validationRegex; }
            set {
                _validationRegex = value;
                SetAdvanced();
                OnPropertyChanged("IsValid");
            }
        }
        private string _validationRegexWarning;

        [DataMember]
        public string ValidationRegexWarning
        {
            get { return _validationRegexWarning; }
            set {
                _validationRegexWarning = value;
                SetAdvanced();
            }
        }

        private string _value;

        [DataMember]
        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnPropertyChanged("Value");
                OnPropertyChanged("IsValid");
            }
        }

        [IgnoreDataMember]
        public override bool IsValid
        {
            get
            {
                // Starts true and each active rule can only clear it, so the result holds only if
                // every active rule passes.
                bool returnValue = true;
                if (MaxLength > 0)
                {
                    // A positive MaxLength also makes the value required: with MaxLength 5, "abc"
                    // passes, while "" and "abcdef" fail.
                    returnValue &= (!(string.IsNullOrEmpty(Value)) && !(Value.Length > MaxLength));
                }
                // MinLength skips empty text: with MinLength 3 and no MaxLength, "" passes but
                // "ab" fails.
                if (MinLength > 0 && !string.IsNullOrEmpty(Value))
                {
                    returnValue &= Value.Length >= MinLength;
                }
                if (!string.IsNullOrEmpty(ValidationRegex))
                {
                    // Null is matched as an empty string. Regex.IsMatch accepts a match anywhere,
                    // so an unanchored pattern such as \d accepts "a1b". An invalid pattern makes
                    // IsValid throw ArgumentException.
                    returnValue &= Regex.IsMatch(Value ?? string.Empty, ValidationRegex);
                }
                return returnValue;
            }
        }

        public override object GetValue(IChainedOutputParameters outputParameters)
        {
            return Value;
        }

        public override IInputValueProvider Copy()
        {
            // Each limit setter calls SetAdvanced, so the copy's Advanced is recomputed rather
            // than copied.
            return new CustomStringParameterValueProvider()
            {
                DefaultValue = DefaultValue,
                MaxLength = MaxLength,
                MaxLengthWarning = MaxLengthWarning,
                MinLength = MinLength,
                MinLengthWarning = MinLengthWarning,
                Name = Name,
                ValidationRegex = ValidationRegex,
                ValidationRegexWarning = ValidationRegexWarning,
                Value = Value
            };
        }

        public override bool AreEqual(IInputValueProvider obj) {
            CustomStringParameterValueProvider o = obj as CustomStringParameterValueProvider;
            if (o == null) return false;
            if (obj.Name != Name) return false;

            // Only Name and Value decide; limits, patterns and DefaultValue are ignored.
            return Value == o.Value;
        }
    }
}
