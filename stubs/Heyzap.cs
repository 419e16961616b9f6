// Stand-in for the Heyzap ad SDK, not Heyzap's code: only the members that Heyzap_Calling calls.
// No ad service is reached: Fetch loads an ad at once, which stays available until Show uses it
// up and says on the console that it was shown.
using System;
using System.Collections.Generic;

namespace Heyzap
{
    public static class HeyzapAds
    {
        internal static readonly HashSet<Type> loaded = new HashSet<Type>();
        internal static readonly Dictionary<Type, HZInterstitialAd.AdDisplayListener> listeners = new Dictionary<Type, HZInterstitialAd.AdDisplayListener>();

        // Starting the SDK begins with no ad loaded and no listener set.
        public static void Start(string publisherId, int options)
        {
            loaded.Clear();
            listeners.Clear();
        }
    }

    public class HZAd<T>
    {
        public static void Fetch()
        {
            HeyzapAds.loaded.Add(typeof(T));
            Tell("available");
        }

        public static bool IsAvailable() => HeyzapAds.loaded.Contains(typeof(T));

        public static void Show()
        {
            if (!HeyzapAds.loaded.Remove(typeof(T)))
            {
                Tell("failed");
                return;
            }
            Tell("show");
            Console.WriteLine(typeof(T).Name + " shown");
            Tell("hide");
        }

        static void Tell(string adState) => HeyzapAds.listeners.GetValueOrDefault(typeof(T))?.Invoke(adState, "");
    }

    public class HZInterstitialAd : HZAd<HZInterstitialAd>
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        public static void SetDisplayListener(AdDisplayListener listener) => HeyzapAds.listeners[typeof(HZInterstitialAd)] = listener;
    }

    public class HZVideoAd : HZAd<HZVideoAd> { }

    public class HZIncentivizedAd : HZAd<HZIncentivizedAd> { }
}
