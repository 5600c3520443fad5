/*
 * Keeps process-wide user preferences as static fields: display flags, inventory-gathering options
 * and an auto-refresh switch with its interval. Each setter stores the value first and then logs
 * it at debug level. Nothing here validates or persists values.
 */
using System.Reflection;
using log4net;

namespace MivaTo
{
	class PreferencesClass
	{
		private static readonly ILog logger = log4net.LogManager.GetLogger(typeof(PreferencesClass));

		#region vInfo ##################################################
		private static bool _vInfoShowFolder = false;
		public static bool vInfoShowFolder
		{
			get { return _vInfoShowFolder; }
			set
			{
				// GetCurrentMethod runs on every set, even with debug logging off; the value is
				// stored before the log call, so it is kept whatever the logging does.
				MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
				_vInfoShowFolder = value;
				if (logger.IsDebugEnabled)
				{ logger.Debug(m.Name + " " + value); }
			}
		}
		#endregion

		#region vInfo ##################################################
		/// <summary>
		/// Second region labelled vInfo; it holds a separate flag from vInfoShowFolder above.
		/// </summary>
		private static bool _vInfoShowAppName = false;
		public static bool vInfoShowAppName
		{
			get { return _vInfoShowAppName; }
			set
			{
				MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
				_vInfoShowAppName = value;
				if (logger.IsDebugEnabled)
				{ logger.Debug(m.Name + " " + value); }
			}
		}
		#endregion

		#region Auto refresh
		private static bool _AutoRefresh = false;
		public static bool AutoRefresh
		{
			get { return _AutoRefresh; }
			set
			{
				MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
				_AutoRefresh = value;
				if (logger.IsDebugEnabled)
				{ logger.Debug(m.Name + " " + value); }
			}
		}
		#endregion

		#region Get friendly names
		private static bool _GetFriendlyNames = false;
		public static bool GetFriendlyNames
		{
			get { return _GetFriendlyNames; }
			set
			{
				MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
				_GetFriendlyNames = value;
				if (logger.IsDebugEnabled)
				{ logger.Debug(m.Name + " " + value); }
			}
		}
		#endregion

		#region Get Fileinfo
		private static bool _GetFileInfo = false;
		public static bool GetFileInfo
		{
			get { return _GetFileInfo; }
			set
			{
				MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
				_GetFileInfo = value;
				if (logger.IsDebugEnabled)
				{ logger.Debug(m.Name + " " + value); }
			}
		}
		#endregion

		#region Exclude Annotations
		private static bool _ExcludeAnnotations = false;
		public static bool ExcludeAnnotations
		{
			get { return _ExcludeAnnotations; }
			set
			{
				MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
				_ExcludeAnnotations = value;
				if (logger.IsDebugEnabled)
				{ logger.Debug(m.Name + " " + value); }
			}
		}
		#endregion

		#region Exclude Tags
		private static bool _ExcludeTags = false;
		public static bool ExcludeTags
		{
			get { return _ExcludeTags; }
			set
			{
				MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
				_ExcludeTags = value;
				if (logger.IsDebugEnabled)
				{ logger.Debug(m.Name + " " + value); }
			}
		}
		#endregion

	
		#region AutoRefreshInterval
		/// <summary>
		/// Starts at 10 and accepts any int, including zero or negative values, with no range check
		/// in this setter.
		/// </summary>
		private static int _AutoRefreshInterval = 10;
		public static int AutoRefreshInterval
		{
			get { return _AutoRefreshInterval; }
			set
			{
				MethodBase m = System.Reflection.MethodInfo.GetCurrentMethod();
				_AutoRefreshInterval = value;
				if (logger.IsDebugEnabled)
				{ logger.Debug(m.Name + " " + value); }
			}
		}
		#endregion
	}
}
