// Stand-in for the in-app billing plugin (namespace SIS). Nothing is ever bought here: every
// product is unpaid unless a test's own call marks it purchased.
using System.Collections.Generic;
using UnityEngine;

namespace SIS
{
    public static class DBManager
    {
        internal static readonly HashSet<string> purchased = new HashSet<string>();

        public static bool isPurchased(string id) => purchased.Contains(id);
    }

    public static class ShopManager
    {
        public static void ShowMessage(string text) => Debug.Log("shop message: " + text);
    }
}
