/*
 * Holds one manufacturer and model pair with a count. Each assignment raises
 * PropertyChangedExtended with the old and new value, even when the value does not change.
 */
using Obvilix.RightClickTools.WPF.Charts;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.HardwareScan
{
    internal class UniqueModels : INotifyPropertyChangedExtended
    {
        /// <summary>
        /// Not nullable, so a new instance reports the zero value of Device.MFG until Manufacturer
        /// is set.
        /// </summary>
        private Device.MFG _manufacturer;
        private string _model;
        private int _count;

        public Device.MFG Manufacturer
        {
            get => _manufacturer;
            set
            {
                var manufacturerOld = _manufacturer;
                _manufacturer = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(Manufacturer), manufacturerOld, _manufacturer));
            }
        }

        public string Model
        {
            get => _model;
            set
            {
                var modelOld = _model;
                _model = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(Model), modelOld, _model));
            }
        }

        public int Count
        {
            get => _count;
            set
            {
                // Count is a plain int that callers set directly. It starts at 0, and nothing in
                // this class increments it.
                var countOld = _count;
                _count = value;
                PropertyChangedExtended?.Invoke(this, new PropertyChangedExtendedEventArgs(nameof(Count), countOld, _count));
            }
        }

        public event PropertyChangedExtendedEventHandler PropertyChangedExtended;
    }
}
