using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

using CimDatalayer = Microsoft.Management.Infrastructure;

namespace Obvilix.Core.Plugins.Base.Services.CimImplementations
{
    internal class ObvilixCimProperty : IObvilixCimProperty
    {
        private CimDatalayer.CimProperty _property;
        private object _originalValue;

        private ObvilixCimProperty() { }

        public ObvilixCimProperty(CimDatalayer.CimProperty property)
        {
            _property = property;

            if(property.CimType == CimDatalayer.CimType.Instance)
            {
                Value = new ObvilixCimInstance(property.Value as CimDatalayer.CimInstance, false);
            }
            else
            {
                Value = property.Value;
            }
            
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
