/*
 * Describes one write filter exclusion as a type plus a path, and raises PropertyChanged from each
 * setter on every assignment, even when the value is unchanged. Equality and hashing treat two
 * exclusions as the same when their types match and their paths match ignoring case.
 */
using System.ComponentModel;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter
{
    public class Exclusion : INotifyPropertyChanged
    {
        private ExclusionType _type;
        public ExclusionType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Type"));
            }
        }

        private string _path;
        public string Path
        {
            get
            {
                return _path;
            }
            set
            {
                _path = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Path"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Compares Path with an ordinal case-insensitive comparison and Type exactly. If obj is
        /// not an Exclusion, or its Path is null, this falls back to reference equality, so two
        /// exclusions with null paths are equal only when they are the same object.
        /// </summary>
        public override bool Equals(object obj)
        {
            var e = (obj as Exclusion);
            if (e == null || e.Path == null)
            {
                return base.Equals(obj);
            }
            return e.Path.Equals(this.Path, System.StringComparison.OrdinalIgnoreCase) && e.Type == this.Type;
        }


        public override int GetHashCode()
        {
            unchecked
            {
                // Starts from 13*7 = 91, adds the case-insensitive path hash (0 for a null or
                // empty path), multiplies by 7 and adds the type hash. The unchecked block lets
                // this wrap on overflow. Paths that differ only in case hash alike, which matches
                // Equals.
                return ((13 * 7) + (string.IsNullOrEmpty(this.Path) ? 0 : System.StringComparer.OrdinalIgnoreCase.GetHashCode(this.Path))) * 7 + this.Type.GetHashCode();
            }
        }

    }
}
