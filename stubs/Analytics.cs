// Stand-in for the analytics service. Not rebuilt: each event is printed with its values.
using System;

public static class Analytics
{
    public static void LogEvent(string p_name, params object[] p_values)
    {
        Console.WriteLine("[analytics] " + p_name + " " + string.Join(", ", p_values));
    }
}
