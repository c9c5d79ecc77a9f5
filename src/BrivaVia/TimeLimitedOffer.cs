/*
 * Pairs an offer ID with an expiration moment, is built only through Create, and measures expiry
 * against ServerTime's soft server time. ExpireNow sets the moment to DateTime.MinValue so it
 * reads as past.
 */
using System;
using static BrivaVia.Skorepina;

namespace BrivaVia
{
	public class TimeLimitedOffer
	{
		public string ID { get; private set; }
		public DateTime ExpirationTime{ get; private set; }

		private TimeLimitedOffer()
		{
		}

		internal static TimeLimitedOffer Create(string ID, DateTime expirationTime)
		{
			TimeLimitedOffer tlo = new TimeLimitedOffer() 
			{
				ID = ID,
				ExpirationTime = expirationTime,
			};

			return tlo;
		}


		public bool Expired
		{
			get
			{
				// Until server time is initialized, an offer never reports expired.
				if (ServerTime.IsSoftServerTimeInitialized)
				{
					DateTime now = ServerTime.GetSoftServerTime();
					int comp = DateTime.Compare(now, ExpirationTime);
					if (comp > 0)
						return true;
				}

				return false;
			}			
		}

		public void ExpireNow()
		{
			ExpirationTime = DateTime.MinValue;
		}

		public int GetSecondsUntilExpire()
		{
			DateTime now = ServerTime.GetSoftServerTime();
			int comp = DateTime.Compare(now, ExpirationTime);
			if (comp > 0)
				return 0;

			TimeSpan span = ExpirationTime.Subtract(now);
			// The cast truncates, so 9.8 seconds left gives 9.
			return (int)span.TotalSeconds;
		}
	}
}
