/*
 * Flattens a CIM instance's properties into dictionaries keyed by property name, expanding nested
 * instances into dotted keys. CreateDictionaryResult fills a string map and an object map side by
 * side with the same keys, and also expands arrays of nested instances. CreateDictionary builds
 * only the object map and expands a single nested instance only. Both methods catch any exception,
 * log it when a logger is given, and return whatever entries were added before the failure.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer {

    public static class ManagementObjectToSimpleDataResultConverter {
        /// <summary>
        /// Result and ObjectResult always receive the same key in the same step: Result holds the
        /// value's ToString text and ObjectResult holds the raw value.
        /// </summary>
        public static DictionaryResult CreateDictionaryResult(IObvilixCimInstance mo, ILogger _logger) {
            DictionaryResult resultDictionary = new DictionaryResult();
            resultDictionary.Result = new Dictionary<string, string>();
            resultDictionary.ObjectResult = new Dictionary<string, object>();

            try {
                foreach (IObvilixCimProperty property in mo) {

                    // These defaults are what a null top-level property ends up as: an empty
                    // string in Result and null in ObjectResult.
                    string dataValueString = "";
                    object dataValueObject = null;
                    bool isSubClass = false;

                    if (property.Value != null) {

                        if (property.Value is IObvilixCimInstance[]) {
                            int elementIndex = 0;
                            foreach (IObvilixCimInstance managementBaseObject in (property.Value as IObvilixCimInstance[])) {
                                foreach (IObvilixCimProperty propertyData in managementBaseObject) {
                                    // The first element gets no index and later ones do. For a
                                    // property Disks holding two instances with Size, the keys are
                                    // "Disks.Size" and "Disks[1].Size".
                                    string propertyIndexName = property.Name + (elementIndex > 0 ? "[" + elementIndex + "]" : "") + "." + propertyData.Name;

                                    // A null nested value is stored as null text here, unlike the
                                    // empty string used for a null top-level property.
                                    resultDictionary.Result.Add(propertyIndexName, propertyData.Value?.ToString());
                                    resultDictionary.ObjectResult.Add(propertyIndexName, propertyData.Value);
                                }
                                elementIndex++;
                            }
                            // Marking the property as expanded keeps its own name out of both
                            // dictionaries, so only the dotted keys are stored.
                            isSubClass = true;
                        }

                        else if (property.Value is IObvilixCimInstance managementBaseObject) {

                            foreach (IObvilixCimProperty propertyData in managementBaseObject) {

                                string propertyIndexName = property.Name + "." + propertyData.Name;
                                resultDictionary.Result.Add(propertyIndexName, propertyData.Value?.ToString());
                                resultDictionary.ObjectResult.Add(propertyIndexName, propertyData.Value);

                            }
                            isSubClass = true;
                        }

                        else {
                            // Normal data types
                            dataValueString = property.Value.ToString();
                            dataValueObject = property.Value;
                        }
                    }

                    if (!isSubClass) {
                        resultDictionary.Result.Add(property.Name, dataValueString);
                        resultDictionary.ObjectResult.Add(property.Name, dataValueObject);
                    }

                }
            }
            catch (Exception E) {
                // Dictionary.Add throws on a repeated key, so a duplicate name lands here too.
                // That stops the loop for all remaining properties.
                if (_logger != null)
                    _logger.LogError(E.ToString());
            }

            return resultDictionary;

        }

        /// <summary>
        /// An array of instances is not matched by the nested-instance check, so it is stored whole
        /// under the property's own name.
        /// </summary>
        public static Dictionary<string, object> CreateDictionary(IObvilixCimInstance mo, ILogger _logger) {

            Dictionary<string, object> resultDictionary = new Dictionary<string, object>();

            try {
                foreach (IObvilixCimProperty property in mo) {

                    object dataValueObject = null;
                    bool isSubClass = false;

                    if (property.Value != null) {
                        // Here, unlike in CreateDictionaryResult, a single nested instance is
                        // flattened into one level of "Parent.Child" keys.
                        if (property.Value is IObvilixCimInstance managementBaseObject) {
                            foreach (IObvilixCimProperty propertyData in managementBaseObject) {
                                string propertyIndexName = property.Name + "." + propertyData.Name;
                                resultDictionary.Add(propertyIndexName, propertyData.Value ?? null);
                            }
                            isSubClass = true;
                        }

                        else {
                            // Normal data types
                            dataValueObject = property.Value;
                        }
                    }

                    if (!isSubClass) {
                        resultDictionary.Add(property.Name, dataValueObject);
                    }

                }

            }
            catch (Exception E) {
                if (_logger != null)
                    _logger.LogError(E.ToString());
            }

            return resultDictionary;

        }

    }

}
