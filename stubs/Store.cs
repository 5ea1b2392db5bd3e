// Stand-in for the app store's billing service. Billing is not rebuilt: every purchase answers unpaid
// and a restore finds nothing owned. Only a test's own call may set isPaid, to make it answer paid.
using System;
using System.Collections.Generic;
using System.Linq;

public static class Store
{
    public static bool isPaid;
    static HashSet<string> s_owned = new HashSet<string>();

    public static bool Purchase(string p_productId)
    {
        Console.WriteLine("[store] purchase " + p_productId + ": " + (isPaid ? "paid" : "not paid"));
        if (isPaid)
        {
            s_owned.Add(p_productId);
        }
        return isPaid;
    }

    public static string[] Restore()
    {
        Console.WriteLine("[store] restore: " + s_owned.Count + " owned");
        return s_owned.ToArray();
    }

    internal static void Reset()
    {
        isPaid = false;
        s_owned.Clear();
    }
}
