#pragma warning disable 1591

namespace Zalvenix {
	public partial class Resource {
		public partial class Id
		{
			
			public const int editapiURL = 2130968576;
			
			public const int buttonSaveapiURL = 2130968577;
			
			public const int buttonRefreshList = 2130968578;
			
			public const int editList = 2130968579;
			
			public const int buttonAppwidgetRefreshList = 2130968580;
			
			public const int editAppwidgetList = 2130968581;
		}
		
		public partial class Layout
		{
			
			public const int settings = 2130837504;
		}
		
		public partial class Style
		{
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
