namespace AnalysisMD.Properties
{
	
	
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("128, 255, 128")]
		public global::System.Drawing.Color 中継Color
		{
			get
			{
				return ((global::System.Drawing.Color)(this["中継Color"]));
			}
			set
			{
				this["中継Color"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int LastLogin
		{
			get
			{
				return ((int)(this["LastLogin"]));
			}
			set
			{
				this["LastLogin"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int WarningTName
		{
			get
			{
				return ((int)(this["WarningTName"]));
			}
			set
			{
				this["WarningTName"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool IsWarningTName
		{
			get
			{
				return ((bool)(this["IsWarningTName"]));
			}
			set
			{
				this["IsWarningTName"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool IsWarningPeriod
		{
			get
			{
				return ((bool)(this["IsWarningPeriod"]));
			}
			set
			{
				this["IsWarningPeriod"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int OpUserId
		{
			get
			{
				return ((int)(this["OpUserId"]));
			}
			set
			{
				this["OpUserId"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool IsOpUserId
		{
			get
			{
				return ((bool)(this["IsOpUserId"]));
			}
			set
			{
				this["IsOpUserId"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool IsOpPeriod
		{
			get
			{
				return ((bool)(this["IsOpPeriod"]));
			}
			set
			{
				this["IsOpPeriod"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool IsOpReceiverId
		{
			get
			{
				return ((bool)(this["IsOpReceiverId"]));
			}
			set
			{
				this["IsOpReceiverId"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int OpReceiverID
		{
			get
			{
				return ((int)(this["OpReceiverID"]));
			}
			set
			{
				this["OpReceiverID"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool IsWarningRID
		{
			get
			{
				return ((bool)(this["IsWarningRID"]));
			}
			set
			{
				this["IsWarningRID"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int WarningRID
		{
			get
			{
				return ((int)(this["WarningRID"]));
			}
			set
			{
				this["WarningRID"] = value;
			}
		}
		
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		[global::System.Configuration.DefaultSettingValueAttribute("Data Source=db-host.example\\MD8SECURITYETH;Initial Catalog=MD8SecurityEth")]
		public string MD8SecurityLanConnectionString
		{
			get
			{
				return ((string)(this["MD8SecurityLanConnectionString"]));
			}
		}
		
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		[global::System.Configuration.DefaultSettingValueAttribute("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\m8lg.mdb;Persist " +
			"Security Info=True;Jet OLEDB:Database Password=<password>")]
		public string m8lgConnectionString
		{
			get
			{
				return ((string)(this["m8lgConnectionString"]));
			}
		}
	}
}
