using System;
using log4net;

namespace MivaTo
{
	/// <summary>
	/// Static holder for the VM filter that the Filter dialog edits and every VM tab applies. An
	/// empty criterion passes everything: a flag group with none (or all) of its flags set, an
	/// empty name or notes text, an empty datacenter, cluster or host name.
	/// </summary>
	class FilterClass
	{
		private static readonly ILog logger = log4net.LogManager.GetLogger(typeof(FilterClass));

		// Kind of machine: show only the kinds whose flag is set.
		public static bool VirtualMachine = false;
		public static bool Template = false;
		public static bool SRMPlaceholder = false;

		// Power state: show only the states whose flag is set.
		public static bool PoweredOn = false;
		public static bool PoweredOff = false;
		public static bool Suspended = false;

		// VM name text and how it is compared; contains is used when no mode is set.
		public static bool VMNameExactly = false;
		public static bool VMNameStartsWith = false;
		public static bool VMNameContains = false;
		public static string VMName = "";

		// Notes (annotation) text and how it is compared; contains is used when no mode is set.
		public static bool NotesExactly = false;
		public static bool NotesStartsWith = false;
		public static bool NotesContains = false;
		public static string Notes = "";

		// Names compared exactly, ignoring case.
		public static string DataCenter = "";
		public static string Cluster = "";
		public static string Host = "";

		// Whether the Filter dialog stores the criteria in the user settings.
		public static bool SaveFilter = false;

		/// <summary>
		/// True while any criterion narrows the view; the tabs skip the per-VM checks otherwise.
		/// </summary>
		public static bool ShowFilterIcon()
		{
			return Narrows(VirtualMachine, Template, SRMPlaceholder)
				|| Narrows(PoweredOn, PoweredOff, Suspended)
				|| !String.IsNullOrEmpty(VMName)
				|| !String.IsNullOrEmpty(Notes)
				|| !String.IsNullOrEmpty(DataCenter)
				|| !String.IsNullOrEmpty(Cluster)
				|| !String.IsNullOrEmpty(Host);
		}

		/// <summary>
		/// By the kind of the VM at inventory index i: an SRM placeholder counts as placeholder
		/// only, a template (summary.config.template) as template, anything else as virtual machine.
		/// </summary>
		public static bool DisplayVirtualMachine(int i)
		{
			if (!Narrows(VirtualMachine, Template, SRMPlaceholder))
				return true;

			bool result;
			if (VISDK.GetSRMPlaceholderBool(i))
				result = SRMPlaceholder;
			else if (VISDK.GetInventoryProperty(i, "summary.config.template") == "True")
				result = Template;
			else
				result = VirtualMachine;

			if (logger.IsDebugEnabled)
				logger.Debug("DisplayVirtualMachine " + i.ToString() + " " + result.ToString());
			return result;
		}

		/// <summary>
		/// By summary.runtime.powerState of the VM at inventory index i.
		/// </summary>
		public static bool DisplayPowerstate(int i)
		{
			if (!Narrows(PoweredOn, PoweredOff, Suspended))
				return true;

			string state = VISDK.GetInventoryProperty(i, "summary.runtime.powerState");
			bool result = (PoweredOn && state == "poweredOn")
				|| (PoweredOff && state == "poweredOff")
				|| (Suspended && state == "suspended");

			if (logger.IsDebugEnabled)
				logger.Debug("DisplayPowerstate " + i.ToString() + " " + state + " " + result.ToString());
			return result;
		}

		/// <summary>
		/// By summary.config.name of the VM at inventory index i.
		/// </summary>
		public static bool DisplayVMName(int i)
		{
			if (String.IsNullOrEmpty(VMName))
				return true;
			return Match(VISDK.GetInventoryProperty(i, "summary.config.name"), VMName, VMNameExactly, VMNameStartsWith);
		}

		/// <summary>
		/// By the annotation of the VM at inventory index i.
		/// </summary>
		public static bool DisplayNotes(int i)
		{
			if (String.IsNullOrEmpty(Notes))
				return true;
			return Match(VISDK.GetSummaryConfigAnnotation(i), Notes, NotesExactly, NotesStartsWith);
		}

		public static bool DisplayDataCenter(string name)
		{
			return String.IsNullOrEmpty(DataCenter) || String.Equals(name, DataCenter, StringComparison.OrdinalIgnoreCase);
		}

		public static bool DisplayCluster(string name)
		{
			return String.IsNullOrEmpty(Cluster) || String.Equals(name, Cluster, StringComparison.OrdinalIgnoreCase);
		}

		public static bool DisplayHost(string name)
		{
			return String.IsNullOrEmpty(Host) || String.Equals(name, Host, StringComparison.OrdinalIgnoreCase);
		}

		// A flag group narrows the view when some but not all of its flags are set.
		private static bool Narrows(bool a, bool b, bool c)
		{
			return (a || b || c) && !(a && b && c);
		}

		// Text comparisons ignore case; a missing value matches nothing.
		private static bool Match(string value, string text, bool exactly, bool startsWith)
		{
			if (value == null)
				return false;
			if (exactly)
				return String.Equals(value, text, StringComparison.OrdinalIgnoreCase);
			if (startsWith)
				return value.StartsWith(text, StringComparison.OrdinalIgnoreCase);
			return value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
		}
	}
}
