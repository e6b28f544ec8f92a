/*
 * Pairs a prize ID with a person ID as two plain integer properties.
 */
namespace LuckyDraw.Model
{
	public partial class FixWinnerInfo
	{
		private int prizeId;

		private int personId;

		public int PrizeID
		{
			get
			{
				return prizeId;
			}
			set
			{
				prizeId = value;
			}
		}

		public int PersonID
		{
			get
			{
				return personId;
			}
			set
			{
				personId = value;
			}
		}

		/// <summary>
		/// Passes each new instance to Initialize before the caller gets it back; both IDs are
		/// still zero at that point.
		/// </summary>
		public FixWinnerInfo()
		{
			Initialize(this);
		}
	}
}
