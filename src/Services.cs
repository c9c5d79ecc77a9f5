/*
 * Static locator for the game time service. Registering null installs a do-nothing service, so
 * GameTime is never null after Initialize.
 */
using UnityEngine;

public class Services {
    private static ITimeService gameTime;

    private Services () {}

    public static void Initialize() {
        RegisterGameTime (null);
    }

    public static ITimeService GameTime {
        get { return gameTime; }
    }

    public static void RegisterGameTime( ITimeService service ) {
        if (service == null) {
            gameTime = TimeServiceNull.Create();
        } else {
            gameTime = service;
        }
    }
}
