// Stand-in for Unity Ads (UnityEngine.Advertisements), not an ad service: the host says which
// zones have an ad ready and how the next shown ad ends, and Show reports that result.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished,
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static string gameId { get; set; }

        /// <summary>Set by the host: the zones that have an ad ready.</summary>
        public static readonly HashSet<string> readyZones = new HashSet<string>();

        /// <summary>Set by the host: how the next shown ad ends.</summary>
        public static ShowResult nextResult = ShowResult.Finished;

        public static bool IsReady(string zoneId)
        {
            return readyZones.Contains(zoneId);
        }

        public static void Show(string zoneId)
        {
            Show(zoneId, null);
        }

        public static void Show(string zoneId, ShowOptions options)
        {
            ShowResult result = nextResult;
            nextResult = ShowResult.Finished;
            Debug.Log("Unity Ads: ad in zone " + zoneId + " shown, " + result);
            options?.resultCallback?.Invoke(result);
        }
    }
}
