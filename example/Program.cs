using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

// The start: builds the scene as Unity would, then takes the player's taps from standard input, one a line:
//   <object name or Singleton type> <public method> [args]   (enum args by name; "it": the last object answered)
//   <object or type> <public field>                          (prints its value)
//   wait <seconds>                                           (runs frames of 0.1 s)
// After each line one frame runs and the current panel is printed.
// --device [Name=value ...] attaches the Android stand-in activity with those answers (a device build);
// --editor keeps the editor version even then. Billing answers unpaid here: a Pay answer is not taken.
public static class Program
{
    private static object it;

    public static void Main(string[] _args)
    {
        List<string> answers = new List<string>(_args);
        bool device = answers.Remove("--device");
        bool editor = answers.Remove("--editor") || !device;
        if (device)
        {
            answers.RemoveAll(a => a.StartsWith("Pay="));
            AndroidJavaObject.Attach(answers.ToArray());
        }
        Scene.Build(editor);
        Console.WriteLine(editor ? "Scene ready (editor version)" : "Scene ready (device build)");

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            try
            {
                if (words[0] == "wait")
                {
                    Scene.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                }
                else
                {
                    call(words);
                }
            }
            catch (Exception e)
            {
                Exception error = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine("Error: " + error.GetType().Name + ": " + error.Message);
            }
            Scene.Wait(0.1f);
            Console.WriteLine("[" + (UILogic.m_pIns.CurPanelName.HasValue ? UILogic.m_pIns.CurPanelName.ToString() : "no panel") + "]");
        }
    }

    private static void call(string[] _words)
    {
        if (_words.Length < 2)
        {
            Console.WriteLine("Usage: <object> <method> [args] or wait <seconds>");
            return;
        }
        foreach (object target in targets(_words[0]))
        {
            FieldInfo field = target.GetType().GetField(_words[1]);
            if (field != null && _words.Length == 2)
            {
                Console.WriteLine("= " + field.GetValue(target));
                return;
            }
            foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
            {
                ParameterInfo[] ps = m.GetParameters();
                int given = _words.Length - 2;
                if (m.Name != _words[1] || given > ps.Length || (given < ps.Length && !ps[given].IsOptional))
                {
                    continue;
                }
                object[] args = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                {
                    args[i] = i >= given ? ps[i].DefaultValue : argument(_words[i + 2], ps[i].ParameterType);
                }
                object result = m.Invoke(target, args);
                if (m.ReturnType != typeof(void))
                {
                    it = result == null || result.GetType().IsValueType || result is string ? it : result;
                    Console.WriteLine("= " + (result is UnityEngine.Object ? ((UnityEngine.Object)result).name : result ?? "null"));
                }
                return;
            }
        }
        Console.WriteLine("No " + _words[0] + " with a method " + _words[1]);
    }

    // the object named so in the scene, a Singleton or static Instance of that type, or the last answer
    private static IEnumerable<object> targets(string _name)
    {
        if (_name == "it")
        {
            yield return it;
            yield break;
        }
        Type type = typeof(UILogic).Assembly.GetType(_name);
        if (type != null && !typeof(MonoBehaviour).IsAssignableFrom(type) && !type.IsAbstract)
        {
            PropertyInfo instance = type.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public);
            yield return instance != null ? instance.GetValue(null) : typeof(Singleton<>).MakeGenericType(type).GetProperty("Instance").GetValue(null);
        }
        foreach (MonoBehaviour mb in MonoBehaviour.Scene)
        {
            if (mb != null && (mb.transform.Path == _name || mb.transform.Path.EndsWith("/" + _name)))
            {
                yield return mb;
            }
        }
    }

    private static object argument(string _word, Type _type)
    {
        if (_word == "it")
        {
            return it;
        }
        return _type.IsEnum ? Enum.Parse(_type, _word) : Convert.ChangeType(_word, _type, CultureInfo.InvariantCulture);
    }
}
