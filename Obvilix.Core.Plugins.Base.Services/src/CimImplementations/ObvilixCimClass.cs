/*
 * Wraps a CIM class from the Management Infrastructure library and copies its method and property
 * declarations into name-keyed dictionaries when it is constructed. Each method keeps its
 * qualifiers and parameters, each parameter keeps its type and qualifiers, and each property keeps
 * only its name and type. Name is read from the wrapped library class each time it is asked for.
 */
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Services.CimImplementations
{
    internal class ObvilixCimClass : IObvilixCimClass
    {
        /// <summary>
        /// Kept so that Name can read the class name from the system properties on every access.
        /// </summary>
        private Microsoft.Management.Infrastructure.CimClass _cimClass;

        public ObvilixCimClass(Microsoft.Management.Infrastructure.CimClass cimClass)
        {
            _cimClass = cimClass;

            foreach (var method in cimClass.CimClassMethods)
            {
                var obvilixMethod = new ObvilixCimMethodDeclaration();

                obvilixMethod.Name = method.Name;

                foreach (var qualifier in method.Qualifiers)
                {
                    obvilixMethod.Qualifiers.Add(qualifier.Name, new ObvilixCimQualifier() { Name = qualifier.Name, Value = qualifier.Value });
                }

                // When Parameters is null, the method is still added, with an empty parameter
                // dictionary.
                if (method?.Parameters != null)
                {
                    foreach (var parameter in method.Parameters)
                    {
                        // The cast keeps the numeric value of the library's CimType.
                        var obvilixParameter = new ObvilixCimMethodParameterDeclaration()
                        {
                            Name = parameter.Name,
                            CimType = (ObvilixCimType)parameter.CimType
                        };

                        foreach (var qualifier in parameter.Qualifiers)
                        {
                            obvilixParameter.Qualifiers.Add(qualifier.Name, new ObvilixCimQualifier() { Name = qualifier.Name, Value = qualifier.Value });
                        }

                        obvilixMethod.Parameters.Add(parameter.Name, obvilixParameter);
                    }
                }

                // Dictionary.Add throws on a duplicate key, so two methods or two properties with
                // the same name make the constructor fail.
                Methods.Add(obvilixMethod.Name, obvilixMethod);
            }

            foreach (var property in cimClass.CimClassProperties)
            {
                Properties.Add(property.Name, new ObvilixCimPropertyDeclaration()
                {
                    Name = property.Name,
                    CimType = (ObvilixCimType)property.CimType
                });
            }

        }

        public string Name
        {
            get
            {
                return _cimClass.CimSystemProperties.ClassName;
            }
        }

        public Dictionary<string, ObvilixCimPropertyDeclaration> Properties { get; private set; } = new Dictionary<string, ObvilixCimPropertyDeclaration>();
        public Dictionary<string, ObvilixCimMethodDeclaration> Methods { get; private set; } = new Dictionary<string, ObvilixCimMethodDeclaration>();
    }
}
