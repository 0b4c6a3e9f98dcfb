/*
 * Holds a set of ports, a set of options and a set of conflict strings; Clone copies each set so a
 * clone can change independently.
 */
using System;
using System.Collections.Generic;

namespace VCP
{
	internal class PortsOptions: ICloneable
	{
		public enum Port { PortA, PortB, PortC }
		public enum Option { SingleDev = 0x0, TwoDevs = 0x1 }

		public readonly ISet<string> Conflicts;
		public readonly ISet<Option> Options;
		public readonly ISet<Port> Ports;

		/// <summary>
		/// Without conflicts given, an empty set is used.
		/// </summary>
		public PortsOptions(ISet<Port> ports, ISet<Option> options): this(ports, options, new HashSet<string>()) {}
		/// <summary>
		/// The sets are stored as passed, so callers still holding them share changes.
		/// </summary>
		public PortsOptions(ISet<Port> ports, ISet<Option> options, ISet<string> conflicts) {
			Ports = ports;
			Options = options;
			Conflicts = conflicts;
		}

		public virtual object Clone() {
			return new PortsOptions(new HashSet<Port>(Ports), new HashSet<Option>(Options), new HashSet<string>(Conflicts));
		}
	}
}
