/*
 * Runs a repeating countdown that raises ActionReady with the number of intervals that have come
 * due, measured on DateTime.Now. State is persisted through Saver.Skorepina under keys built from
 * "Timer.TimerAction." plus the name. Build a timer with CreateAndSave or Load, call
 * StartCountDown, then call CheckReadiness repeatedly. StartCountDown, StopCountDown and
 * CheckReadiness write their changes back through Save.
 */
using UnityEngine;
using System;
using static BrivaVia.Skorepina;

namespace BrivaVia
{
	public class TimerAction
	{
		
		TimerSpan span;
		TimeSpan actionTimeSpan;
		DateTime nextActionDateTime;

		bool isRunning = false;



		//----
		public string Name { get; private set; }
		public event Action<int> ActionReady;
		TimerSpan Span
		{
			get { return span; }
			set
			{
				span = value;
				// Keeps the cached TimeSpan in step, since all timing uses actionTimeSpan rather
				// than span.
				actionTimeSpan = new TimeSpan(span.days, span.hours, span.minutes, span.seconds);
			}
		}
		public bool IsRunning
		{
			get { return isRunning; }
			private set
			{
				// Saves only on a real change, so setting the same value writes nothing.
				if(isRunning != value)
				{
					isRunning = value;
					Save();
				}
			}
		}

		private TimerAction()
		{

		}

		//--- Save and Load Related
		static TimerAction Create(string name, TimerSpan span)
		{
			TimerAction ap = new TimerAction()
			{
				Name = name,
				Span = span,
			};

			return ap;
		}

		public static TimerAction CreateAndSave(string name, TimerSpan span)
		{
			TimerAction ap = Create(name, span);
			ap.Save();
			return ap;
		}

		public void CheckReadiness()
		{
			// A stopped timer never fires, even when its due time has passed.
			if (!isRunning)
				return;

			if (IsActionReady())
			{
				TimeSpan span = DateTime.Now.Subtract(nextActionDateTime);
				// With a 10 s interval and now 25 s past due, perc is 2.5 and spand is 2, so
				// handlers get 3.
				float perc = (float)(span.TotalSeconds / actionTimeSpan.TotalSeconds);
				int spand = Mathf.FloorToInt(perc);


				if (ActionReady != null)
					ActionReady(spand + 1);

				
				// Advance by the same count so the due time passes now: in the example it becomes
				// due+30 s, 5 s ahead.
				for (int i = 0; i < (spand + 1); i++)
				{
					nextActionDateTime = nextActionDateTime.Add(actionTimeSpan);
				}
							
				Save();
			}
		}


		bool IsActionReady()
		{
			int comp = DateTime.Compare(DateTime.Now, nextActionDateTime);
			if (comp >= 0)
				return true;
			
			return false;
		}
		
		public int GetRemainingSecondsToAction()
		{
			if (IsActionReady())
				return 0;
			
			// The cast truncates, so under one second left gives 0 even though the timer is not
			// yet ready.
			return (int)nextActionDateTime.Subtract(DateTime.Now).TotalSeconds;
		}

		public void StartCountDown()
		{
			// Restarting a running timer needs this Save because the IsRunning setter saves only
			// when the flag changes.
			nextActionDateTime = DateTime.Now.Add(actionTimeSpan);
			if (isRunning)
				Save();
			IsRunning = true;
		}

		public void StopCountDown()
		{
			IsRunning = false;
		}

		/// <summary>
		/// Keys are "Timer.TimerAction.&lt;Name&gt;.&lt;field&gt;", so the tag passed to Load must
		/// be that prefix up to the name.
		/// </summary>
		void Save()
		{
			Saver.Skorepina.Save<string>(Name, "Timer.TimerAction." + Name + ".name");
			Saver.Skorepina.Save<int>(Span.days, "Timer.TimerAction." + Name + ".span.days");
			Saver.Skorepina.Save<int>(Span.hours, "Timer.TimerAction." + Name + ".span.hours");
			Saver.Skorepina.Save<int>(Span.minutes, "Timer.TimerAction." + Name + ".span.minutes");
			Saver.Skorepina.Save<int>(Span.seconds, "Timer.TimerAction." + Name + ".span.seconds");
			Saver.Skorepina.Save<long>(nextActionDateTime.ToBinary(), "Timer.TimerAction." + Name + ".nextActionDateTime");
			Saver.Skorepina.Save<bool>(IsRunning, "Timer.TimerAction." + Name + ".isRunning");
		}


		public static TimerAction Load(string timerTag)
		{
			//NAME
			string tag_name = timerTag + ".name";
			// A missing key falls back to a default: empty name, zero span parts, the default
			// DateTime, not running.
			string name = string.Empty;
			if (Saver.Skorepina.Exists(tag_name))
			{
				name = Saver.Skorepina.Load<string>(tag_name);
			}
			
			//TIMESPAN
			string tag_days = timerTag + ".span.days";
			int days = 0;
			if (Saver.Skorepina.Exists(tag_days))
			{
				days = Saver.Skorepina.Load<int>(tag_days);
			}
			
			string tag_hours = timerTag + ".span.hours";
			int hours = 0;
			if (Saver.Skorepina.Exists(tag_hours))
			{
				hours = Saver.Skorepina.Load<int>(tag_hours);
			}
			
			string tag_minutes = timerTag + ".span.minutes";
			int minutes = 0;
			if (Saver.Skorepina.Exists(tag_minutes))
			{
				minutes = Saver.Skorepina.Load<int>(tag_minutes);
			}
			
			string tag_seconds = timerTag + ".span.seconds";
			int seconds = 0;
			if (Saver.Skorepina.Exists(tag_seconds))
			{
				seconds = Saver.Skorepina.Load<int>(tag_seconds);
			}
			
			
			TimerSpan span = new TimerSpan() {days = days, hours = hours, minutes = minutes, seconds = seconds};
			
			// Create rather than CreateAndSave, so loading writes nothing back.
			TimerAction action = Create(name, span);

			string tag_nextActionDateTime = timerTag + ".nextActionDateTime";
			if (Saver.Skorepina.Exists(tag_nextActionDateTime))
			{
				action.nextActionDateTime = DateTime.FromBinary(Saver.Skorepina.Load<long>(tag_nextActionDateTime));			
			}

			string tag_isRunning = timerTag + ".isRunning";
			if (Saver.Skorepina.Exists(tag_isRunning))
			{
				// Sets the field directly so that the setter's Save does not run during loading.
				action.isRunning = Saver.Skorepina.Load<bool>(tag_isRunning);			
			}

			return action;
		}
	}


	[Serializable]
	public class TimerSpan
	{
		public int days = 0;
		public int hours = 0;
		public int minutes = 0;
		/// <summary>
		/// A fresh span means ten seconds, but Load sets all four fields, so a missing seconds key
		/// gives 0.
		/// </summary>
		public int seconds = 10;
	}
}
