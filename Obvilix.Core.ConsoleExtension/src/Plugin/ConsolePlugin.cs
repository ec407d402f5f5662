/*
 * Pairs a plugin instance with the Guid that identifies it.
 */
using Obvilix.Core.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.XML;
using System;

namespace Obvilix.Core.ConsoleExtension.Plugin
{
    public class ConsolePlugin
    {
        public Guid Id { get; set; }

        public IPlugin Plugin { get; set; }
    }
}
