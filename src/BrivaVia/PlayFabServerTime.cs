/*
 * Gets the server time from a PlayFab CloudScript action that returns seconds since the Unix
 * epoch. Callers wait in a queue, and all of them are answered by the next reply. Success also
 * records the offset between server time and the device clock, so GetSoftServerTime can give an
 * estimate later without a network call.
 */
namespace BrivaVia {
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using PlayFab;
  using PlayFab.ClientModels;
  using UnityEngine;

  /// <summary>
  /// Cares about downloading server time from PlayFabCloudScript
  ///
  /// </summary>
  public class PlayFabServerTime : MonoBehaviour {
    public string cloudScriptGetTimeActionID = "CurrentTime";
    /// <summary>
    /// This stays at MinValue until the first success. Adding it to Now falls out of range and
    /// throws, so check IsSoftServerTimeInitialized first.
    /// </summary>
    private TimeSpan localServerTimeOffset = TimeSpan.MinValue;
    private bool isSoftServerTimeInitialized;
    private List<Action<DateTime?>> getServerTimeActions = new List<Action<DateTime?>>();

    public bool IsSoftServerTimeInitialized {
      get { return isSoftServerTimeInitialized; }
      private set { this.isSoftServerTimeInitialized = value; }
    }

    /// <summary>
    /// Get ServerTime from server. Always try use this method to get real ServerTime :).
    /// Use GetSoftServerTime to get ServerTime without calling server. GetSoftServerTime is based on Now time + offset.
    /// </summary>
    /// <param name="action">Action on complete.</param>
    public void GetServerTime(Action<DateTime?> action) {
      getServerTimeActions.Add(action);

      // Each call sends its own request, and whichever reply arrives first answers every queued
      // callback.
      PlayFabClientAPI.RunCloudScript(new RunCloudScriptRequest {ActionId = cloudScriptGetTimeActionID}, GetServerTimeSuccess, GetServerTimeFail);
    }

    private void GetServerTimeSuccess(RunCloudScriptResult result) {
      System.DateTime dt = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
      // InvariantCulture parses a decimal point regardless of the device's locale, and fractional
      // seconds are kept.
      double serverTimeSecond = double.Parse(result.ResultsEncoded, CultureInfo.InvariantCulture);
      DateTime serverTime = dt.AddSeconds(serverTimeSecond);
      // Server time is UTC and Now is local. If the device shows 14:00 at UTC+2 and the server
      // says 12:00, the offset is -2h.
      localServerTimeOffset = serverTime.Subtract(System.DateTime.Now);
      IsSoftServerTimeInitialized = true;

      Debug.Log("PlayFabServerTime - Server time successfuly acquired. ServerTime: " + serverTime + ", SoftServerTime: " + GetSoftServerTime());

      // The list is copied and cleared before the callbacks run, so a callback that calls
      // GetServerTime again queues into the fresh list.
      List<Action<DateTime?>> currActions = new List<Action<DateTime?>>(getServerTimeActions);
      getServerTimeActions.Clear();

      foreach (Action<DateTime?> action in currActions) {
        action(serverTime);
      }
    }

    private void GetServerTimeFail(PlayFabError error) {
      Debug.Log("PlayFabServerTime - Failed to get server time. Erorr: " + error.Error + ", message: " + error.ErrorMessage);
      List<Action<DateTime?>> currActions = new List<Action<DateTime?>>(getServerTimeActions);
      getServerTimeActions.Clear();

      foreach (Action<DateTime?> action in currActions) {
        // null tells each waiting caller that the request failed.
        action(null);
      }
    }

    public DateTime GetSoftServerTime() {
      return System.DateTime.Now.Add(localServerTimeOffset);
    }
  }
}
