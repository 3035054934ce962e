/*
 * Fills the month and total ranking labels, showing "-" while the data is loading.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class UserProfileRankingView : View
	{
		public UILabel MonthRanking;
		public UILabel TotalRanking;

		private IUserRanking userRanking;

		public void BindRanking(IUserRanking userRanking)
		{
			this.userRanking = userRanking;
			Render();
		}

		public void RenderLoading()
		{
			MonthRanking.text = "-";
			TotalRanking.text = "-";
		}

		public void Render()
		{
			// A negative month ranking leaves the label unchanged, so it keeps "-" from
			// RenderLoading. Render needs BindRanking to have run first.
			if (userRanking.MonthRanking >= 0) MonthRanking.text = userRanking.MonthRanking.NumberToPoints();
			TotalRanking.text = userRanking.TotalRanking.NumberToPoints();		
		}

	}
}
