/*
 * Holds an on/off flag, an integer interval and a URL string as plain read/write properties that
 * store values without any checks.
 */
namespace LuckyDraw.Model
{
	public class DownloadPersonInfo
	{
		private bool enabled;

		private int interval;

		private string url;

		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		public int Interval
		{
			get
			{
				return interval;
			}
			set
			{
				interval = value;
			}
		}

		public string Url
		{
			get
			{
				return url;
			}
			set
			{
				url = value;
			}
		}

		/// <summary>
		/// Leaves Enabled false, Interval zero and Url null until they are set.
		/// </summary>
		public DownloadPersonInfo()
		{
		}
	}
}
