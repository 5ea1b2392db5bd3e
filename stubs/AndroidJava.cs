// Stand-in for Unity's bridge to Android's Java classes. Android is not rebuilt: an object keeps what
// is set on it (an intent's action, type and extras, a parsed uri, a chooser's intent and title), and the
// current activity's startActivity prints the share that it would open.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        const string INTENT = "android.content.Intent";
        const string EXTRA_STREAM = "android.intent.extra.STREAM";
        const string EXTRA_TEXT = "android.intent.extra.TEXT";
        const string EXTRA_INTENT = "android.intent.extra.INTENT";
        const string EXTRA_TITLE = "android.intent.extra.TITLE";

        static readonly Dictionary<string, object> s_statics = new Dictionary<string, object>
        {
            { INTENT + ".ACTION_SEND", "android.intent.action.SEND" },
            { INTENT + ".EXTRA_STREAM", EXTRA_STREAM },
            { INTENT + ".EXTRA_TEXT", EXTRA_TEXT },
            { "com.unity3d.player.UnityPlayer.currentActivity", new AndroidJavaObject("android.app.Activity") },
        };

        readonly string m_className;
        readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public AndroidJavaObject(string p_className, params object[] p_args)
        {
            m_className = p_className;
        }

        // An intent's setters keep the value and return the intent.
        public T Call<T>(string p_methodName, params object[] p_args)
        {
            switch (p_methodName)
            {
                case "setAction":
                case "setType":
                    m_values[p_methodName] = p_args[0];
                    break;
                case "putExtra":
                    m_values[(string)p_args[0]] = p_args[1];
                    break;
                default:
                    throw new MissingMethodException(m_className, p_methodName);
            }
            return (T)(object)this;
        }

        // The activity's startActivity with a chooser: its title, then the chosen intent.
        public void Call(string p_methodName, params object[] p_args)
        {
            if (p_methodName != "startActivity")
            {
                throw new MissingMethodException(m_className, p_methodName);
            }
            AndroidJavaObject chooser = (AndroidJavaObject)p_args[0];
            AndroidJavaObject intent = (AndroidJavaObject)chooser.m_values[EXTRA_INTENT];
            Console.WriteLine("[share] " + chooser.m_values[EXTRA_TITLE] + ": " + intent.m_values["setAction"] + " " + intent.m_values["setType"]
                + ", stream " + intent.m_values[EXTRA_STREAM] + ", text \"" + intent.m_values[EXTRA_TEXT] + "\"");
        }

        public T GetStatic<T>(string p_fieldName)
        {
            return (T)s_statics[m_className + "." + p_fieldName];
        }

        // Uri.parse keeps the address; Intent.createChooser wraps the intent with a title.
        public T CallStatic<T>(string p_methodName, params object[] p_args)
        {
            AndroidJavaObject result;
            switch (m_className + "." + p_methodName)
            {
                case "android.net.Uri.parse":
                    result = new AndroidJavaObject("android.net.Uri");
                    result.m_values["uri"] = p_args[0];
                    break;
                case INTENT + ".createChooser":
                    result = new AndroidJavaObject(INTENT);
                    result.m_values["setAction"] = "android.intent.action.CHOOSER";
                    result.m_values[EXTRA_INTENT] = p_args[0];
                    result.m_values[EXTRA_TITLE] = p_args[1];
                    break;
                default:
                    throw new MissingMethodException(m_className, p_methodName);
            }
            return (T)(object)result;
        }

        // A uri reads as its address.
        public override string ToString()
        {
            return m_values.TryGetValue("uri", out object uri) ? (string)uri : m_className;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string p_className) : base(p_className)
        {
        }
    }
}
