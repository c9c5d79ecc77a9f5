/*
 * Base for player behaviour checks: a subclass implements CheckPlayerBehaviour and reports its
 * verdict by calling one of the protected Trigger methods, each of which raises its event only
 * when it has subscribers. AlwaysFine returns a monitor whose every check reports fine.
 */
using System;

public abstract class BehaviouralMonitor
{
	public event Action PlayerFineEvent;
	public event Action PlayerSuspiciousEvent;
	public event Action PlayerCheaterEvent;
	public event Action<string> CheckFailedEvent;

	public abstract void CheckPlayerBehaviour();

	protected void TriggerPlayerFineEvent()
	{
		if (PlayerFineEvent != null)
		{
			PlayerFineEvent();
		}
	}

	protected void TriggerPlayerSuspiciousEvent()
	{
		if (PlayerSuspiciousEvent != null)
		{
			PlayerSuspiciousEvent();
		}
	}

	protected void TriggerPlayerCheaterEvent()
	{
		if (PlayerCheaterEvent != null)
		{
			PlayerCheaterEvent();
		}
	}

	protected void TriggerCheckFailedEvent(string error)
	{
		if (CheckFailedEvent != null)
		{
			CheckFailedEvent(error);
		}
	}

	public static BehaviouralMonitor AlwaysFine()
	{
		return new AlwaysFineBehaviouralMonitor();
	}

	/// <summary>
	/// Private nested subclass, reachable only through AlwaysFine.
	/// </summary>
	private class AlwaysFineBehaviouralMonitor : BehaviouralMonitor
	{
		public override void CheckPlayerBehaviour()
		{
			TriggerPlayerFineEvent();
		}
	}
}
