// Stand-ins for ad and analytics services that can't be had here. AdMob (GoogleMobileAds.Api): a banner
// always fills, OnAdLoaded on the next frame, unless a test sets BannerView.NoFill; showing and
// destroying it print a line. Unity Ads (UnityEngine.Advertisements): a rewarded video plays nothing and
// finishes at once. Unity Analytics (UnityEngine.Analytics): an event is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) => this;
            public Builder AddKeyword(string keyword) => this;
            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class BannerView
    {
        /// <summary>Set by a test: every load fails.</summary>
        public static bool NoFill;
        public event EventHandler<EventArgs> OnAdLoaded, OnAdClosed, OnAdOpening;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        bool destroyed;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public void LoadAd(AdRequest request) => Host.OnFrame(() =>
        {
            if (destroyed)
            {
                return true;
            }
            if (NoFill)
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
            }
            else
            {
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
            return true;
        });

        public void Show() => Console.WriteLine("Banner: shown");

        public void Destroy()
        {
            destroyed = true;
            Console.WriteLine("Banner: destroyed");
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static void Show(string placementId, ShowOptions options) => options.resultCallback(ShowResult.Finished);
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
            Console.WriteLine($"Analytics: {customEventName} {string.Join(" ", eventData.Select(d => d.Key + "=" + d.Value))}");
    }
}
