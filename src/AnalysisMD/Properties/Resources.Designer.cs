namespace AnalysisMD.Properties
{
	/// <summary>
	///   ローカライズされた文字列等を検索するための、厳密に型指定されたリソース クラスです。
	/// </summary>
	// このクラスは StronglyTypedResourceBuilder クラスが ResGen
	// または Visual Studio のようなツールを使用して自動生成されました。
	// メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
	// ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources() {
		}
		
		/// <summary>
		///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AnalysisMD.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
		///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap AC電源 {
			get {
				object obj = ResourceManager.GetObject("AC電源", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap AC電源_バツ {
			get {
				object obj = ResourceManager.GetObject("AC電源_バツ", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap bmp_アンテナ_0 {
			get {
				object obj = ResourceManager.GetObject("bmp_アンテナ_0", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap bmp_アンテナ_1 {
			get {
				object obj = ResourceManager.GetObject("bmp_アンテナ_1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap bmp_アンテナ_2 {
			get {
				object obj = ResourceManager.GetObject("bmp_アンテナ_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap bmp_アンテナ_3 {
			get {
				object obj = ResourceManager.GetObject("bmp_アンテナ_3", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap bmp_アンテナ_バツ {
			get {
				object obj = ResourceManager.GetObject("bmp_アンテナ_バツ", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_AC電源 {
			get {
				object obj = ResourceManager.GetObject("icon_AC電源", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_AC電源_バツ {
			get {
				object obj = ResourceManager.GetObject("icon_AC電源_バツ", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap icon_anime {
			get {
				object obj = ResourceManager.GetObject("icon_anime", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_PC {
			get {
				object obj = ResourceManager.GetObject("icon_PC", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_アンテナ_0 {
			get {
				object obj = ResourceManager.GetObject("icon_アンテナ_0", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_アンテナ_1 {
			get {
				object obj = ResourceManager.GetObject("icon_アンテナ_1", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_アンテナ_2 {
			get {
				object obj = ResourceManager.GetObject("icon_アンテナ_2", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_アンテナ_3 {
			get {
				object obj = ResourceManager.GetObject("icon_アンテナ_3", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_アンテナ_バツ {
			get {
				object obj = ResourceManager.GetObject("icon_アンテナ_バツ", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_中 {
			get {
				object obj = ResourceManager.GetObject("icon_中", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_中_異常 {
			get {
				object obj = ResourceManager.GetObject("icon_中_異常", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_中_異常_警報 {
			get {
				object obj = ResourceManager.GetObject("icon_中_異常_警報", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_中_警報 {
			get {
				object obj = ResourceManager.GetObject("icon_中_警報", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_受 {
			get {
				object obj = ResourceManager.GetObject("icon_受", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_受_異常 {
			get {
				object obj = ResourceManager.GetObject("icon_受_異常", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_未 {
			get {
				object obj = ResourceManager.GetObject("icon_未", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_送 {
			get {
				object obj = ResourceManager.GetObject("icon_送", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon icon_送_異常 {
			get {
				object obj = ResourceManager.GetObject("icon_送_異常", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap MD8000 {
			get {
				object obj = ResourceManager.GetObject("MD8000", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap minusbox {
			get {
				object obj = ResourceManager.GetObject("minusbox", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap plusbox {
			get {
				object obj = ResourceManager.GetObject("plusbox", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 収録中 {
			get {
				object obj = ResourceManager.GetObject("収録中", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 収録停止中 {
			get {
				object obj = ResourceManager.GetObject("収録停止中", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon 送パト点 {
			get {
				object obj = ResourceManager.GetObject("送パト点", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon 送パト点機器 {
			get {
				object obj = ResourceManager.GetObject("送パト点機器", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon 送赤 {
			get {
				object obj = ResourceManager.GetObject("送赤", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon 送赤パト点 {
			get {
				object obj = ResourceManager.GetObject("送赤パト点", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon 送赤パト点機器 {
			get {
				object obj = ResourceManager.GetObject("送赤パト点機器", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon 送赤機器 {
			get {
				object obj = ResourceManager.GetObject("送赤機器", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 通信中gif {
			get {
				object obj = ResourceManager.GetObject("通信中gif", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 通信中gif1 {
			get {
				object obj = ResourceManager.GetObject("通信中gif1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 通信中gif2 {
			get {
				object obj = ResourceManager.GetObject("通信中gif2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 通信中gif3 {
			get {
				object obj = ResourceManager.GetObject("通信中gif3", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 通信中gif4 {
			get {
				object obj = ResourceManager.GetObject("通信中gif4", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 通信停止中 {
			get {
				object obj = ResourceManager.GetObject("通信停止中", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 電池_0 {
			get {
				object obj = ResourceManager.GetObject("電池_0", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 電池_1 {
			get {
				object obj = ResourceManager.GetObject("電池_1", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 電池_2 {
			get {
				object obj = ResourceManager.GetObject("電池_2", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 電池_3 {
			get {
				object obj = ResourceManager.GetObject("電池_3", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Bitmap 電池_X {
			get {
				object obj = ResourceManager.GetObject("電池_X", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon 電池0 {
			get {
				object obj = ResourceManager.GetObject("電池0", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon 電池1 {
			get {
				object obj = ResourceManager.GetObject("電池1", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon 電池2 {
			get {
				object obj = ResourceManager.GetObject("電池2", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon 電池3 {
			get {
				object obj = ResourceManager.GetObject("電池3", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		/// <summary>
		///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
		/// </summary>
		internal static System.Drawing.Icon 電池X {
			get {
				object obj = ResourceManager.GetObject("電池X", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
	}
}
