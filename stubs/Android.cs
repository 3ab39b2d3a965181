// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject) and the device behind it.
// No device is attached unless a run or a test attaches a stand-in activity (AndroidJavaObject.Attach):
// then AndroidJavaClass finds it as currentActivity, as on a phone; without one it throws, as on a desktop.
// The activity keeps and prints every call, and answers Call<T> from its own table (default(T) without).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private static AndroidJavaObject attachedActivity;
        public readonly List<string> Calls = new List<string>();
        public readonly Dictionary<string, string> Answers = new Dictionary<string, string>();

        // stand-in only: attaches a device whose activity answers from _answers ("Name=value"); null detaches
        public static AndroidJavaObject Attach(params string[] _answers)
        {
            attachedActivity = _answers == null ? null : new AndroidJavaObject();
            foreach (string a in _answers ?? new string[0])
            {
                string[] kv = a.Split(new[] { '=' }, 2);
                attachedActivity.Answers[kv[0]] = kv.Length > 1 ? kv[1] : "";
            }
            return attachedActivity;
        }

        internal static AndroidJavaObject AttachedActivity
        {
            get { return attachedActivity; }
        }

        public void Call(string _methodName, params object[] _args)
        {
            string call = _methodName + "(" + string.Join(", ", _args) + ")";
            Calls.Add(call);
            Console.WriteLine("Device: " + call);
        }

        public T Call<T>(string _methodName, params object[] _args)
        {
            Call(_methodName, _args);
            string answer;
            if (!Answers.TryGetValue(_methodName, out answer))
            {
                return default(T);
            }
            return (T)Convert.ChangeType(answer, typeof(T));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string _className)
        {
            if (AttachedActivity == null)
            {
                throw new Exception("AndroidJavaClass " + _className + ": no Android device");
            }
        }

        public T GetStatic<T>(string _fieldName)
        {
            return _fieldName == "currentActivity" ? (T)(object)AttachedActivity : default(T);
        }
    }
}
