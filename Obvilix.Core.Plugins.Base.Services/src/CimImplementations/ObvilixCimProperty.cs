/*
 * Wraps one CIM property. Its name is read from the library property, while its value and type are
 * the ones captured at construction.
 */
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

namespace Obvilix.Core.Plugins.Base.Services.CimImplementations
{
    internal class ObvilixCimProperty : IObvilixCimProperty
    {
        private Microsoft.Management.Infrastructure.CimProperty _property;
        private object _originalValue;

        private ObvilixCimProperty() { }

        public ObvilixCimProperty(Microsoft.Management.Infrastructure.CimProperty property)
        {
            _property = property;

            // An embedded instance value is wrapped in ObvilixCimInstance, which in turn wraps
            // that instance's own properties. Nested objects are therefore reached through the
            // same interfaces.
            if(property.CimType == Microsoft.Management.Infrastructure.CimType.Instance)
            {
                Value = new ObvilixCimInstance(property.Value as Microsoft.Management.Infrastructure.CimInstance, false);
            }
            else
            {
                Value = property.Value;
            }
            
            // Captured after the wrapping step, so it holds the same object that Value starts
            // with.
            _originalValue = Value;   
            CimType = (ObvilixCimType)property.CimType;
        }

        public string Name
        {
            get
            {
                return _property.Name;
            }
        }
        public object Value { get; set; }

        public ObvilixCimType CimType { get; private set; }
    }
}
