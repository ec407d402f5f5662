/*
 * Wraps a CIM instance, indexes each of its properties by name as an ObvilixCimProperty, and
 * builds a WMI-style object path from the server, namespace, class name and key properties. All of
 * this is done once, in the constructor. The indexer returns null for an unknown name, and
 * TryGetValue adds a type check on the value. Disposing the wrapper disposes the wrapped library
 * instance.
 */
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.Core.Plugins.Base.Services.CimImplementations
{
    internal class ObvilixCimInstance : IObvilixCimInstance
    {
        public Microsoft.Management.Infrastructure.CimInstance CimInstance { get; private set; }

        /// <summary>
        /// True for instances that CreateLocalInstance builds on the client only, and false for
        /// instances that come back from a session.
        /// </summary>
        public bool ClientOnly { get; private set; }
        public string Path { get; set; }

        public string ClassName
        {
            get
            {
                return CimInstance?.CimClass?.CimSystemProperties?.ClassName;
            }
        }

        public string Namespace
        {
            get
            {
                return CimInstance?.CimClass?.CimSystemProperties?.Namespace;
            }
        }

        private readonly Dictionary<string, IObvilixCimProperty> _properties = new Dictionary<string, IObvilixCimProperty>();

        public ObvilixCimInstance(Microsoft.Management.Infrastructure.CimInstance c, bool clientOnly)
        {
            CimInstance = c;
            ClientOnly = clientOnly;

            PopulateProperties(c);
        }

        /// <summary>
        /// Populates the instance properties from the CimInstance, enhanced to track key properties when building the Path
        /// </summary>        
        private void PopulateProperties(Microsoft.Management.Infrastructure.CimInstance c)
        {            
            // Key-flagged properties are collected in the order the instance lists them, and they
            // appear in Path in that same order.
            List<Microsoft.Management.Infrastructure.CimProperty> keyProperties = new List<Microsoft.Management.Infrastructure.CimProperty>();

            foreach (Microsoft.Management.Infrastructure.CimProperty property in c.CimInstanceProperties)
            {                
                _properties.Add(property.Name, new ObvilixCimProperty(property));

                // A bitwise test is used because Flags can combine several CimFlags values, and
                // only the Key bit matters here.
                if ((((long)property.Flags) & (long)Microsoft.Management.Infrastructure.CimFlags.Key) == (long)Microsoft.Management.Infrastructure.CimFlags.Key)
                {
                    keyProperties.Add(property);
                }
            }

            // Slashes in the namespace become backslashes. For example, server SRV1, namespace
            // root/cimv2 and class Win32_Service give \\SRV1\root\cimv2:Win32_Service.
            this.Path = $@"\\{CimInstance.CimClass.CimSystemProperties.ServerName}\{CimInstance.CimClass.CimSystemProperties.Namespace.Replace(@"/",@"\")}:{CimInstance.CimClass.CimSystemProperties.ClassName}";

            int i = 0;
            foreach (var keyProperty in keyProperties)
            {
                // The first key is joined with a dot and later keys with commas, so keys Name=a
                // and Id=1 append .Name="a",Id="1". Each value is written in its default string
                // form.
                this.Path = this.Path + (i > 0 ? $@",{keyProperty.Name}=""{keyProperty.Value}""" : $@".{keyProperty.Name}=""{keyProperty.Value}""");
                i++;
            }

            // With no key properties the path ends in =@, as in \\SRV1\root\cimv2:MyClass=@.
            if (i == 0)
                this.Path = this.Path + "=@";
        }

        public IObvilixCimProperty this[string itemName]
        {
            get
            {
                // An unknown name gives null instead of throwing.
                if (!_properties.ContainsKey(itemName))
                    return null;

                return _properties[itemName];
            }
        }

        public IEnumerator<IObvilixCimProperty> GetEnumerator()
        {
            return _properties.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _properties.Values.GetEnumerator();
        }

        public void Dispose()
        {
            CimInstance?.Dispose();
        }

        public bool TryGetValue<T>(string propertyName, out T result)
        {
            if(_properties.TryGetValue(propertyName,out var iObvilixCimProperty)){
                // Returns false both when the name is missing and when the value is not a T; a
                // null value also gives false, because a type pattern never matches null.
                if (iObvilixCimProperty.Value is T tValue)
                {
                    result = tValue;
                    return true;
                }
            }

            result = default;
            return false;
        }
    }
}
