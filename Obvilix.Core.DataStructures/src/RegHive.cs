/*
 * Obsolete SimpleDataResult that adds two string properties, Target and Hive.
 */
using System;
using Obvilix.Core.DataStructures;

namespace Obvilix.Core.DataStructures {
  [Obsolete("Removed in 4.0.")]
  public class RegHive : SimpleDataResult {
    public string Target { get; set; }
    public string Hive { get; set; }
  }
}
