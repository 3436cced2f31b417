/*
 * Describes one available application package as plain properties: name, app type, version name
 * and number, download address, description, creation time and several int codes. Nothing here
 * compares versions or checks the address; strings read null and ints read 0 until they are
 * assigned.
 */
namespace CashierNew.application.model.data
{
	internal class UpdateData
	{
		private string apkName;
		private string appType;
		private string versionName;
		private string downloadUrl;
		private string description;
		private string createTime;
		private int packageType;
		private int updateLevel;
		/// <summary>
		/// VersionCode is an int and VersionName a string. They are stored independently and never
		/// cross-checked in this class.
		/// </summary>
		private int versionCode;
		private int isUpdateDb;
		private int isRelease;
		public string ApkName
		{
			get
			{
				return this.apkName;
			}
			set
			{
				this.apkName = value;
			}
		}
		public string AppType
		{
			get
			{
				return this.appType;
			}
			set
			{
				this.appType = value;
			}
		}
		public string CreateTime
		{
			get
			{
				return this.createTime;
			}
			set
			{
				this.createTime = value;
			}
		}
		public string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}
		public string DownloadUrl
		{
			get
			{
				return this.downloadUrl;
			}
			set
			{
				this.downloadUrl = value;
			}
		}
		public int IsRelease
		{
			get
			{
				return this.isRelease;
			}
			set
			{
				this.isRelease = value;
			}
		}
		public int IsUpdateDb
		{
			get
			{
				return this.isUpdateDb;
			}
			set
			{
				this.isUpdateDb = value;
			}
		}
		public int PackageType
		{
			get
			{
				return this.packageType;
			}
			set
			{
				this.packageType = value;
			}
		}
		public int UpdateLevel
		{
			get
			{
				return this.updateLevel;
			}
			set
			{
				this.updateLevel = value;
			}
		}
		public int VersionCode
		{
			get
			{
				return this.versionCode;
			}
			set
			{
				this.versionCode = value;
			}
		}
		public string VersionName
		{
			get
			{
				return this.versionName;
			}
			set
			{
				this.versionName = value;
			}
		}
	}
}
