#pragma warning disable 1591

namespace gartaTro.Droid {
	
	
	public partial class Resource {
		
		public partial class Layout {
			
			public const int Tabbar = 2131427328;
			
			public const int Toolbar = 2131427329;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			public const int BARCODEDATA = 2131755008;
			
			public const int BARCODETYPE = 2131755009;
			
			public const int BARCODETYPEEXT = 2131755010;
			
			public const int generalscanner = 2131755011;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public class Xml {
			
			public const int image_share_filepaths = 2131820544;
			
			public const int standalone_badge = 2131820545;
			
			public const int standalone_badge_gravity_bottom_end = 2131820546;
			
			public const int standalone_badge_gravity_bottom_start = 2131820547;
			
			public const int standalone_badge_gravity_top_start = 2131820548;
			
			public const int standalone_badge_offset = 2131820549;
			
			public const int xamarin_essentials_fileprovider_file_paths = 2131820550;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
